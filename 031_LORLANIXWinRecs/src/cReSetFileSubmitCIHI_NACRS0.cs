/*
 * Re-sets NACRS submission state for one institution and admit-date range and logs the action.
 * Execute passes three commands, built by Commands in a fixed Include order, to one
 * ExecuteStatements call: a VH_Status flag update, an update clearing the batch year and period on
 * NACRS_Abstract, and an insert into AUD_FileCreate. Both updates select rows with the same
 * filters: AppType 30000, non-profile records, IsLiteSubmit 4551, care groups CL, OT, DI, the
 * institution, and DateFrom through DateTo. The audit row is written whether or not either update
 * touched any rows.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System;
using System.Text;

namespace LORLANIX.WinRecs
{
    internal static class cReSetFileSubmitCIHI_NACRS0
    {
        /// <summary>
        /// This method does not check the settings itself; the institution and dates are spliced
        /// into all three statements.
        /// </summary>
        public static void Execute(
            IFileSettings fileSettings)
        {
            cDataAccess.GetInstance().ExecuteStatements(Commands(fileSettings));
        }

        /// <summary>
        /// All three commands are built here before ExecuteStatements runs, so every value,
        /// including the audit GUID, is fixed at this point.
        /// </summary>
        private static ICommands Commands(IFileSettings fileSettings)
        {
            cCommands piCommands = new();

            piCommands.Include(VH_Status(fileSettings));
            piCommands.Include(NACRS_Abstract(fileSettings));
            piCommands.Include(AUD_FileCreate(fileSettings));  

            return piCommands;
        }

        /// <summary>
        /// Sets IsCorrect 4011, IsFileCreate 4001 and IsLiteSubmit 4550 in one statement. The
        /// update targets alias s, so only VH_Status rows are written, even though four tables are
        /// joined.
        /// </summary>
        private static ICommand VH_Status(IFileSettings fileSettings)
        {
            StringBuilder sql = new();

            sql.Append(" update s set IsCorrect = 4011, IsFileCreate = 4001, IsLiteSubmit = 4550 " +
                " from VH_Status s with(nolock) inner join VH_Record r with(nolock) on s.RecordID = r.RecordID inner join VH_Visit v with(nolock) on r.RecordID = v.RecordID " +
                " left join LU_MISCodes m with(nolock) on v.MISCode = m.RecordID ");

            // No IsDelete or IsFileCreate test is made here, so matching rows are reset regardless
            // of those flags.
            sql.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
            sql.Append(" and s.IsLiteSubmit = 4551 ");
            // m is left-joined, but this IN test is not true for NULL, so records with no MISCode
            // lookup are left unchanged.
            sql.Append(" and m.AmCareGroup in ('CL', 'OT', 'DI') ");
            sql.Append(" and v.InstitutionNumber = ");
            sql.Append(cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]));

            sql.Append(" and v.AdmitDate between ");
            sql.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
            sql.Append(" and ");
            sql.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));

            return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
        }

        /// <summary>
        /// Nulls BatchYear and BatchPeriod on matching abstracts. Because NACRS_Abstract is
        /// inner-joined, records without an abstract row are not affected.
        /// </summary>
        private static ICommand NACRS_Abstract(IFileSettings fileSettings)
        {
            StringBuilder sql = new();

            sql.Append("update a set BatchYear = null, BatchPeriod = null " +
                " from NACRS_Abstract a with(nolock) inner join VH_Record r with(nolock) on a.RecordID = r.RecordID inner join VH_Visit v with(nolock) on r.RecordID = v.RecordID inner join VH_Status s with(nolock) on r.RecordID = s.RecordID " +
                " left join LU_MISCodes m with(nolock) on v.MISCode = m.RecordID ");

            sql.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
            sql.Append(" and s.IsLiteSubmit = 4551 ");
            sql.Append(" and m.AmCareGroup in ('CL', 'OT', 'DI') ");
            sql.Append(" and v.InstitutionNumber = ");
            sql.Append(cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]));

            sql.Append(" and v.AdmitDate between ");
            sql.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
            sql.Append(" and ");
            sql.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));

            return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
        }

        /// <summary>
        /// Writes one audit row flagged as a re-set. The values are positional, so the fourteen
        /// entries after "values(" must stay in the same order and count as the fourteen column
        /// names.
        /// </summary>
        private static ICommand AUD_FileCreate(IFileSettings fileSettings)
        {
            StringBuilder sql = new();

            sql.Append("insert into AUD_FileCreate " +
                 "([AuditID]" +
                 ",[AppType]" +
                 ",[FileType]" +
                 ",[CareType]" +
                 ",[IsReSet]" +
                 ",[InstSystem]" +
                 ",[InstNumber]" +
                 ",[BatchYear]" +
                 ",[BatchPeriod]" +
                 ",[DateFrom]" +
                 ",[DateTo]" +
                 ",[FileName]" +
                 ",[CreateDate]" +
                 ",[CoderNumber]) values(");

            // Guid.NewGuid() formats as 32 hex digits with hyphens, and the quotes make it a SQL
            // string literal.
            sql.Append("'" + Guid.NewGuid() + "'");
            sql.Append("," + 30000);
            sql.Append("," + 155); //NACRS
            // A char plus a string concatenates in C#, so ',' + FormatVarchar(...) yields a comma
            // followed by the formatted value.
            sql.Append(',' + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.CareType]));
            sql.Append("," + 1); //IsReSet
            sql.Append("," + cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]));
            sql.Append(',' + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.BatchYear]));
            sql.Append(',' + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.BatchPeriod]));
            sql.Append(',' + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.BatchClosed]));
            sql.Append(',' + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
            sql.Append(',' + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));

            // FileName is stored as an empty string, CreateDate as the server's getdate() at
            // execution, and CoderNumber as 1.
            sql.Append(",''" + ",getdate(),1)");

            return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
        }
    }
}
