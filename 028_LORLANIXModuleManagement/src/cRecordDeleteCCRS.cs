/*
 * Runs the four CCRS delete statements in one ExecuteStatements call, in this order: Y3 = 26057 on
 * CCRS_SecAA, the VH_Status correction, SetCurrentFlagCCRS, and Y3 = 26057 on
 * CCRS_SecU_Medication.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement {
    internal static class cRecordDeleteCCRS {
        public static void Execute(IModule module) {
            cDataAccess.GetInstance().ExecuteStatements(Commands(module));
        }

        private static ICommands Commands(IModule module) {
            ICommands Commands = new cCommands();

            ICommand Command = new cCommand(eCommandType.TextStatement, " update CCRS_SecAA set Y3 = 26057 where RecordID = @recordID ");
            Command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            Commands.Include(Command);

            // The condition is checked in SQL: only a row whose IsFileCreate is 27089 gets
            // IsCorrect 27092, the same pair cRecordDelete uses for CCRS.
            Command = new cCommand(eCommandType.TextStatement, " update VH_Status set IsCorrect = 27092 where IsFileCreate = 27089 and RecordID = @recordID  ");
            Command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            Commands.Include(Command);

            //  SetCurrentFlagCCRS
            Command = new cCommand(eCommandType.StoredProcedure, "SetCurrentFlagCCRS");
            // The procedure is keyed by LinkKey rather than RecordKey, and it runs after the
            // status update within the same batch.
            Command.Parameters.Include(new cParameter("@linkID", DbType.Int64, 0, module.ModuleDataAccess.LinkKey));
            Commands.Include(Command);

            //  update CCRS_SecU_Medication set Y3 = 26057 where RecordID = @recordID
            Command = new cCommand(eCommandType.TextStatement, " update CCRS_SecU_Medication set Y3 = 26057 where RecordID = @recordID ");
            Command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            Commands.Include(Command);

            return Commands;
        }
    }
}
