/*
 * Adds MHRS-specific delete marking. For an MHRS module, Execute sends one batch that writes the
 * fixed value 300051 into column X2 of both MHRS_SecAA and MHRS_Medication for the current record
 * key. For any other module type nothing runs.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.Tools
{
    internal static class cRecordDeleteMHRS
    {
        public static void Execute(IModule module)
        {
            // The type check means any module may be passed here; only MHRS modules cause a
            // database call.
            if (module.ModuleElement.ModuleType == eModuleType.MHRS)
                cDataAccess.GetInstance().ExecuteStatements(Commands(module));
        }

        private static ICommands Commands(IModule module)
        {
            ICommands commands = new cCommands();

            // Both updates bind RecordKey as the RecordID parameter. The medication update changes
            // every medication row that belongs to the record.
            ICommand commandPatientChart = new cCommand(eCommandType.TextStatement, " update MHRS_SecAA set X2 = 300051 where RecordID = @recordID ");
            commandPatientChart.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            commands.Include(commandPatientChart);

            ICommand commandMedication = new cCommand(eCommandType.TextStatement, " update MHRS_Medication set X2 = 300051 where RecordID = @recordID ");
            commandMedication.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            commands.Include(commandMedication);

            return commands;
        }
    }
}
