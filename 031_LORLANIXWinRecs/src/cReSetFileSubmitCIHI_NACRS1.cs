/*
 * Clears the file-submission state of records whose MIS code has care group 'ED', for one
 * institution and admission-date range, by building three SQL statements from the file settings
 * and handing them together to the shared data access instance. Matching VH_Status rows get
 * IsCorrect 4011 and IsFileCreate 4001, and matching NACRS_Abstract rows lose BatchYear and
 * BatchPeriod. One AUD_FileCreate row then records the run with IsReSet 1 and FileType 135. Both
 * updates share one record filter, which a diagnosis test narrows further when CareType is
 * "B-E-O".
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;
using System;
using System.Globalization;
using System.Text;

namespace LORLANIX.WinRecs
{
    static class cReSetFileSubmitCIHI_NACRS1
    {
        /// <summary>
        /// Commands is built in full before ExecuteStatements is called, so a setting FormatInteger
        /// cannot parse throws here and no statement reaches the database.
        /// </summary>
        public static void Execute(IFileSettings fileSettings)
        {
            cDataAccess.GetInstance().ExecuteStatements(Commands(fileSettings));
        }

        static ICommands Commands(IFileSettings fileSettings)
        {
            // Statements are included as status update, abstract update, audit insert; neither
            // update's filter reads a column the other writes, so swapping the two updates would
            // not change which rows match.
            ICommands commands = new cCommands();

            commands.Include(VH_Status(fileSettings));

            commands.Include(NACRS_Abstract(fileSettings));

            commands.Include(AUD_FileCreate(fileSettings));

            return commands;
        }

        static ICommand VH_Status(IFileSettings fileSettings)
        {
            StringBuilder sqlStatement = new StringBuilder();

            sqlStatement.Append(" update s set IsCorrect = 4011, IsFileCreate = 4001 ");

            sqlStatement.Append(" from VH_Status s with(nolock) inner join VH_Record r with(nolock) on s.RecordID = r.RecordID inner join VH_Visit v with(nolock) on r.RecordID = v.RecordID ");
            // LU_MISCodes is left-joined, but the m.AmCareGroup = 'ED' test rejects the null a
            // missing code produces, so visits with no matching MIS code are never updated.
            sqlStatement.Append(" left join LU_MISCodes m with(nolock) on v.MISCode = m.RecordID ");
            // A null IsProfile counts as not a profile, the same as 0.
            sqlStatement.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
            sqlStatement.Append(" and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552)) ");
            sqlStatement.Append(" and m.AmCareGroup = 'ED' ");
            // InstitutionSystem goes through FormatInteger, so the appended text is a bare number,
            // for example 42 when the setting is " 0042 ".
            sqlStatement.Append(" and v.InstitutionNumber = " + FormatInteger(fileSettings[eFileSetting.InstitutionSystem]));
            // BETWEEN includes both ends of the range.
            sqlStatement.Append(" and v.AdmitDate between " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));

            // The comparison is exact and case-sensitive; any other CareType, null included, skips
            // the diagnosis test and updates every record the base filter matches.
            if (fileSettings[eFileSetting.CareType] == "B-E-O")
            {
                // The subquery repeats the outer filter on its own aliases and is tied to the
                // outer row by r.RecordID = er.RecordID, so it asks whether this record has a
                // qualifying diagnosis.
                sqlStatement.Append(" and exists (select er.RecordID ");
                sqlStatement.Append(" from VH_Record er with (nolock) inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID  inner join VH_Status es with(nolock) on er.RecordID = es.RecordID ");
                sqlStatement.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                // These left joins behave as inner joins once the ICD and prefix tests apply,
                // because a null code or prefix fails both; a record with no NACRS_Diagnosis row
                // is excluded.
                sqlStatement.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                sqlStatement.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                sqlStatement.Append(" left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");
                sqlStatement.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 30000 ");
                sqlStatement.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                sqlStatement.Append(" and em.AmCareGroup = 'ED' ");
                sqlStatement.Append(" and ev.InstitutionNumber = " + FormatInteger(fileSettings[eFileSetting.InstitutionSystem]));
                sqlStatement.Append(" and ev.AdmitDate between " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
                // Only the first four characters are compared, so a ValidateCode of 'T4021'
                // matches through 'T402' while 'T405' does not.
                sqlStatement.Append(" and left(icd.ValidateCode, 4) in ('T400', 'T401', 'T402', 'T403', 'T404', 'T406') ");
                // A diagnosis with no prefix lookup yields a null ValidateCode, which fails <>
                // 'Q', so it cannot qualify the record.
                sqlStatement.Append(" and lup.ValidateCode <> 'Q' and r.RecordID = er.RecordID) ");
            }

            return new cCommand(eCommandType.TextStatement, sqlStatement.ToString(), "");
        }

        static ICommand NACRS_Abstract(IFileSettings fileSettings)
        {
            StringBuilder sqlStatement = new StringBuilder();

            // The conditions below match those in VH_Status but reach the record through
            // NACRS_Abstract, so a record without an abstract row gets its status changed and no
            // abstract change.
            sqlStatement.Append("update a set BatchYear = null, BatchPeriod = null ");

            sqlStatement.Append(" from NACRS_Abstract a with(nolock) inner join VH_Record r with(nolock) on a.RecordID = r.RecordID inner join VH_Visit v with(nolock) on r.RecordID = v.RecordID inner join VH_Status s with(nolock) on r.RecordID = s.RecordID ");
            sqlStatement.Append(" left join LU_MISCodes m with(nolock) on v.MISCode = m.RecordID ");
            sqlStatement.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
            sqlStatement.Append(" and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552)) ");
            sqlStatement.Append(" and m.AmCareGroup = 'ED' ");
            sqlStatement.Append(" and v.InstitutionNumber = " + FormatInteger(fileSettings[eFileSetting.InstitutionSystem]));
            sqlStatement.Append(" and v.AdmitDate between " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));

            if (fileSettings[eFileSetting.CareType] == "B-E-O")
            {
                sqlStatement.Append(" and exists (select er.RecordID ");
                sqlStatement.Append(" from VH_Record er with (nolock) inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID  inner join VH_Status es with(nolock) on er.RecordID = es.RecordID ");
                sqlStatement.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                sqlStatement.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                sqlStatement.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                sqlStatement.Append(" left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");
                sqlStatement.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 30000 ");
                sqlStatement.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                sqlStatement.Append(" and em.AmCareGroup = 'ED' ");
                sqlStatement.Append(" and ev.InstitutionNumber = " + FormatInteger(fileSettings[eFileSetting.InstitutionSystem]));
                sqlStatement.Append(" and ev.AdmitDate between " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
                sqlStatement.Append(" and left(icd.ValidateCode, 4) in ('T400', 'T401', 'T402', 'T403', 'T404', 'T406') ");
                sqlStatement.Append(" and lup.ValidateCode <> 'Q' and r.RecordID = er.RecordID) ");
            }

            return new cCommand(eCommandType.TextStatement, sqlStatement.ToString(), "");
        }

        /// <summary>
        /// Values bind to the column list by position, 14 columns and 14 values, so adding or
        /// moving a field means editing both lists together.
        /// </summary>
        static ICommand AUD_FileCreate(IFileSettings fileSettings)
        {
            StringBuilder sqlStatement = new StringBuilder();

            sqlStatement.Append("insert into AUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) values(");

            // Each call keys the audit row with a new GUID in its default 36-character hyphenated
            // form, wrapped in single quotes.
            sqlStatement.Append("'" + Guid.NewGuid().ToString() + "',");
            sqlStatement.Append("30000,");
            sqlStatement.Append("135,");
            sqlStatement.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.CareType]) + ",");
            sqlStatement.Append("1,");
            sqlStatement.Append(FormatInteger(fileSettings[eFileSetting.InstitutionSystem]) + ",");
            sqlStatement.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.BatchYear]) + ",");
            // An empty or non-numeric BatchPeriod throws here, which abandons the whole run before
            // anything executes.
            sqlStatement.Append(FormatInteger(fileSettings[eFileSetting.BatchPeriod]) + ",");
            sqlStatement.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.BatchClosed]) + ",");
            sqlStatement.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]) + ",");
            sqlStatement.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]) + ",");
            // CreateDate comes from the database server's clock through getdate(), not the
            // client's.
            sqlStatement.Append("'',getdate(),1)");

            return new cCommand(eCommandType.TextStatement, sqlStatement.ToString(), "");
        }

        /// <summary>
        /// Parses with invariant culture and NumberStyles.Integer, which allows surrounding
        /// whitespace and a leading sign, then writes the number back: "-7" stays "-7", " 0042 "
        /// becomes "42". Null throws ArgumentNullException, empty or non-numeric text throws
        /// FormatException, and a value outside the long range throws OverflowException.
        /// </summary>
        private static string FormatInteger(string value)
        {
            return long.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
    }
}
