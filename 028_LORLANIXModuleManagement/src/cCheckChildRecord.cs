/*
 * Answers whether a patient ID has any VH_Record rows, by running a parameterised nolock query
 * through the shared cDataAccess instance.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
  public static class cCheckChildRecord
  {
    public static bool Execute(long patientID)
    {
      System.Data.DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(patientID));
      using (ds)
      {
        // A null DataSet or an empty first table both mean no child rows. One or more rows returns
        // true.
        if ((ds == null) || (ds.Tables[0].Rows.Count == 0)) return false;
        return true;
      }
    }

    private static ICommand Command(long patientID)
    {
      cCommand command = new cCommand(eCommandType.TextAdHocQuery, "select RecordID from VH_Record with (nolock) where PatientID = @patientID ", "");
      command.Parameters.Include(new cParameter("@patientID", System.Data.DbType.Int64, 0, patientID));
      return command;
    }
  }
}
