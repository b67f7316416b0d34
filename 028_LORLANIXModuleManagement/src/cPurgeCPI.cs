/*
 * Deletes every row tied to one record ID from a fixed list of twenty-one CPI tables, one
 * statement per table, through the shared data-access instance. Execute sends the statements in
 * the listed order and Command builds each one. Nothing catches errors here, so if one statement
 * throws, the tables after it are not reached.
 */
using System.Text;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
  public static class cPurgeCPI
  {
    /// <summary>
    /// Each call sends its own statement, so rows already deleted from earlier tables stay deleted
    /// when a later call fails.
    /// </summary>
    public static void Execute(long recordID)
    {
      IDataAccess dataAccess = cDataAccess.GetInstance();
      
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
    /// Builds the text by concatenation. For example, ("CPI_Admin", 42) gives " delete CPI_Admin
    /// where RecordID = 42", with the ID written as a decimal number.
    /// </summary>
    private static ICommand Command(string tableName, long recordID)
    {
      StringBuilder result = new StringBuilder();

      result.Append(" delete ");
      result.Append(tableName);
      result.Append(" where RecordID = ");
      result.Append(recordID);

      return new cCommand(eCommandType.TextStatement, result.ToString(), "");
    }
  }
}
