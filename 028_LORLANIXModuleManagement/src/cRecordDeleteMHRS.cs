/*
 * Runs the MHRS delete statements in one ExecuteStatements call, in this order: X2 = 300051 on
 * MHRS_SecAA, the VH_Status correction, SetCurrentFlagMHRS, then X2 = 300051 on MHRS_Medication.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement {
    internal static class cRecordDeleteMHRS {
        public static void Execute(IModule module) {
            cDataAccess.GetInstance().ExecuteStatements(Commands(module));
        }

        private static ICommands Commands(IModule module) {

            ICommands Commands = new cCommands();

            ICommand Command = new cCommand(eCommandType.TextStatement, " update MHRS_SecAA set X2 = 300051 where RecordID = @recordID ");
            Command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            Commands.Include(Command);

            // Sets IsCorrect to 312742 only where IsFileCreate is 312732, the pair cRecordDelete
            // uses for MHRS; other rows stay as they are.
            Command = new cCommand(eCommandType.TextStatement, " update VH_Status set IsCorrect = 312742 where IsFileCreate = 312732 and RecordID = @recordID  ");
            Command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            Commands.Include(Command);

            //  SetCurrentFlagMHRS
            Command = new cCommand(eCommandType.StoredProcedure, "SetCurrentFlagMHRS");
            // The procedure is keyed by LinkKey, unlike the three updates, which use RecordKey.
            Command.Parameters.Include(new cParameter("@linkID", DbType.Int64, 0, module.ModuleDataAccess.LinkKey));
            Commands.Include(Command);

            //  update MHRS_Medication set X2 = 300051 where RecordID = @recordID
            Command = new cCommand(eCommandType.TextStatement, " update MHRS_Medication set X2 = 300051 where RecordID = @recordID ");
            Command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            Commands.Include(Command);

            return Commands;
        }
    }
}
