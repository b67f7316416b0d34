/*
 * Checks whether a batch period has any records that can be re-set for one institution and visit
 * date range, and reports the outcome as a bool. Execute validates the inputs, runs the record ID
 * query that Command builds, and shows an information message when nothing matches.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
	internal static class cCheckReSetSubmitCIHI_VALREFEN_FC
	{
		public static bool Execute(int institutionNumber, string dateFrom, string dateTo)
		{
			// Invalid input returns false without showing any message.
			if (institutionNumber == 0 || !cCommonMethods.IsDate(dateFrom) || !cCommonMethods.IsDate(dateTo)) { return false; }

			using (DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(Command(institutionNumber, dateFrom, dateTo)))
			{
				// A null DataSet and an empty first table are both treated as no records, and the
				// using block disposes the DataSet on every path.
				if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
				{
					cShowMessageWindow.Execute(eMessageType.Information, "There are no records to re-set in this batch period");
					return false;
				}
				else { return true; }
			}
		}

		private static ICommand Command(int institutionNumber, string dateFrom, string dateTo)
		{
			StringBuilder sb = new StringBuilder();

			sb.Append(" select r.RecordID from VH_Record r with(nolock) inner join VH_Status s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock) on r.RecordID = v.RecordID ");
			sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 100000 ");
			sb.Append(" and (r.AssessmentType = 9001 or r.AssessmentType = 9002 or r.AssessmentType = 9003)");
			sb.Append(" and s.IsFileCreate = 9972 and s.IsCorrect <> 9982 ");
			// The institution number is written into the SQL text, while the dates are bound as
			// the @dateFrom and @dateTo parameters added below.
			sb.Append(" and v.InstitutionNumber = "); sb.Append(institutionNumber);
			sb.Append(" and v.VisitDate between @dateFrom");
			sb.Append(" and @dateTo");

			ICommand iCommand = new cCommand(eCommandType.ParameterizedQuery, sb.ToString(), "");
			iCommand.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, dateFrom));
			iCommand.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, dateTo));
			return iCommand;
		}
	}
}
