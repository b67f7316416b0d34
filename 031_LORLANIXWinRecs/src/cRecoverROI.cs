/*
 * Recovers a record by setting IsDelete to 0 in ROI_Record for the given RecordID, through one
 * text statement.
 */
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
	public static class cRecoverROI
	{
		public static void Execute(long recordID)
		{
			cDataAccess.GetInstance().ExecuteStatement(Command(recordID));
		}

		private static ICommand Command(long recordID)
		{
			StringBuilder sqlStr = new StringBuilder();
			// The ID is written into the SQL as a number; an ID with no matching row changes
			// nothing.
			sqlStr.Append(" update ROI_Record set IsDelete = 0 where RecordID = ");
			sqlStr.Append(recordID);

			return new cCommand(eCommandType.TextStatement, sqlStr.ToString());
		}
	}
}
