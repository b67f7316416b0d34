/*
 * Runs three VH_CJRR updates for one RecordKey as a single ExecuteStatements batch: IsFile 1
 * becomes 5, IsCorrect 1 becomes 5, and IsCorrect 2 becomes 6.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement {
    internal static class cRecordDeleteNACRS_CJRR {
        public static void Execute(IModule module) {
            cDataAccess.GetInstance().ExecuteStatements(Commands(module));
        }

        private static ICommands Commands(IModule module) {
            ICommands Commands = new cCommands();

            ICommand Command = new cCommand(eCommandType.TextStatement, " update VH_CJRR set IsFile = 5 where IsFile = 1 and RecordID = @recordID ");
            Command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            Commands.Include(Command);

            Command = new cCommand(eCommandType.TextStatement, " update VH_CJRR set IsCorrect = 5 where IsCorrect = 1 and RecordID = @recordID ");
            Command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            Commands.Include(Command);

            // Runs after the IsCorrect 1-to-5 update. Neither 5 nor 6 is matched by any statement
            // here, so each row's IsCorrect changes at most once, and values other than 1 and 2
            // stay.
            Command = new cCommand(eCommandType.TextStatement, " update VH_CJRR set IsCorrect = 6 where IsCorrect = 2 and RecordID = @recordID ");
            Command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            Commands.Include(Command);

            return Commands;
        }
    }
}
