/*
 * Runs the CPI_LastVisitDate stored procedure for one patient, passing the ID as @recordID. IDs of
 * zero or less return without any database call.
 */
using System;
using System.Data;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
  internal static class cSaveChartLastVisitDate
  {
    public static void Execute(long patientID)
    {
      if (patientID <= 0)
        return;

      cCommand command = new cCommand(eCommandType.StoredProcedure, "CPI_LastVisitDate");

      command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, patientID));

      cDataAccess.GetInstance().ExecuteNonQuery(command);
    }
  }
}
