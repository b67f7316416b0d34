/*
 * Runs two IRRS delete steps in one ExecuteStatements call: a VH_Status correction limited to rows
 * whose IsFileCreate is 335522, then SetCurrentFlagIRRS.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement {
    internal static class cRecordDeleteIRRS {
        public static void Execute(IModule module) {
            cDataAccess.GetInstance().ExecuteStatements(Commands(module));
        }

        private static ICommands Commands(IModule module) {

            ICommands Commands = new cCommands();

            ICommand Command = new cCommand(eCommandType.TextStatement, " update VH_Status set IsCorrect = 335532 where IsFileCreate = 335522 and RecordID = @recordID  ");
            Command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            Commands.Include(Command);

            //  SetCurrentFlagIRRS
            Command = new cCommand(eCommandType.StoredProcedure, "SetCurrentFlagIRRS");
            // The procedure takes the module's LinkKey as @linkID, while the update above is keyed
            // by RecordKey.
            Command.Parameters.Include(new cParameter("@linkID", DbType.Int64, 0, module.ModuleDataAccess.LinkKey));
            Commands.Include(Command);

            return Commands;
        }
    }
}
