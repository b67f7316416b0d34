/*
 * Re-sets a batch period for one institution and visit date range by running four SQL commands
 * through one ExecuteStatements call. Commands builds them in order: set IsFileCreate to 9971
 * where IsCorrect is 9981, move IsCorrect from 9983 to 9982, clear BatchYear and BatchPeriod in
 * VALREFEN_ClientInfo where IsCorrect is 9981, and insert an audit row marked as a re-set. The
 * three updates share WhereClause for the non-profile, AppType, institution and date filters, and
 * every command gets its own @dateFrom and @dateTo through IncludeDates.
 */
using System;
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
	internal static class cReSetSubmitCIHI_VALREFEN_FC
	{
		public static void Execute(int institution, string institutionDisplay, string batchYear, string batchPeriod, string dateFrom, string dateTo)
		{
			cDataAccess.GetInstance().ExecuteStatements(Commands(institution, institutionDisplay, batchYear, batchPeriod, dateFrom, dateTo));
		}

		private static ICommands Commands(int institution, string institutionDisplay, string batchYear, string batchPeriod, string dateFrom, string dateTo)
		{
			cCommands commands = new cCommands();

			// Only the second statement changes IsCorrect, and only on rows at 9983, so the first
			// and third statements, which select rows at 9981, match the same rows in any order.
			commands.Include(VH_Status_File(institution, dateFrom, dateTo));
			commands.Include(VH_Status_Correct(institution, dateFrom, dateTo));
			commands.Include(VALREFEN_ClientInfo(institution, dateFrom, dateTo));
			commands.Include(AUD_FileCreate(institution, institutionDisplay, batchYear, batchPeriod, dateFrom, dateTo));

			return commands;
		}

		private static ICommand VH_Status_File(int institution, string dateFrom, string dateTo)
		{
			StringBuilder sbSql = new StringBuilder();

			sbSql.Append(" update s set s.IsFileCreate = 9971 ");
			sbSql.Append(" from VH_Record r with(nolock) inner join VH_Status s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID ");
			// WhereClause supplies the WHERE keyword itself, so the conditions added after it must
			// start with and.
			sbSql.Append(WhereClause(institution, dateFrom, dateTo));
			sbSql.Append(" and (r.AssessmentType = 9001 or r.AssessmentType = 9002 or r.AssessmentType = 9003) and s.IsCorrect = 9981 ");

			ICommand iCommand = new cCommand(eCommandType.ParameterizedQuery, sbSql.ToString(), "");
			IncludeDates(iCommand, dateFrom, dateTo);
			return iCommand;
		}

		private static ICommand VH_Status_Correct(int institution, string dateFrom, string dateTo)
		{
			StringBuilder sbSql = new StringBuilder();

			sbSql.Append(" update s set s.IsCorrect = 9982 ");
			sbSql.Append(" from VH_Record r with(nolock) inner join VH_Status s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID ");
			sbSql.Append(WhereClause(institution, dateFrom, dateTo));
			sbSql.Append(" and (r.AssessmentType = 9001 or r.AssessmentType = 9002 or r.AssessmentType = 9003)");
			sbSql.Append(" and s.IsCorrect = 9983 ");

			ICommand iCommand = new cCommand(eCommandType.ParameterizedQuery, sbSql.ToString(), "");
			IncludeDates(iCommand, dateFrom, dateTo);
			return iCommand;
		}

		private static ICommand VALREFEN_ClientInfo(int institution, string dateFrom, string dateTo)
		{
			StringBuilder sbSql = new StringBuilder();

			sbSql.Append(" update a set a.BatchYear = null, a.BatchPeriod = null ");
			// Records without a VALREFEN_ClientInfo row are dropped by the inner join, so only
			// existing client rows lose their batch year and period.
			sbSql.Append(" from VALREFEN_ClientInfo a inner join VH_Record r with(nolock) on a.RecordID = r.RecordID inner join VH_Status s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID ");
			sbSql.Append(WhereClause(institution, dateFrom, dateTo));
			sbSql.Append(" and (r.AssessmentType = 9001 or r.AssessmentType = 9002 or r.AssessmentType = 9003) and s.IsCorrect = 9981 ");

			ICommand iCommand = new cCommand(eCommandType.ParameterizedQuery, sbSql.ToString(), "");
			IncludeDates(iCommand, dateFrom, dateTo);
			return iCommand;
		}

		private static ICommand AUD_FileCreate(int institution, string institutionDisplay, string batchYear, string batchPeriod, string dateFrom, string dateTo)
		{
			StringBuilder sbSql = new StringBuilder();

			// Values are matched to columns by position: AppType 100000, FileType 192, CareType
			// empty, IsReSet 1, InstSystem gets the institution number and InstNumber gets
			// institutionDisplay, FileName empty, CreateDate from getdate() on the server, and
			// CoderNumber 1.
			sbSql.Append("insert into AUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber]) " +
			"values('");
			// A new Guid on each call gives each re-set its own AuditID.
			sbSql.Append(Guid.NewGuid());
			sbSql.Append("',"); sbSql.Append(100000);
			sbSql.Append(","); sbSql.Append(192);
			sbSql.Append(",'',1,"); sbSql.Append(institution);
			sbSql.Append(",@institutionDisplay");
			sbSql.Append(",@batchYear");
			sbSql.Append(",@batchPeriod");
			sbSql.Append(",@dateFrom");
			sbSql.Append(",@dateTo");
			sbSql.Append(",'',getdate(),1)");

			ICommand iCommand = new cCommand(eCommandType.ParameterizedQuery, sbSql.ToString(), "");
			iCommand.Parameters.Include(new cParameter("@institutionDisplay", ParameterDirection.Input, DbType.String, 0, institutionDisplay));
			iCommand.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 0, batchYear));
			iCommand.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 0, batchPeriod));
			IncludeDates(iCommand, dateFrom, dateTo);
			return iCommand;
		}

		/// <summary>
		/// Each command holds its own parameter collection, so the dates are added separately to
		/// every command that refers to them.
		/// </summary>
		private static void IncludeDates(ICommand iCommand, string dateFrom, string dateTo)
		{
			iCommand.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, dateFrom));
			iCommand.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, dateTo));
		}

		private static string WhereClause(int institution, string dateFrom, string dateTo)
		{
			StringBuilder sbSql = new StringBuilder();

			sbSql.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 100000 ");
			// The institution number is written into the SQL text while the dates stay parameters,
			// which is why every command using this clause also needs IncludeDates.
			sbSql.Append(" and v.InstitutionNumber = "); sbSql.Append(institution);
			sbSql.Append(" and v.VisitDate between @dateFrom");
			sbSql.Append(" and @dateTo");

			return sbSql.ToString();
		}
	}
}
