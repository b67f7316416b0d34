/*
 * Reads the investigative CACS grouper rows for one record and grouper year. Execute builds a
 * parameterized select through Command, hands it to the shared data-access instance, and returns
 * the DataSet that instance produces.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;


namespace LORLANIX.ModuleManagement
{
  internal static class cFetchGrouperCACS_Investigate_SDS
  {

    public static DataSet Execute(long recordID, int grouperYear)
    {
      return cDataAccess.GetInstance().RetrieveStatement(Command(recordID, grouperYear));
    }

    private static ICommand Command(long recordID, int grouperYear)
    {
      StringBuilder stringBuilder = new StringBuilder();
      // Selects the partition plus ten category and count column pairs, numbered _01 to _10. The
      // nolock table hint is applied to the read, and rows come back ordered by Occurrence.
      stringBuilder.Append(" select CACSPartition,MIT_Category_01,MIT_Category_Count_01,MIT_Category_02,MIT_Category_Count_02,MIT_Category_03,MIT_Category_Count_03,MIT_Category_04,MIT_Category_Count_04,MIT_Category_05,MIT_Category_Count_05 ");
      stringBuilder.Append(" ,MIT_Category_06,MIT_Category_Count_06,MIT_Category_07,MIT_Category_Count_07,MIT_Category_08,MIT_Category_Count_08,MIT_Category_09,MIT_Category_Count_09,MIT_Category_10,MIT_Category_Count_10 ");
      stringBuilder.Append(" from SDS_GrouperCACS_Investigative with (nolock) where RecordID = @recordID and GrouperYear = @grouperYear order by Occurrence ");
      cCommand command = new cCommand(eCommandType.ParameterizedQuery, stringBuilder.ToString(), "");
      // Both values are passed as typed parameters (Int64 and Int32) rather than written into the
      // statement text, with size 0 given for each.
      command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));
      command.Parameters.Include(new cParameter("@grouperYear", DbType.Int32, 0, grouperYear));
      return command;
    }
  }
}
