/*
 * Resets NACRS records of one institution and date range so they can be submitted again, and logs
 * the reset. Commands packs three statements that share the filter built by WhereClause. The first
 * marks the matching VH_Status rows with new IsCorrect and IsFileCreate values. The second clears
 * BatchYear and BatchPeriod on the matching NACRS_Abstract rows. The third inserts one
 * AUD_FileCreate row flagged as a reset. Execute hands all three to the shared cDataAccess
 * instance in a single ExecuteStatements call.
 */
using System;
using System.Linq;
using System.Text;
using LORLANIX.Utils.Logging;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    static class cReSetSubmitCIHI_NACRS2_FC
    {
        #region Methods

        public static void Execute(int institution, string institutionDisplay, string batchYear, string batchPeriod, string dateFrom, string dateTo, string careType)
        {
            cDataAccess.GetInstance().ExecuteStatements(Commands(institution, institutionDisplay, batchYear, batchPeriod, dateFrom, dateTo, careType));
        }
        /// <summary>
        /// Statements are included in this order: status, abstract, then audit. The first update
        /// changes only IsCorrect and IsFileCreate, and WhereClause tests neither, so the abstract
        /// update matches the same records whether it runs before or after the status update.
        /// </summary>
        private static ICommands Commands(int institution, string institutionDisplay, string batchYear, string batchPeriod, string dateFrom, string dateTo, string careType)
        {
            cCommands commands = new cCommands();
            commands.Include(VH_Status(institution, dateFrom, dateTo, careType));
            commands.Include(NACRS_Abstract(institution, dateFrom, dateTo, careType));
            commands.Include(AUD_FileCreate(institution, institutionDisplay, batchYear, batchPeriod, dateFrom, dateTo, careType));
            return commands;
        }
        /// <summary>
        /// Sets IsCorrect to 4011 and IsFileCreate to 4001 on every status row that passes
        /// WhereClause. The left join to LU_MISCodes behaves like an inner join here, because
        /// WhereClause requires m.AmCareGroup = 'ED'.
        /// </summary>
        private static ICommand VH_Status(int institution, string dateFrom, string dateTo, string careType)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(" update s set IsCorrect = 4011, IsFileCreate = 4001 ");
            sb.Append(" from VH_Status s with(nolock) inner join VH_Record r with(nolock) on s.RecordID = r.RecordID inner join VH_Visit v with(nolock) on r.RecordID = v.RecordID ");
            sb.Append(" left join LU_MISCodes m with(nolock) on v.MISCode = m.RecordID ");
            sb.Append(WhereClause(institution, dateFrom, dateTo, careType));

            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }
        /// <summary>
        /// Sets BatchYear and BatchPeriod to null. The join to VH_Status is needed only because
        /// WhereClause refers to s.IsLiteSubmit.
        /// </summary>
        private static ICommand NACRS_Abstract(int institution, string dateFrom, string dateTo, string careType)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("update a set BatchYear = null, BatchPeriod = null ");
            sb.Append(" from NACRS_Abstract a with(nolock) inner join VH_Record r with(nolock) on a.RecordID = r.RecordID inner join VH_Visit v with(nolock) on r.RecordID = v.RecordID inner join VH_Status s with(nolock) on r.RecordID = s.RecordID ");
            sb.Append(" left join LU_MISCodes m with(nolock) on v.MISCode = m.RecordID ");
            sb.Append(WhereClause(institution, dateFrom, dateTo, careType));

            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        /// <summary>
        /// Writes one audit row for the whole reset, not one per record, with a new GUID each call.
        /// Values follow the column list in order, so institution fills InstSystem and
        /// institutionDisplay fills InstNumber.
        /// </summary>
        private static ICommand AUD_FileCreate(int institution, string institutionDisplay, string batchYear, string batchPeriod, string dateFrom, string dateTo, string careType)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("insert into AUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) values(");
            sb.Append("'");
            sb.Append(Guid.NewGuid());
            sb.Append("'");
            sb.Append(",");
            sb.Append(30000); //ED AppType
            sb.Append(",");
            sb.Append(137); //FileType (NACRS 2.1)
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(careType));
            // Closes the quoted CareType value and writes 1 into IsReSet.
            sb.Append(",1,");
            sb.Append(institution);
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(institutionDisplay));
            sb.Append(",");
            // A batchYear of "2024" is written as the bare number 2024. An empty or non-numeric
            // value such as "24A" is written as SQL null, without quotes.
            sb.Append(int.TryParse(batchYear, out int year) ? year.ToString() : "null");
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(batchPeriod));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(dateFrom));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(dateTo));
            // FileName is an empty string, CreateDate comes from the server clock through
            // getdate(), and CoderNumber is always 1.
            sb.Append(",''");
            sb.Append(",getdate(),1)");

            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }
        /// <summary>
        /// Returns the WHERE text shared by both updates. It expects the aliases r, s, v and m in
        /// the calling statement. Unlike the check query in cCheckReSetSubmitCIHI_NACRS2_FC, it has
        /// no IsDelete or IsFileCreate condition, so it can match records that check did not count.
        /// </summary>
        private static string WhereClause(int institution, string dateFrom, string dateTo, string careType)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
            sb.Append(" and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552)) ");
            sb.Append(" and m.AmCareGroup = 'ED' ");
            sb.Append(" and v.InstitutionNumber = ");
            sb.Append(institution);
            sb.Append(" and v.AdmitDate between ");
            sb.Append(cCommonMethods.FormatVarchar(dateFrom));
            sb.Append(" and ");
            sb.Append(cCommonMethods.FormatVarchar(dateTo));
            // Works as in the check query: "B-E-O" alone adds a correlated EXISTS requiring a
            // diagnosis whose ICD ValidateCode starts with one of the six listed codes and whose
            // prefix lookup is not 'Q'. Here the subquery also leaves out the IsDelete and
            // IsFileCreate conditions.
            if (careType == "B-E-O")
            {
                sb.Append(" and exists (select er.RecordID ");
                sb.Append(" from VH_Record er with (nolock) inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID  inner join VH_Status es with(nolock) on er.RecordID = es.RecordID ");
                sb.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                sb.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                sb.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                sb.Append(" left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");
                sb.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 30000 ");
                sb.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                sb.Append(" and em.AmCareGroup = 'ED' ");
                sb.Append(" and ev.InstitutionNumber = ");
                sb.Append(institution);
                sb.Append(" and ev.AdmitDate between ");
                sb.Append(cCommonMethods.FormatVarchar(dateFrom));
                sb.Append(" and ");
                sb.Append(cCommonMethods.FormatVarchar(dateTo));
                sb.Append(" and left(icd.ValidateCode, 4) in ('T400', 'T401', 'T402', 'T403', 'T404', 'T406') ");
                sb.Append(" and lup.ValidateCode <> 'Q' and r.RecordID = er.RecordID) ");
            }

            return sb.ToString();
        }
        #endregion
    }
}
