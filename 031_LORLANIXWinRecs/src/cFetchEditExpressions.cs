/*
 * Loads the ENGN_Edit rows of one record: Execute builds a text SQL command through Command and
 * hands it to the shared cDataAccess instance, returning its DataSet.
 */
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
namespace LORLANIX.WinRecs
{
	internal static class cFetchEditExpressions
	{

		public static DataSet Execute(long recordID)
		{
			return cDataAccess.GetInstance().RetrieveStatement(Command(recordID));

		}

		private static ICommand Command(long recordID)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(@" select RecordID, EditName, RuleType, RuleID from ENGN_Edit "); 
            sb.Append(" with(nolock) ");
			sb.Append(" where RecordID = ");
			// The long is written as a numeric literal, so it needs no quoting.
			sb.Append(recordID);
			return new cCommand(eCommandType.TextStatement, sb.ToString(), "");

		}

	}
}
