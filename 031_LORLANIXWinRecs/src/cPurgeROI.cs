/*
 * Deletes every row for one RecordID from ROI_Record and the ROI detail tables. Each table gets
 * one statement, sent in a fixed order through the shared data-access instance.
 */
using System.Text;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs {
  /// <summary>
  /// Purge ROI.
  /// </summary>
  public static class cPurgeROI {

    /// <summary>
    /// Execute purge ROI.
    /// </summary>
    /// <param name="recordID">The current record ID.</param>
    public static void Execute(long recordID) {
      IDataAccess oda = cDataAccess.GetInstance();
      // ROI_Record is deleted first. cAuditPurgeROI selects this record from ROI_Record, so it has
      // to run before this method or it inserts no AUD_Purge row.
      oda.ExecuteStatement(Command("ROI_Record", recordID));

      // Each detail table is named here. A new ROI table needs its own line here, or its rows
      // outlive the purge.
      oda.ExecuteStatement(Command("ROI_Actions", recordID));
      oda.ExecuteStatement(Command("ROI_Contact", recordID));
      oda.ExecuteStatement(Command("ROI_Demographic", recordID));
      oda.ExecuteStatement(Command("ROI_Document", recordID));
      oda.ExecuteStatement(Command("ROI_Invoice", recordID));
      oda.ExecuteStatement(Command("ROI_Payments", recordID));
      oda.ExecuteStatement(Command("ROI_Request", recordID));
      oda.ExecuteStatement(Command("ROI_RequesterInfo", recordID));
      oda.ExecuteStatement(Command("ROI_SentInfo", recordID));
      oda.ExecuteStatement(Command("ROI_RecordNotes", recordID));
      oda.ExecuteStatement(Command("ROI_UserDefinedSet1", recordID));
      oda.ExecuteStatement(Command("ROI_UserDefinedSet2", recordID));
      oda.ExecuteStatement(Command("ROI_UserDefinedSet3", recordID));
      oda.ExecuteStatement(Command("ROI_UserDefinedSet4", recordID));
      oda.ExecuteStatement(Command("ROI_UserDefinedSet5", recordID));

    }

    /// <summary>
    /// Purge command.
    /// </summary>
    /// <param name="tableName">The table/Sql object name.</param>
    /// <param name="recordID">The current record ID.</param>
    /// <returns>Purge command.</returns>
    private static ICommand Command(string tableName, long recordID) {
      // For example, Command("ROI_Invoice", 42) gives " delete ROI_Invoice where RecordID = 42".
      // The name comes only from the literals in Execute.
      StringBuilder Sql = new StringBuilder();
      Sql.Append(" delete ");
      Sql.Append(tableName);
      Sql.Append(" where RecordID = ");
      Sql.Append(recordID);
      return new cCommand(eCommandType.TextStatement, Sql.ToString(), "");
    }

  }

}
