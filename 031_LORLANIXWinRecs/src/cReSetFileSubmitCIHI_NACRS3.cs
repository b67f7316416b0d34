/*
 * Reverses a file creation run for one institution and admit-date range. Commands builds four SQL
 * text statements from the same settings, and Execute hands them as one ICommands collection to
 * the shared cDataAccess instance. The first three are updates that share one record filter,
 * copied into each method. That filter picks non-profile records with AppType 30000, an
 * IsLiteSubmit of null, 0 or 4552, the given institution, an AdmitDate inside the range and, for
 * the four known CareType codes, a care-group test. The fourth statement writes an AUD_FileCreate
 * row with IsReSet 1.
 */
using System;
using System.Text;
using LORLANIX.Common;
using LORLANIX.FileCreate;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Holds no fields, so every statement is rebuilt from the passed settings on each call and
    /// nothing carries over between runs.
    /// </summary>
    internal static class cReSetFileSubmitCIHI_NACRS3
    {
        /// <summary>
        /// Runs the whole reset. InstitutionSystem, DateFrom, DateTo, CareType, BatchYear,
        /// BatchPeriod and BatchDate are all read from the settings while the text is built.
        /// </summary>
        public static void Execute(IFileSettings fileSettings)
        {
            // The statements reach the database only here; until then they exist only as text
            // inside the command collection.
            cDataAccess.GetInstance().ExecuteStatements(Commands(fileSettings));
        }

        private static ICommands Commands(IFileSettings fileSettings)
        {
            ICommands commands = new cCommands();

            // The statements are included as CJRR flags, status codes, abstract batch fields, then
            // the audit row. No update filters on a column that another update writes, so each of
            // the three selects the same records whatever runs first.
            commands.Include(VH_CJRR(fileSettings));
            commands.Include(VH_Status(fileSettings));
            commands.Include(NACRS_Abstract(fileSettings));
            commands.Include(AUD_FileCreate(fileSettings));

            return commands;
        }

        /// <summary>
        /// Clears IsFile and IsCorrect on the VH_CJRR rows of every record that passes the filter.
        /// Because VH_Status and VH_Visit are inner joined, a record lacking either row is left
        /// untouched.
        /// </summary>
        private static ICommand VH_CJRR(IFileSettings fileSettings)
        {
            StringBuilder commandString = new StringBuilder();
            commandString.Append(" update c set [IsFile] = 0, [IsCorrect] = 0 ");
            commandString.Append(" from VH_CJRR c with(nolock) inner join VH_Record r with(nolock) on c.RecordID = r.RecordID inner join VH_Status s with(nolock) on s.RecordID = r.RecordID inner join VH_Visit v with(nolock) on r.RecordID = v.RecordID ");
            // This is a left join, so a visit whose MISCode has no LU_MISCodes row still takes
            // part. Such a row has a null AmCareGroup and passes only when no care-type test is
            // added below.
            commandString.Append(" left join LU_MISCodes m with(nolock) on v.MISCode = m.RecordID ");
            // A null IsProfile is treated like 0, so only records with a non-zero IsProfile are
            // kept out.
            commandString.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
            // IsLiteSubmit may be null, 0 or 4552; any other value keeps the record out of the
            // reset.
            commandString.Append(" and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552)) ");
            // The institution value is appended as it stands, without FormatVarchar, so it enters
            // the SQL as a bare literal. The dates on the next line do go through FormatVarchar.
            commandString.Append(" and v.InstitutionNumber = " + fileSettings[eFileSetting.InstitutionSystem]);
            // SQL between includes both ends. When DateFrom and DateTo are equal, only that one
            // admit date is matched.
            commandString.Append(" and v.AdmitDate between " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
            // CareType selects an extra AmCareGroup test. Any value other than the four codes
            // below, null included, adds no test, so every care group in the range is reset.
            if (fileSettings[eFileSetting.CareType] == "B-C")
            {
                // For B-C, not in also drops rows whose AmCareGroup is null, because SQL treats a
                // comparison with null as unknown. For example, a group of XX passes, while ED, DS
                // and null do not.
                commandString.Append(" and m.AmCareGroup not in ('ED', 'DS') ");
            }
            else if (fileSettings[eFileSetting.CareType] == "B-D")
            {
                commandString.Append(" and m.AmCareGroup = 'DS' ");
            }
            else if (fileSettings[eFileSetting.CareType] == "B-E")
            {
                commandString.Append(" and m.AmCareGroup = 'ED' ");
            }
            else if (fileSettings[eFileSetting.CareType] == "B-E-O")
            {
                // B-E-O keeps the ED test and then narrows it further with the exists clause that
                // follows.
                commandString.Append(" and m.AmCareGroup = 'ED' ");
                // The subquery repeats the whole filter on its own aliases and ties back through
                // r.RecordID = er.RecordID. It therefore holds only when this same record has at
                // least one qualifying diagnosis row.
                commandString.Append(" and exists (select er.RecordID ");
                commandString.Append(" from VH_Record er with (nolock) inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID inner join VH_Status es with(nolock) on er.RecordID = es.RecordID ");
                commandString.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                // A record may have several NACRS_Diagnosis rows; exists is true as soon as any
                // one of them meets the conditions.
                commandString.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                commandString.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                commandString.Append(" left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");
                commandString.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 30000 ");
                commandString.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                commandString.Append(" and em.AmCareGroup = 'ED' ");
                commandString.Append(" and ev.InstitutionNumber = " + fileSettings[eFileSetting.InstitutionSystem]);
                commandString.Append(" and ev.AdmitDate between " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
                // Only the first four characters of the ICD ValidateCode are compared, so any code
                // beginning T401 matches whatever follows. T405 is not in the list, so its codes
                // never match.
                commandString.Append(" and left(icd.ValidateCode, 4) in ('T400', 'T401', 'T402', 'T403', 'T404', 'T406') ");
                // The <> test also rejects diagnoses whose prefix has no LU_LookUps row, because a
                // null lup.ValidateCode compares as unknown and fails the where clause.
                commandString.Append(" and lup.ValidateCode <> 'Q' and r.RecordID = er.RecordID) ");
            }

            // Only the text is wrapped here; nothing runs until Execute passes the whole
            // collection to cDataAccess.
            return new cCommand(eCommandType.TextStatement, commandString.ToString(), "");
        }

        /// <summary>
        /// Writes IsCorrect 4011 and IsFileCreate 4001 to VH_Status for the same records the
        /// VH_CJRR update selects. Its filter and CareType branches are a separate copy and must
        /// stay in step with the other two.
        /// </summary>
        private static ICommand VH_Status(IFileSettings fileSettings)
        {
            StringBuilder commandString = new StringBuilder();
            commandString.Append(" update s set IsCorrect = 4011, IsFileCreate = 4001 ");
            // VH_Status is the update target here, so it is joined first as s and needs no extra
            // status join.
            commandString.Append(" from VH_Status s with(nolock) inner join VH_Record r with(nolock) on s.RecordID = r.RecordID inner join VH_Visit v with(nolock) on r.RecordID = v.RecordID ");
            commandString.Append(" left join LU_MISCodes m with(nolock) on v.MISCode = m.RecordID ");
            commandString.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
            commandString.Append(" and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552)) ");
            commandString.Append(" and v.InstitutionNumber = " + fileSettings[eFileSetting.InstitutionSystem]);
            commandString.Append(" and v.AdmitDate between " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
            // Same four CareType branches as in VH_CJRR; an unlisted CareType adds no care-group
            // test here either.
            if (fileSettings[eFileSetting.CareType] == "B-C")
            {
                commandString.Append(" and m.AmCareGroup not in ('ED', 'DS') ");
            }
            else if (fileSettings[eFileSetting.CareType] == "B-D")
            {
                commandString.Append(" and m.AmCareGroup = 'DS' ");
            }
            else if (fileSettings[eFileSetting.CareType] == "B-E")
            {
                commandString.Append(" and m.AmCareGroup = 'ED' ");
            }
            else if (fileSettings[eFileSetting.CareType] == "B-E-O")
            {
                // The exists subquery joins its own VH_Status copy as es and checks IsLiteSubmit
                // through that alias, then correlates back to r.
                commandString.Append(" and m.AmCareGroup = 'ED' ");
                commandString.Append(" and exists (select er.RecordID ");
                commandString.Append(" from VH_Record er with (nolock) inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID inner join VH_Status es with(nolock) on er.RecordID = es.RecordID ");
                commandString.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                commandString.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                commandString.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                commandString.Append(" left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");
                commandString.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 30000 ");
                commandString.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                commandString.Append(" and em.AmCareGroup = 'ED' ");
                commandString.Append(" and ev.InstitutionNumber = " + fileSettings[eFileSetting.InstitutionSystem]);
                commandString.Append(" and ev.AdmitDate between " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
                commandString.Append(" and left(icd.ValidateCode, 4) in ('T400', 'T401', 'T402', 'T403', 'T404', 'T406') ");
                commandString.Append(" and lup.ValidateCode <> 'Q' and r.RecordID = er.RecordID) ");
            }

            return new cCommand(eCommandType.TextStatement, commandString.ToString(), "");
        }

        /// <summary>
        /// Sets BatchYear and BatchPeriod to null on NACRS_Abstract for the filtered records.
        /// Because the join is inner, a record with no NACRS_Abstract row is not touched.
        /// </summary>
        private static ICommand NACRS_Abstract(IFileSettings fileSettings)
        {
            StringBuilder commandString = new StringBuilder();
            commandString.Append("update a set BatchYear = null, BatchPeriod = null ");
            // Joins VH_Status only to apply the IsLiteSubmit test; no status column is changed by
            // this statement.
            commandString.Append(" from NACRS_Abstract a with(nolock) inner join VH_Record r with(nolock) on a.RecordID = r.RecordID inner join VH_Visit v with(nolock) on r.RecordID = v.RecordID inner join VH_Status s with(nolock) on r.RecordID = s.RecordID ");
            commandString.Append(" left join LU_MISCodes m with(nolock) on v.MISCode = m.RecordID ");
            commandString.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
            commandString.Append(" and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552)) ");
            commandString.Append(" and v.InstitutionNumber = " + fileSettings[eFileSetting.InstitutionSystem]);
            commandString.Append(" and v.AdmitDate between " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
            // Keep these branches identical to the copies in VH_CJRR and VH_Status, or the
            // abstract fields and the status flags would be reset for different record sets.
            if (fileSettings[eFileSetting.CareType] == "B-C")
            {
                commandString.Append(" and m.AmCareGroup not in ('ED', 'DS') ");
            }
            else if (fileSettings[eFileSetting.CareType] == "B-D")
            {
                commandString.Append(" and m.AmCareGroup = 'DS' ");
            }
            else if (fileSettings[eFileSetting.CareType] == "B-E")
            {
                commandString.Append(" and m.AmCareGroup = 'ED' ");
            }
            else if (fileSettings[eFileSetting.CareType] == "B-E-O")
            {
                commandString.Append(" and m.AmCareGroup = 'ED' ");
                commandString.Append(" and exists (select er.RecordID ");
                commandString.Append(" from VH_Record er with (nolock) inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID inner join VH_Status es with(nolock) on er.RecordID = es.RecordID ");
                commandString.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                commandString.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                commandString.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                commandString.Append(" left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");
                commandString.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 30000 ");
                commandString.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                commandString.Append(" and em.AmCareGroup = 'ED' ");
                commandString.Append(" and ev.InstitutionNumber = " + fileSettings[eFileSetting.InstitutionSystem]);
                commandString.Append(" and ev.AdmitDate between " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
                commandString.Append(" and left(icd.ValidateCode, 4) in ('T400', 'T401', 'T402', 'T403', 'T404', 'T406') ");
                commandString.Append(" and lup.ValidateCode <> 'Q' and r.RecordID = er.RecordID) ");
            }

            return new cCommand(eCommandType.TextStatement, commandString.ToString(), "");
        }

        /// <summary>
        /// Adds one audit row for the reset. A new GUID is generated on each call, so running
        /// Execute twice with the same settings produces two rows.
        /// </summary>
        private static ICommand AUD_FileCreate(IFileSettings fileSettings)
        {
            StringBuilder commandString = new StringBuilder();
            // Values are matched to the column list by position only, so any column added or
            // removed needs its value at the same place. AppType 30000, FileType 139, IsReSet 1,
            // the empty FileName, the server's getdate() and CoderNumber 1 are fixed.
            // InstitutionSystem and BatchPeriod go in without FormatVarchar.
            commandString.Append("insert into AUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) " +
                "values('" + Guid.NewGuid() + "'," + 30000 + "," + 139 + "," + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.CareType]) + ",1," + fileSettings[eFileSetting.InstitutionSystem] + "," + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.BatchYear]) + "," + fileSettings[eFileSetting.BatchPeriod] + "," + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.BatchDate]) + "," + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]) + "," + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]) + ",'',getdate(),1" + ")");

            return new cCommand(eCommandType.TextStatement, commandString.ToString(), "");
        }
    }
}
