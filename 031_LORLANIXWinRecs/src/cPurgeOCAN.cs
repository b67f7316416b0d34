/*
 * Removes every row for one RecordID from the VH base tables and from each OCAN detail table.
 * Execute fixes the table list and its order, and Command formats a single "delete <table> where
 * RecordID = <id>" statement for each table. Each statement goes separately through the shared
 * data-access instance. If one call throws, the tables that follow in the list keep their rows.
 */
using System.Text;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs {
  /// <summary>
  /// Purge OCAN.
  /// </summary>
  public static class cPurgeOCAN {

    /// <summary>
    /// Execute purge OCAN.
    /// </summary>
    /// <param name="recordID">The current record ID.</param>
    public static void Execute(long recordID) {
      // One data-access instance is reused for all of the statements.
      IDataAccess oda = cDataAccess.GetInstance();
      // The VH base rows go first. A table with no rows for this ID simply deletes nothing, so a
      // record that was only partly created can still be purged.
      oda.ExecuteStatement(Command("VH_Profile", recordID));
      // The cAuditPurge classes read VH_Record and VH_Visit for this ID to build their AUD_Purge
      // row. Run after this purge, that select finds nothing and inserts nothing.
      oda.ExecuteStatement(Command("VH_Record", recordID));
      oda.ExecuteStatement(Command("VH_Demographic", recordID));
      oda.ExecuteStatement(Command("VH_Visit", recordID));
      oda.ExecuteStatement(Command("VH_Status", recordID));
      oda.ExecuteStatement(Command("VH_FileCreateHistory", recordID));
      oda.ExecuteStatement(Command("VH_InterchangeHistory", recordID));

      // Each OCAN table is named here one by one. Any OCAN table not on this list keeps its rows
      // for the purged ID.
      oda.ExecuteStatement(Command("OCAN_Accommodation", recordID));
      oda.ExecuteStatement(Command("OCAN_AccommodationActions", recordID));
      oda.ExecuteStatement(Command("OCAN_AccommodationLive", recordID));
      oda.ExecuteStatement(Command("OCAN_Alcohol", recordID));
      oda.ExecuteStatement(Command("OCAN_BasicEducation", recordID));
      oda.ExecuteStatement(Command("OCAN_Benefits", recordID));
      oda.ExecuteStatement(Command("OCAN_ChildCare", recordID));
      oda.ExecuteStatement(Command("OCAN_Comments", recordID));
      oda.ExecuteStatement(Command("OCAN_CommentsIssues", recordID));
      oda.ExecuteStatement(Command("OCAN_Communication", recordID));
      oda.ExecuteStatement(Command("OCAN_Company", recordID));
      oda.ExecuteStatement(Command("OCAN_ConditionCategories", recordID));
      oda.ExecuteStatement(Command("OCAN_ConditionDisability", recordID));
      oda.ExecuteStatement(Command("OCAN_ConditionTreatment", recordID));
      oda.ExecuteStatement(Command("OCAN_Consumer", recordID));
      oda.ExecuteStatement(Command("OCAN_ConsumerCapacity", recordID));
      oda.ExecuteStatement(Command("OCAN_ConsumerDiscrimination", recordID));
      oda.ExecuteStatement(Command("OCAN_ConsumerImmigration", recordID));
      oda.ExecuteStatement(Command("OCAN_ConsumerLegalIssue", recordID));
      oda.ExecuteStatement(Command("OCAN_ConsumerLegalStatus", recordID));
      oda.ExecuteStatement(Command("OCAN_ConsumerOther", recordID));
      oda.ExecuteStatement(Command("OCAN_DaytimeActBarrier", recordID));
      oda.ExecuteStatement(Command("OCAN_DaytimeActivities", recordID));
      oda.ExecuteStatement(Command("OCAN_Demographic", recordID));
      oda.ExecuteStatement(Command("OCAN_DemographicPhone", recordID));
      oda.ExecuteStatement(Command("OCAN_DrugList", recordID));
      oda.ExecuteStatement(Command("OCAN_Drugs", recordID));
      oda.ExecuteStatement(Command("OCAN_FamilyDoctor", recordID));
      oda.ExecuteStatement(Command("OCAN_Food", recordID));
      oda.ExecuteStatement(Command("OCAN_Home", recordID));
      oda.ExecuteStatement(Command("OCAN_IntimateRelationship", recordID));
      oda.ExecuteStatement(Command("OCAN_MedicationList", recordID));
      oda.ExecuteStatement(Command("OCAN_MISCode", recordID));
      oda.ExecuteStatement(Command("OCAN_Money", recordID));
      oda.ExecuteStatement(Command("OCAN_OtherAddiction", recordID));
      oda.ExecuteStatement(Command("OCAN_OtherAddictionType", recordID));
      oda.ExecuteStatement(Command("OCAN_OtherAgency", recordID));
      oda.ExecuteStatement(Command("OCAN_OtherContact", recordID));
      oda.ExecuteStatement(Command("OCAN_OtherDependants", recordID));
      oda.ExecuteStatement(Command("OCAN_PhysicalHealth", recordID));
      oda.ExecuteStatement(Command("OCAN_PsychiatricHistory", recordID));
      oda.ExecuteStatement(Command("OCAN_PsychiatricSymptoms", recordID));
      oda.ExecuteStatement(Command("OCAN_Psychiatrist", recordID));
      oda.ExecuteStatement(Command("OCAN_PsychologicalDistress", recordID));
      oda.ExecuteStatement(Command("OCAN_PsychoticSymptoms", recordID));
      oda.ExecuteStatement(Command("OCAN_SafetyOthers", recordID));
      oda.ExecuteStatement(Command("OCAN_SafetySelf", recordID));
      oda.ExecuteStatement(Command("OCAN_SafetySelfRisks", recordID));
      oda.ExecuteStatement(Command("OCAN_SelfCare", recordID));
      oda.ExecuteStatement(Command("OCAN_SexualExpression", recordID));
      oda.ExecuteStatement(Command("OCAN_SummaryActions", recordID));
      oda.ExecuteStatement(Command("OCAN_SummaryReferrals", recordID));
      oda.ExecuteStatement(Command("OCAN_SystemData", recordID));
      oda.ExecuteStatement(Command("OCAN_Transport", recordID));
      oda.ExecuteStatement(Command("OCAN_UserDefinedSet1", recordID));
      oda.ExecuteStatement(Command("OCAN_UserDefinedSet2", recordID));
      oda.ExecuteStatement(Command("OCAN_UserDefinedSet3", recordID));
      oda.ExecuteStatement(Command("OCAN_UserDefinedSet4", recordID));
      // This is the last table in the list. If a new table is added, its line has to be added here
      // for its rows to be purged too.
      oda.ExecuteStatement(Command("OCAN_UserDefinedSet5", recordID));
    }
    /// <summary>
    /// Purge command.
    /// </summary>
    /// <param name="tableName">THe table/Sql object name.</param>
    /// <param name="recordID">The current record ID.</param>
    /// <returns>A purge command.</returns>
    private static ICommand Command(string tableName, long recordID) {
      // For example, Command("OCAN_Food", 42) gives " delete OCAN_Food where RecordID = 42". The
      // ID is a long, so it is written as plain digits. The table name is inserted as given, and
      // it only ever comes from the literals in Execute.
      StringBuilder Sql = new StringBuilder();
      Sql.Append(" delete ");
      Sql.Append(tableName);
      Sql.Append(" where RecordID = ");
      Sql.Append(recordID);
      return new cCommand(eCommandType.TextStatement, Sql.ToString(), "");
    }

  }

}
