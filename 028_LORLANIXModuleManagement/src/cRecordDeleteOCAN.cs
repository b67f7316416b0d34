/*
 * Builds and runs a single parameterised VH_Status update for the module's RecordKey through
 * cDataAccess, with no stored procedure or section-table update.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement {
    internal static class cRecordDeleteOCAN {
        public static void Execute(IModule module) {
            cDataAccess.GetInstance().ExecuteStatements(Commands(module));
        }

        private static ICommands Commands(IModule module) {
            ICommands Commands = new cCommands();

            // The values 9982 and 9972 are the ones cRecordDeleteVALREFEN uses, not the OCAN values
            // 3213xx found in cRecordDelete.
            ICommand Command = new cCommand(eCommandType.TextStatement, " update VH_Status set IsCorrect = 9982 where IsFileCreate = 9972 and RecordID = @recordID  ");
            // Rows whose IsFileCreate is not 9972 are left unchanged.
            Command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            Commands.Include(Command);

            return Commands;
        }
    }
}
