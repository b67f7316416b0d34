/*
 * Resets submission state for records in MIS care group 'ED' at one institution and admission-date
 * range, by assembling three SQL statements from the file settings and passing them as one batch
 * to the data access singleton. Matching VH_Status rows are set to IsCorrect 4011 and IsFileCreate
 * 4001, and the BatchYear and BatchPeriod of matching NACRS_Abstract rows are set to null. A
 * single AUD_FileCreate row logs the run with IsReSet 1 and FileType 137. When CareType is
 * "B-E-O", both updates also require a qualifying diagnosis on the record.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;
using System;
using System.Globalization;
using System.Text;

namespace LORLANIX.WinRecs
{
    static class cReSetFileSubmitCIHI_NACRS2
    {
        /// <summary>
        /// All statement text is produced before ExecuteStatements runs, so a bad numeric setting
        /// raises an exception before any database work starts.
        /// </summary>
        public static void Execute(IFileSettings fileSettings)
        {
            cDataAccess.GetInstance().ExecuteStatements(Commands(fileSettings));
        }

        static ICommands Commands(IFileSettings fileSettings)
        {
            // The two updates are independent: neither filters on IsCorrect, IsFileCreate,
            // BatchYear or BatchPeriod, so their relative order does not affect which rows they
            // hit.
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
            // Although this is a left join, requiring AmCareGroup = 'ED' drops rows whose MISCode
            // finds no lookup, since the null never equals 'ED'.
            sqlStatement.Append(" left join LU_MISCodes m with(nolock) on v.MISCode = m.RecordID ");
            sqlStatement.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
            // IsLiteSubmit passes when it is null, 0 or 4552; any other value keeps the record
            // out.
            sqlStatement.Append(" and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552)) ");
            sqlStatement.Append(" and m.AmCareGroup = 'ED' ");
            // FormatInteger reduces the setting to plain digits with an optional minus sign, so "
            // 15" is appended as 15.
            sqlStatement.Append(" and v.InstitutionNumber = " + FormatInteger(fileSettings[eFileSetting.InstitutionSystem]));
            // Both range ends are inclusive under BETWEEN.
            sqlStatement.Append(" and v.AdmitDate between " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));

            // Only the exact, case-matching string "B-E-O" adds the diagnosis test; every other
            // value, or null, leaves the base filter alone.
            if (fileSettings[eFileSetting.CareType] == "B-E-O")
            {
                // The correlated subquery re-applies the outer conditions and links back through
                // r.RecordID = er.RecordID, succeeding when at least one diagnosis row for the
                // record passes the tests below.
                sqlStatement.Append(" and exists (select er.RecordID ");
                sqlStatement.Append(" from VH_Record er with (nolock) inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID inner join VH_Status es with(nolock) on er.RecordID = es.RecordID ");
                sqlStatement.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                sqlStatement.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                sqlStatement.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                sqlStatement.Append(" left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");
                sqlStatement.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 30000 ");
                sqlStatement.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                sqlStatement.Append(" and em.AmCareGroup = 'ED' ");
                sqlStatement.Append(" and ev.InstitutionNumber = " + FormatInteger(fileSettings[eFileSetting.InstitutionSystem]));
                sqlStatement.Append(" and ev.AdmitDate between " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
                // LEFT takes four characters, so 'T4061' qualifies as 'T406', and a null
                // ValidateCode from a missing ICD row fails the IN test.
                sqlStatement.Append(" and left(icd.ValidateCode, 4) in ('T400', 'T401', 'T402', 'T403', 'T404', 'T406') ");
                // A missing prefix lookup makes lup.ValidateCode null, and null <> 'Q' is not
                // true, so that diagnosis row does not qualify.
                sqlStatement.Append(" and lup.ValidateCode <> 'Q' and r.RecordID = er.RecordID) ");
            }

            return new cCommand(eCommandType.TextStatement, sqlStatement.ToString(), "");
        }

        static ICommand NACRS_Abstract(IFileSettings fileSettings)
        {
            StringBuilder sqlStatement = new StringBuilder();

            // Uses the same conditions as VH_Status, reaching the record through NACRS_Abstract,
            // so only records that have an abstract row are cleared here.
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
                sqlStatement.Append(" from VH_Record er with (nolock) inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID inner join VH_Status es with(nolock) on er.RecordID = es.RecordID ");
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
        /// The VALUES list is matched to the 14 named columns by position, so the two lists must
        /// change together.
        /// </summary>
        static ICommand AUD_FileCreate(IFileSettings fileSettings)
        {
            StringBuilder sqlStatement = new StringBuilder();

            sqlStatement.Append("insert into AUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) values(");

            // A fresh GUID per run, quoted, becomes the AuditID.
            sqlStatement.Append("'" + Guid.NewGuid().ToString() + "',");
            sqlStatement.Append("30000,");
            sqlStatement.Append("137,");
            sqlStatement.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.CareType]) + ",");
            sqlStatement.Append("1,");
            sqlStatement.Append(FormatInteger(fileSettings[eFileSetting.InstitutionSystem]) + ",");
            sqlStatement.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.BatchYear]) + ",");
            // BatchPeriod must parse as a long; otherwise an exception ends the run before
            // execution.
            sqlStatement.Append(FormatInteger(fileSettings[eFileSetting.BatchPeriod]) + ",");
            sqlStatement.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.BatchClosed]) + ",");
            sqlStatement.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]) + ",");
            sqlStatement.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]) + ",");
            // getdate() stamps CreateDate with the database server's time.
            sqlStatement.Append("'',getdate(),1)");

            return new cCommand(eCommandType.TextStatement, sqlStatement.ToString(), "");
        }

        /// <summary>
        /// Round-trips the text through long.Parse with invariant culture: whitespace and a leading
        /// sign are accepted, leading zeros vanish ("007" gives "7"), null throws
        /// ArgumentNullException, non-numeric or empty text throws FormatException, and values
        /// beyond the long range throw OverflowException.
        /// </summary>
        private static string FormatInteger(string value)
        {
            return long.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
    }
}
