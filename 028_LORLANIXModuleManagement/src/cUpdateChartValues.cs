/*
 * Copies two display values from the module's fields into the VH_Record row whose PatientID equals
 * the module's record key. Execute builds the parameterized update through Command and sends it
 * through the shared data access.
 */
using System;
using System.Data;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
  internal static class cUpdateChartValues
  {
    public static void Execute(IModule module)
    {
      cDataAccess.GetInstance().ExecuteStatement(Command(module));
    }

    private static ICommand Command(IModule module)
    {
      cCommand result = new cCommand(eCommandType.TextStatement, "update VH_Record set RegionPatientID = @regionPatientID, FixChartNumber = @fixChartNumber where PatientID = @recordID", "");

      // Both values come from element 1 of their field's elements. They are the display text of
      // fields FK1014 and FK1017, sent as strings of length 50.
      result.Parameters.Include(new cParameter("@regionPatientID", DbType.String, 50, module.Fields["FK1014"].FieldElements[1][eFieldValueKey.Display]));
      result.Parameters.Include(new cParameter("@fixChartNumber", DbType.String, 50, module.Fields["FK1017"].FieldElements[1][eFieldValueKey.Display]));
      result.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));

      return result;
    }
  }
}
