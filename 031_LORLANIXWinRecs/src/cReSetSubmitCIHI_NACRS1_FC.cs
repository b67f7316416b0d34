/*
 * Re-sets a batch of records so they can be submitted again. Execute passes three statements,
 * built by Commands, to the shared cDataAccess instance in one ExecuteStatements call. The first
 * statement updates IsCorrect and IsFileCreate on matching VH_Status rows. The second clears
 * BatchYear and BatchPeriod on matching NACRS_Abstract rows. The third inserts one AUD_FileCreate
 * row describing the re-set. Both updates use the filter from WhereClause, which follows the check
 * query's filter but does not test IsDelete or IsFileCreate, so it can match more rows than the
 * check counted.
 */
namespace LORLANIX.WinRecs
{

    using LORLANIX.Common;
    using LORLANIX.DataAccess;
    using LORLANIX.ClassInterfaces;
    using System.Text;
    using System;

      internal static class cReSetSubmitCIHI_NACRS1_FC 
    {
        /// <summary>
        /// Nothing here checks the institution or the dates, and no count or result from the
        /// statements is returned to the caller.
        /// </summary>
        public static void Execute(int institution, string institutionDisplay, string batchYear, string batchPeriod, string dateFrom, string dateTo, string careType)
        {
            cDataAccess.GetInstance().ExecuteStatements(Commands(institution, institutionDisplay, batchYear, batchPeriod, dateFrom, dateTo, careType));
        }

        private static ICommands Commands(int institution, string institutionDisplay, string batchYear, string batchPeriod, string dateFrom, string dateTo, string careType)
        {
            cCommands commands = new cCommands();

            // The first update changes only IsCorrect and IsFileCreate, which WhereClause never
            // tests, so the abstract update that follows still matches the same records; the audit
            // row is added last and does not depend on how many rows were updated.
            commands.Include(VH_Status(institution, dateFrom, dateTo, careType));
            commands.Include(NACRS_Abstract(institution, dateFrom, dateTo, careType));
            commands.Include(AUD_FileCreate(institution, institutionDisplay, batchYear, batchPeriod, dateFrom, dateTo, careType));

            return commands;
        }

        private static ICommand VH_Status(int institution, string dateFrom, string dateTo, string careType)
        {
            StringBuilder sql = new StringBuilder();

            // Only VH_Status rows are changed; the joins exist so that WhereClause can refer to
            // the aliases s, r, v and m.
            sql.Append(" update s set IsCorrect = 4011, IsFileCreate = 4001 ");
            sql.Append(" from VH_Status s with(nolock) inner join VH_Record r with(nolock) on s.RecordID = r.RecordID inner join VH_Visit v with(nolock) on r.RecordID = v.RecordID ");
            // Although this is written as a left join, the m.AmCareGroup = 'ED' test in
            // WhereClause rejects NULLs, so records with no MIS code lookup are not updated.
            sql.Append(" left join LU_MISCodes m with(nolock) on v.MISCode = m.RecordID ");
            sql.Append(WhereClause(institution, dateFrom, dateTo, careType));

            return new cCommand(eCommandType.TextStatement, sql.ToString());
        }

        private static ICommand NACRS_Abstract(int institution, string dateFrom, string dateTo, string careType)
        {
            StringBuilder sql = new StringBuilder();

            sql.Append("update a set BatchYear = null, BatchPeriod = null ");
            // VH_Status is joined here so that WhereClause's s.IsLiteSubmit test has a table to
            // refer to; abstracts without a status row are skipped.
            sql.Append(" from NACRS_Abstract a with(nolock) inner join VH_Record r with(nolock) on a.RecordID = r.RecordID inner join VH_Visit v with(nolock) on r.RecordID = v.RecordID inner join VH_Status s with(nolock) on r.RecordID = s.RecordID ");
            sql.Append(" left join LU_MISCodes m with(nolock) on v.MISCode = m.RecordID ");

            sql.Append(WhereClause(institution, dateFrom, dateTo, careType));

            return new cCommand(eCommandType.TextStatement, sql.ToString());
        }

        private static ICommand AUD_FileCreate(int institution, string institutionDisplay, string batchYear, string batchPeriod, string dateFrom, string dateTo, string careType)
        {
            StringBuilder sql = new StringBuilder();

            // Values fill the columns by position: a fresh GUID in quotes for AuditID, AppType
            // 30000, FileType 135, the quoted care type, and IsReSet 1.
            sql.Append("insert into AUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) values('");
            sql.Append(Guid.NewGuid());
            sql.Append("',");
            sql.Append(30000);
            sql.Append(",");
            sql.Append(135);
            sql.Append(",");
            sql.Append(cCommonMethods.FormatVarchar(careType));
            sql.Append(",1,");
            // The numeric institution goes into InstSystem, and the display string goes into
            // InstNumber.
            sql.Append(institution);
            sql.Append(",");
            sql.Append(cCommonMethods.FormatVarchar(institutionDisplay));
            sql.Append(",");
            int year;
            // A batch year that does not parse as an int, such as "" or "abc", is written as SQL
            // null, while "15" is written unquoted as 15.
            sql.Append(int.TryParse(batchYear, out year) ? year.ToString() : "null");
            sql.Append(",");
            sql.Append(cCommonMethods.FormatVarchar(batchPeriod));
            sql.Append(",");
            sql.Append(cCommonMethods.FormatVarchar(dateFrom));
            sql.Append(",");
            sql.Append(cCommonMethods.FormatVarchar(dateTo));
            // FileName is left empty, CreateDate takes the server's current time from getdate(),
            // and CoderNumber is always 1.
            sql.Append(",'',getdate(),1)");

            return new cCommand(eCommandType.TextStatement, sql.ToString());
        }

        /// <summary>
        /// Builds the shared filter for statements that alias the status, record, visit and MIS
        /// code tables as s, r, v and m; any caller must supply all four aliases.
        /// </summary>
        private static string WhereClause(int institution, string dateFrom, string dateTo, string careType)
        {
            StringBuilder sql = new StringBuilder();

            sql.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
            sql.Append(" and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552)) ");
            sql.Append(" and m.AmCareGroup = 'ED' ");
            sql.Append(" and v.InstitutionNumber = ");
            sql.Append(institution);
            sql.Append(" and v.AdmitDate between ");
            sql.Append(cCommonMethods.FormatVarchar(dateFrom));
            sql.Append(" and ");
            sql.Append(cCommonMethods.FormatVarchar(dateTo));

            // For care type "B-E-O", the correlated exists keeps only records that have a
            // diagnosis whose ICD code starts with one of the six listed values and whose prefix
            // lookup code is present and not 'Q'.
            if (careType == "B-E-O")
            {
                sql.Append(" and exists (select er.RecordID ");
                sql.Append(" from VH_Record er with (nolock) inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID  inner join VH_Status es with(nolock) on er.RecordID = es.RecordID ");
                sql.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                sql.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                sql.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                sql.Append(" left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");
                sql.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 30000 ");
                sql.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                sql.Append(" and em.AmCareGroup = 'ED' ");
                sql.Append(" and ev.InstitutionNumber = ");
                sql.Append(institution);
                sql.Append(" and ev.AdmitDate between ");
                sql.Append(cCommonMethods.FormatVarchar(dateFrom));
                sql.Append(" and ");
                sql.Append(cCommonMethods.FormatVarchar(dateTo));
                sql.Append(" and left(icd.ValidateCode, 4) in ('T400', 'T401', 'T402', 'T403', 'T404', 'T406') ");
                sql.Append(" and lup.ValidateCode <> 'Q' and r.RecordID = er.RecordID) ");
            }
            return sql.ToString();
        }

    }

}
