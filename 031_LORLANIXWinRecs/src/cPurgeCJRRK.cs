/*
 * Deletes all rows for one record ID from the listed VH and CJRRK tables, one DELETE per table.
 * The statements run separately, in the order listed, through the shared data-access instance. A
 * table with no matching rows is simply left unchanged. cAuditPurgeCJRRK and
 * cOperationAuditPurgeVisit read VH_Record and VH_Visit, so they need to run before this.
 */
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;
using Newtonsoft.Json;

namespace LORLANIX.WinRecs
{
	public static class cPurgeCJRRK
	{
		public static void Execute(long recordID)
		{
			IDataAccess dataAccess = cDataAccess.GetInstance();
			// Each call removes one table's rows; covering another table means adding one more
			// call here.
			dataAccess.ExecuteStatement(Command("VH_Profile", recordID));
			dataAccess.ExecuteStatement(Command("VH_Record", recordID));
			dataAccess.ExecuteStatement(Command("VH_Demographic", recordID));
			dataAccess.ExecuteStatement(Command("VH_Visit", recordID));
			dataAccess.ExecuteStatement(Command("VH_Status", recordID));
			dataAccess.ExecuteStatement(Command("VH_FileCreateHistory", recordID));
			dataAccess.ExecuteStatement(Command("VH_InterchangeHistory", recordID));
			dataAccess.ExecuteStatement(Command("CJRRK_Abstract", recordID));
			dataAccess.ExecuteStatement(Command("CJRRK_FemoralComponent", recordID));
			dataAccess.ExecuteStatement(Command("CJRRK_TibialComponent", recordID));
			dataAccess.ExecuteStatement(Command("CJRRK_TibialInsert", recordID));
			dataAccess.ExecuteStatement(Command("CJRRK_PatellarComponent", recordID));
			dataAccess.ExecuteStatement(Command("CJRRK_Cement", recordID));
			dataAccess.ExecuteStatement(Command("CJRRK_UserDefinedSet1", recordID));
			dataAccess.ExecuteStatement(Command("CJRRK_UserDefinedSet2", recordID));
			dataAccess.ExecuteStatement(Command("CJRRK_UserDefinedSet3", recordID));
			dataAccess.ExecuteStatement(Command("CJRRK_UserDefinedSet4", recordID));
			dataAccess.ExecuteStatement(Command("CJRRK_UserDefinedSet5", recordID));
		}

		/// <summary>
		/// Builds " delete &lt;table&gt; where RecordID = &lt;id&gt;", so ("VH_Visit", 42) gives "
		/// delete VH_Visit where RecordID = 42"; T-SQL accepts DELETE without FROM.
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
