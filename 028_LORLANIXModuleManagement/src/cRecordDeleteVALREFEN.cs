/*
 * Sends a one-command batch to cDataAccess.ExecuteStatements, with the module's RecordKey bound as
 * the Int64 @recordID parameter.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement {
    /// <summary>
    /// VALREFEN delete batch: it only marks a filed record (9972) for correction (9982).
    /// </summary>
    internal static class cRecordDeleteVALREFEN {
        public static void Execute(IModule module) {
            cDataAccess.GetInstance().ExecuteStatements(Commands(module));
        }

        private static ICommands Commands(IModule module) {

            ICommands Commands = new cCommands();

            // Same statement text as cRecordDeleteOCAN; rows with any other IsFileCreate value
            // stay unchanged.
            ICommand Command = new cCommand(eCommandType.TextStatement, " update VH_Status set IsCorrect = 9982 where IsFileCreate = 9972 and RecordID = @recordID  ");
            Command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            Commands.Include(Command);

            return Commands;
        }
    }
}
