/*
 * Deletes every row for one RecordID from the VH base tables and from the SDS tables, including
 * the SDS_MADE sets. Execute lists the tables in a fixed order, and Command writes one "delete
 * <table> where RecordID = <id>" statement per table. The statements run one after another through
 * a single data-access instance. If a call throws, the tables that follow keep their rows.
 */
using System.Text;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs {
  /// <summary>
  /// Purge SDS.
  /// </summary>
  public static class cPurgeSDS {

    /// <summary>
    /// Execute purge SDS.
    /// </summary>
    /// <param name="recordID">THe current record ID.</param>
    public static void Execute(long recordID) {
      IDataAccess oda = cDataAccess.GetInstance();
      // The VH rows go first. A table with no rows for this ID deletes nothing, so the purge runs
      // without error.
      oda.ExecuteStatement(Command("VH_Profile", recordID));
      // cAuditPurgeSDS reads VH_Record (with AppType 20000) and VH_Visit for this ID. It has to
      // run before this method, or its select joins nothing and no AUD_Purge row is written.
      oda.ExecuteStatement(Command("VH_Record", recordID));
      oda.ExecuteStatement(Command("VH_Demographic", recordID));
      oda.ExecuteStatement(Command("VH_Visit", recordID));
      oda.ExecuteStatement(Command("VH_Status", recordID));
      oda.ExecuteStatement(Command("VH_FileCreateHistory", recordID));
      oda.ExecuteStatement(Command("VH_InterchangeHistory", recordID));

      // Each SDS table is named here one by one. A new SDS table needs its own line here, or its
      // rows stay behind after the purge.
      oda.ExecuteStatement(Command("SDS_Abstract", recordID));
      oda.ExecuteStatement(Command("SDS_Visit", recordID));
      oda.ExecuteStatement(Command("SDS_Demographic", recordID));
      oda.ExecuteStatement(Command("SDS_Admission", recordID));
      oda.ExecuteStatement(Command("SDS_Discharge", recordID));
      oda.ExecuteStatement(Command("SDS_Calculated", recordID));
      oda.ExecuteStatement(Command("SDS_Ancillary", recordID));
      oda.ExecuteStatement(Command("SDS_PatientService", recordID));
      oda.ExecuteStatement(Command("SDS_Provider", recordID));
      oda.ExecuteStatement(Command("SDS_Diagnosis", recordID));
      oda.ExecuteStatement(Command("SDS_CancerStaging", recordID));
      oda.ExecuteStatement(Command("SDS_Intervention", recordID));
      oda.ExecuteStatement(Command("SDS_BasicOption", recordID));
      oda.ExecuteStatement(Command("SDS_MentalHealth", recordID));
      oda.ExecuteStatement(Command("SDS_Project", recordID));
      oda.ExecuteStatement(Command("SDS_Blood", recordID));
      oda.ExecuteStatement(Command("SDS_ReproductiveCare", recordID));
      oda.ExecuteStatement(Command("SDS_Death", recordID));
      // The SDS_MADE tables are purged along with the rest and are keyed by the same RecordID.
      oda.ExecuteStatement(Command("SDS_MADE_Abstract", recordID));
      oda.ExecuteStatement(Command("SDS_MADE_Demographic", recordID));
      oda.ExecuteStatement(Command("SDS_MADE_Obstetrical", recordID));
      oda.ExecuteStatement(Command("SDS_MADE_Newborn", recordID));
      oda.ExecuteStatement(Command("SDS_MADE_ALC", recordID));
      oda.ExecuteStatement(Command("SDS_MADE_FacilityStudy", recordID));
      oda.ExecuteStatement(Command("SDS_MADE_NonALC", recordID));
      oda.ExecuteStatement(Command("SDS_MADE_TransferService", recordID));
      oda.ExecuteStatement(Command("SDS_RecordNotes", recordID));
      oda.ExecuteStatement(Command("SDS_UserDefinedSet1", recordID));
      oda.ExecuteStatement(Command("SDS_UserDefinedSet2", recordID));
      oda.ExecuteStatement(Command("SDS_UserDefinedSet3", recordID));
      oda.ExecuteStatement(Command("SDS_UserDefinedSet4", recordID));
      oda.ExecuteStatement(Command("SDS_UserDefinedSet5", recordID));

    }
    /// <summary>
    /// Purge command.
    /// </summary>
    /// <param name="tableName">The table/Sql object name.</param>
    /// <param name="recordID">THe current record ID.</param>
    /// <returns>A purge command.</returns>
    private static ICommand Command(string tableName, long recordID) {
      // For example, Command("SDS_Blood", 42) gives " delete SDS_Blood where RecordID = 42". The
      // ID is a long written as digits, and the table name only comes from Execute's literals.
      StringBuilder Sql = new StringBuilder();
      Sql.Append(" delete ");
      Sql.Append(tableName);
      Sql.Append(" where RecordID = ");
      Sql.Append(recordID);
      return new cCommand(eCommandType.TextStatement, Sql.ToString(), "");
    }

  }

}
