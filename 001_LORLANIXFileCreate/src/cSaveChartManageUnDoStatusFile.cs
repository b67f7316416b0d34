/*
 * Runs one SQL update that changes UnDoState from 1 to 3 on CPI rows whose AuditID belongs to a
 * visit of the given record.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.FileCreate
{
	/// <summary>
	/// 特殊功能 存檔
	/// </summary>
	internal static class cSaveChartManageUnDoStatusFile
	{
		/// <summary>
		/// 執行存檔
		/// </summary>
		/// <param name="recordID"></param>
		public static void Execute(long recordID)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(" update AUD_ChartManageCPI set UnDoState = 3 where UnDoState = 1 and AuditID in " +
				"(select AuditID from AUD_ChartManageVisit where RecordID =");
			// A long appends as digits only, e.g. 42 gives "RecordID =42)".
			sb.Append(recordID);
			sb.Append(")");

			ICommand command = new cCommand(eCommandType.TextStatement, sb.ToString(), "");
			cDataAccess.GetInstance().ExecuteStatement(command);
		}
	}
}
