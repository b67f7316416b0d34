/*
 * Reads the CACS grouper rows for one record and grouper year. Execute passes the parameterized
 * select built by Command to the shared data-access instance and returns the resulting DataSet,
 * with rows in ascending Occurrence order.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;


namespace LORLANIX.ModuleManagement
{
  internal static class cFetchGrouperCACS_SDS
  {

    public static DataSet Execute(long recordID, int grouperYear)
    {
      return cDataAccess.GetInstance().RetrieveStatement(Command(recordID, grouperYear));
    }

    private static ICommand Command(long recordID, int grouperYear)
    {
      StringBuilder stringBuilder = new StringBuilder();
      stringBuilder.Append(" select InterventionCode,CACSCell,CACSDescription,MAC,ACW,ACW_HBAM,ACW_Base,AgeCategory,AnaestheticCategory,MITTotalCount,CACSInterventionStatus,CACSInterventionLocation,CACSInterventionExtent,BatchGroupDate,IsFixed ");
      stringBuilder.Append(" from SDS_GrouperCACS with (nolock) where RecordID = @recordID and GrouperYear = @grouperYear order by Occurrence ");
      cCommand command = new cCommand(eCommandType.ParameterizedQuery, stringBuilder.ToString(), "");
      // The record ID and year are bound as Int64 and Int32 parameters, with size 0 for both.
      command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));
      command.Parameters.Include(new cParameter("@grouperYear", DbType.Int32, 0, grouperYear));
      return command;
    }
  }
}
