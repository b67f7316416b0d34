/*
 * Writes the System value of field FK1027 into OtherSystemMRN on every CCRS_Abstract row joined by
 * RecordID to a VH_Record row whose PatientID is the module's record key. Execute sends the
 * statement Command builds.
 */
using System;
using System.Data;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
  internal static class cUpdateOtherSysMRN_CCRS
  {
    public static void Execute(IModule module)
    {
      cDataAccess.GetInstance().ExecuteStatement(Command(module));
    }

    private static ICommand Command(IModule module)
    {
      cCommand result = new cCommand(eCommandType.TextStatement, "update a set OtherSystemMRN = @otherSysMRN from CCRS_Abstract a inner join VH_Record b on a.RecordID = b.RecordID where PatientID = @recordID ", "");

      // Uses the field's system value, not its display text.
      result.Parameters.Include(new cParameter("@otherSysMRN", DbType.String, 50, module.Fields["FK1027"].FieldElements[1][eFieldValueKey.System]));
      result.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));

      return result;
    }
  }
}
