/*
 * Loads one record's logical conditions, joined with their logical rules, through the shared
 * cDataAccess instance, returning the same four columns as the other expression queries.
 */
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
	internal static class cFetchLogicalExpressions
	{

		public static DataSet Execute(long recordID)
		{
			return cDataAccess.GetInstance().RetrieveStatement(Command(recordID));
		}

		private static ICommand Command(long recordID)
		{
			StringBuilder sb = new StringBuilder();

			sb.Append(
				@" select lc.RecordID, EditName, RuleType, RuleID
					from ENGN_LogicalCondition lc "); 
            sb.Append(" with(nolock) ");
			// The inner join drops conditions with no matching rule row and returns one row for
			// each matching rule.
			sb.Append(@" inner join ENGN_LogicalRules lr ");
			sb.Append(" with(nolock) ");
			sb.Append(@" on lc.RecordID = lr.RecordID 
					where lc.RecordID = ");
			sb.Append(recordID);
			return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
		}

	}
}
