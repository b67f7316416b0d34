/*
 * Adds CCRS-specific delete marking. For a CCRS module, Execute sends one batch that writes the
 * fixed value 26057 into column Y3 of both CCRS_SecAA and CCRS_SecU_Medication for the current
 * record key. For any other module type nothing runs.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.Tools
{
    internal static class cRecordDeleteCCRS
    {
        public static void Execute(IModule module)
        {
            // The type check means any module may be passed here; only CCRS modules cause a
            // database call.
            if (module.ModuleElement.ModuleType == eModuleType.CCRS)
                cDataAccess.GetInstance().ExecuteStatements(Commands(module));
        }

        private static ICommands Commands(IModule module)
        {
            ICommands commands = new cCommands();

            // Both updates bind RecordKey as the RecordID parameter. The medication update changes
            // every medication row that belongs to the record.
            ICommand commandPatientChart = new cCommand(eCommandType.TextStatement, " update CCRS_SecAA set Y3 = 26057 where RecordID = @recordID ");
            commandPatientChart.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            commands.Include(commandPatientChart);

            ICommand commandMedication = new cCommand(eCommandType.TextStatement, " update CCRS_SecU_Medication set Y3 = 26057 where RecordID = @recordID ");
            commandMedication.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            commands.Include(commandMedication);

            return commands;
        }
    }
}
