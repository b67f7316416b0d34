/*
 * Recovers a CPI record by setting IsDelete to 0 in CPI_Record. Afterwards cGetChartDeleteStatus
 * reads 0 for that record.
 */
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
	public static class cRecoverCPI
	{
		public static void Execute(long recordID)
		{
			cDataAccess.GetInstance().ExecuteStatement(Command(recordID));
		}

		private static ICommand Command(long recordID)
		{
			StringBuilder sqlStr = new StringBuilder();
			// The ID is written into the text as a number; an ID with no row updates nothing.
			sqlStr.Append(" update CPI_Record set IsDelete = 0 where RecordID = ");
			sqlStr.Append(recordID);

			return new cCommand(eCommandType.TextStatement, sqlStr.ToString());
		}
	}
}
