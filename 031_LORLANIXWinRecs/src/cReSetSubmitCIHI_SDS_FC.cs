/*
 * Re-sets a batch for one institution and discharge-date range. It rewrites the status flags of
 * the matching records, clears their abstract batch fields and inserts an audit row marking the
 * re-set. Commands gathers these three statements into one command set, and Execute passes that
 * set to the shared data-access instance in a single ExecuteStatements call. Both updates select
 * records with the same filter: institution, non-profile, app type 20000 and a discharge date
 * between the bounds.
 */
using System.Text;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class cReSetSubmitCIHI_SDS_FC
    {
        #region Execute

        /// <summary>
        /// No inputs are checked here, unlike cCheckReSetSubmitCIHI_SDS_FC, which rejects
        /// institution 0 and non-dates.
        /// </summary>
        public static void Execute(int institution, string institutionDisplay, string batchYear, string batchPeriod, string dateFrom, string dateTo)
        {
            cDataAccess.GetInstance().ExecuteStatements(Commands(institution, institutionDisplay, batchYear, batchPeriod, dateFrom, dateTo));
        }

       		// Update Commands

		static ICommands Commands(int institution, string institutionDisplay, string batchYear, string batchPeriod, string dateFrom, string dateTo)
		{
			// The statements are included in this order: status update, abstract clear, audit
			// insert.
			var sqlCommands = new cCommands();
			((ICommands)sqlCommands).Include(VH_Status(institution, dateFrom, dateTo));
			((ICommands)sqlCommands).Include(SDS_Abstract(institution, dateFrom, dateTo));
            ((ICommands)sqlCommands).Include(AUD_FileCreate(institution, institutionDisplay, batchYear, batchPeriod, dateFrom, dateTo));
            return sqlCommands;
		}

        static ICommand VH_Status(int institution, string dateFrom, string dateTo)
        {
            var sql = new StringBuilder();
            // Every matched status row gets IsCorrect 16091 and IsFileCreate 16081, whatever its
            // current IsFileCreate value. Unlike the check query, this filter does not exclude
            // deleted records.
            sql.Append("update s set s.IsCorrect = 16091, s.IsFileCreate = 16081 from VH_Status s inner join VH_Visit v on s.RecordID = v.RecordID inner join VH_Record r on s.RecordID = r.RecordID where v.InstitutionNumber = ");
            sql.Append(institution);
            sql.Append(" and (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 20000 and v.DischargeDate between ");
            sql.Append(cCommonMethods.FormatVarchar(dateFrom));
            sql.Append(" and ");
            sql.Append(cCommonMethods.FormatVarchar(dateTo));
            return new cCommand(eCommandType.TextAdHocQuery, sql.ToString(), "");
        }
        static ICommand SDS_Abstract(int institution, string dateFrom, string dateTo)
        {
            var sql = new StringBuilder();
            // Nulls the batch year, period, number and abstract number on each matching
            // SDS_Abstract row.
            sql.Append("update a set a.BatchYear = null, a.BatchPeriod = null, a.BatchNumber = null, a.AbstractNumber = null from SDS_Abstract a inner join VH_Visit v on a.RecordID = v.RecordID inner join VH_Record r on a.RecordID = r.RecordID where v.InstitutionNumber = ");
            sql.Append(institution);
            sql.Append(" and (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 20000 and v.DischargeDate between ");
            sql.Append(cCommonMethods.FormatVarchar(dateFrom));
            sql.Append(" and ");
            sql.Append(cCommonMethods.FormatVarchar(dateTo));
            return new cCommand(eCommandType.TextAdHocQuery, sql.ToString(), "");
        }
        static ICommand AUD_FileCreate(int institution, string institutionDisplay, string batchYear, string batchPeriod, string dateFrom, string dateTo)
        {
            var sql = new StringBuilder();
            // Values follow the column list in order: new GUID, app type 20000, file type 162,
            // empty care type, IsReSet 1, institution, institution display, year, period, both
            // dates, empty file name, server time and coder number 1.
            sql.Append("insert into	AUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) values('");
            // A new GUID for each call, written between quotes, becomes the AuditID.
            sql.Append(System.Guid.NewGuid());
            sql.Append("',");
            sql.Append(20000);
            sql.Append(",");
            sql.Append(162);
            sql.Append(",'',");
            sql.Append(1);
            sql.Append(",");
            sql.Append(institution);
            sql.Append(",");
            sql.Append(cCommonMethods.FormatVarchar(institutionDisplay));
            sql.Append(",");
            // The year is stored as the integer from ParseInteger, while the period stays quoted
            // text.
            sql.Append(cCommonMethods.ParseInteger(batchYear));
            sql.Append(",");
            sql.Append(cCommonMethods.FormatVarchar(batchPeriod));
            sql.Append(",");
            sql.Append(cCommonMethods.FormatVarchar(dateFrom));
            sql.Append(",");
            sql.Append(cCommonMethods.FormatVarchar(dateTo));
            // CreateDate is taken from the database server clock through getdate().
            sql.Append(",'',getdate(),");
            sql.Append(1);
            sql.Append(")");
            return new cCommand(eCommandType.TextAdHocQuery, sql.ToString(), "");
        }
        #endregion
    }
}
