/*
 * Loads one record's ENGN_FieldCondition rows through the shared cDataAccess instance, returning
 * the same four columns as the edit query.
 */
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
namespace LORLANIX.WinRecs
{
	internal static class cFetchFieldExpression
	{

		public static DataSet Execute(long recordID)
		{
			return cDataAccess.GetInstance().RetrieveStatement(Command(recordID));

		}

		private static ICommand Command(long recordID)
		{
			StringBuilder sb = new StringBuilder();
			// Every row gets the constants -1 as RuleType and 0 as RuleID, so its columns line up
			// with the edit query.
			sb.Append( " select RecordID, EditName, -1 as RuleType, 0 as RuleID from ENGN_FieldCondition ");
			sb.Append(" with(nolock) ");
			sb.Append(" where RecordID = ");
			sb.Append(recordID);
			return new cCommand(eCommandType.TextStatement, sb.ToString(), "");

		}

	}
}
