/*
 * Deletes all rows for one record ID from CPI_Record and the listed CPI child tables, one DELETE
 * per table. The statements run separately, in the order listed, through the shared data-access
 * instance. cAuditPurgeCPI reads CPI_Record, so it needs to run first. Once this has run,
 * cGetChartDeleteStatus finds no row and returns 0.
 */
using System.Text;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
	public static class cPurgeCPI
	{
		public static void Execute(long recordID)
		{
			IDataAccess dataAccess = cDataAccess.GetInstance();
			// CPI_Record is removed first, and its child tables follow in the listed order.
			dataAccess.ExecuteStatement(Command("CPI_Record", recordID));
			dataAccess.ExecuteStatement(Command("CPI_Demographic", recordID));
			dataAccess.ExecuteStatement(Command("CPI_Admin", recordID));
			dataAccess.ExecuteStatement(Command("CPI_Address", recordID));
			dataAccess.ExecuteStatement(Command("CPI_Contacts", recordID));
			dataAccess.ExecuteStatement(Command("CPI_CancerCare", recordID));
			dataAccess.ExecuteStatement(Command("CPI_Alerts", recordID));
			dataAccess.ExecuteStatement(Command("CPI_Aliases", recordID));
			dataAccess.ExecuteStatement(Command("CPI_BabyCharts", recordID));
			dataAccess.ExecuteStatement(Command("CPI_ChartLinks", recordID));
			dataAccess.ExecuteStatement(Command("CPI_FamilyHistories", recordID));
			dataAccess.ExecuteStatement(Command("CPI_Files", recordID));
			dataAccess.ExecuteStatement(Command("CPI_LabHistories", recordID));
			dataAccess.ExecuteStatement(Command("CPI_RiskFactors", recordID));
			dataAccess.ExecuteStatement(Command("CPI_Terminal", recordID));
			dataAccess.ExecuteStatement(Command("CPI_RecordNotes", recordID));
			dataAccess.ExecuteStatement(Command("CPI_UserDefinedSet1", recordID));
			dataAccess.ExecuteStatement(Command("CPI_UserDefinedSet2", recordID));
			dataAccess.ExecuteStatement(Command("CPI_UserDefinedSet3", recordID));
			dataAccess.ExecuteStatement(Command("CPI_UserDefinedSet4", recordID));
			dataAccess.ExecuteStatement(Command("CPI_UserDefinedSet5", recordID));
		}

		/// <summary>
		/// Builds " delete &lt;table&gt; where RecordID = &lt;id&gt;"; for example ("CPI_Files", 7)
		/// gives " delete CPI_Files where RecordID = 7", with the name placed straight into the
		/// text.
		/// </summary>
		private static ICommand Command(string tableName, long recordID)
		{
			StringBuilder sqlStr = new StringBuilder();
			sqlStr.Append(" delete ");
			sqlStr.Append(tableName);
			sqlStr.Append(" where RecordID = ");
			sqlStr.Append(recordID);

			return new cCommand(eCommandType.TextStatement, sqlStr.ToString());
		}
	}
}
