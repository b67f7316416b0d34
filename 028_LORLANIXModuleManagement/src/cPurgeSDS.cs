/*
 * Removes every row belonging to one record ID from a fixed set of visit-history and SDS tables.
 * Execute gets the shared data-access instance once and runs one delete per table in the listed
 * order. Each delete is its own statement built by Command, and this method issues them one after
 * another with no grouping.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Text;


namespace LORLANIX.ModuleManagement
{
  public static class cPurgeSDS
  {
    
    /// <summary>
    /// Thirty-nine tables are cleared: seven VH_ tables first, then thirty-two SDS_ tables. A table
    /// holding no rows for the record ID simply deletes nothing. To purge a further table, add a
    /// line here, since Command needs only the table name.
    /// </summary>
    public static void Execute(long recordID)
    {
      // The local variable has the same name as the class, so the class is reached by its
      // qualified name, DataAccess.cDataAccess.
      IDataAccess cDataAccess = DataAccess.cDataAccess.GetInstance();
      cDataAccess.ExecuteStatement(Command("VH_Profile", recordID));
      cDataAccess.ExecuteStatement(Command("VH_Demographic", recordID));
      cDataAccess.ExecuteStatement(Command("VH_Visit", recordID));
      cDataAccess.ExecuteStatement(Command("VH_Status", recordID));
      cDataAccess.ExecuteStatement(Command("VH_FileCreateHistory", recordID));
      cDataAccess.ExecuteStatement(Command("VH_InterchangeHistory", recordID));
      cDataAccess.ExecuteStatement(Command("VH_Record", recordID));
      cDataAccess.ExecuteStatement(Command("SDS_Abstract", recordID));
      cDataAccess.ExecuteStatement(Command("SDS_Visit", recordID));
      cDataAccess.ExecuteStatement(Command("SDS_Demographic", recordID));
      cDataAccess.ExecuteStatement(Command("SDS_Admission", recordID));
      cDataAccess.ExecuteStatement(Command("SDS_Discharge", recordID));
      cDataAccess.ExecuteStatement(Command("SDS_Calculated", recordID));
      cDataAccess.ExecuteStatement(Command("SDS_Ancillary", recordID));
      cDataAccess.ExecuteStatement(Command("SDS_PatientService", recordID));
      cDataAccess.ExecuteStatement(Command("SDS_Provider", recordID));
      cDataAccess.ExecuteStatement(Command("SDS_Diagnosis", recordID));
      cDataAccess.ExecuteStatement(Command("SDS_CancerStaging", recordID));
      cDataAccess.ExecuteStatement(Command("SDS_Intervention", recordID));
      cDataAccess.ExecuteStatement(Command("SDS_BasicOption", recordID));
      cDataAccess.ExecuteStatement(Command("SDS_MentalHealth", recordID));
      cDataAccess.ExecuteStatement(Command("SDS_Project", recordID));
      cDataAccess.ExecuteStatement(Command("SDS_Blood", recordID));
      cDataAccess.ExecuteStatement(Command("SDS_ReproductiveCare", recordID));
      cDataAccess.ExecuteStatement(Command("SDS_Death", recordID));
      cDataAccess.ExecuteStatement(Command("SDS_MADE_Abstract", recordID));
      cDataAccess.ExecuteStatement(Command("SDS_MADE_Demographic", recordID));
      cDataAccess.ExecuteStatement(Command("SDS_MADE_Obstetrical", recordID));
      cDataAccess.ExecuteStatement(Command("SDS_MADE_Newborn", recordID));
      cDataAccess.ExecuteStatement(Command("SDS_MADE_ALC", recordID));
      cDataAccess.ExecuteStatement(Command("SDS_MADE_FacilityStudy", recordID));
      cDataAccess.ExecuteStatement(Command("SDS_MADE_NonALC", recordID));
      cDataAccess.ExecuteStatement(Command("SDS_MADE_TransferService", recordID));
      cDataAccess.ExecuteStatement(Command("SDS_RecordNotes", recordID));
      cDataAccess.ExecuteStatement(Command("SDS_UserDefinedSet1", recordID));
      cDataAccess.ExecuteStatement(Command("SDS_UserDefinedSet2", recordID));
      cDataAccess.ExecuteStatement(Command("SDS_UserDefinedSet3", recordID));
      cDataAccess.ExecuteStatement(Command("SDS_UserDefinedSet4", recordID));
      cDataAccess.ExecuteStatement(Command("SDS_UserDefinedSet5", recordID));
    }

    /// <summary>
    /// Builds plain text such as " delete VH_Visit where RecordID = 42" for recordID 42. The table
    /// name is inserted exactly as given, and the long is appended as its decimal digits, so a
    /// negative ID gives a leading minus sign.
    /// </summary>
    private static ICommand Command(string tableName, long recordID)
    {
      StringBuilder stringBuilder = new StringBuilder();
      stringBuilder.Append(" delete ");
      stringBuilder.Append(tableName);
      stringBuilder.Append(" where RecordID = ");
      stringBuilder.Append(recordID);
      return new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), "");
    }
  }
}
