/*
 * Writes fixed status codes straight to the database for a saved CCRS record, touching its
 * VH_Status row, its CCRS_SecAA row and all of its CCRS_SecU_Medication rows. Execute stops when
 * the login check fails or when the module is null, not CCRS or still new. Otherwise it collects
 * the three updates and passes them to the data-access instance in one ExecuteStatements call.
 * Module fields in memory are not changed.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data;

namespace LORLANIX.WinRecs
{
    internal static class cReSetFileCorrectCCRS
    {
        public static void Execute(IModule module)
        {
            if (!cCheckLogInStatus.GetInstance().Execute()) return;
            if (module == null || module.ModuleElement.ModuleType != eModuleType.CCRS || module.ModuleElement.RecordElement.RecordState == eRecordState.New) return;
            // The record key is read once and shared by all three commands so they target the same
            // record.
            long recordID = module.ModuleDataAccess.RecordKey;
            ICommands commands = new cCommands();
            commands.Include(Command_VH_Status(recordID));
            commands.Include(Command_CCRS_SecAA(recordID));
            commands.Include(Command_CCRS_SecU_Medication(recordID));
            cDataAccess.GetInstance().ExecuteStatements(commands);
        }

        private static ICommand Command_VH_Status(long recordID)
        {
            // IsCorrect is set to the fixed code 27091.
            ICommand ReSetField = new cCommand(eCommandType.TextStatement, "update VH_Status set IsCorrect = 27091 where RecordID = @recordID");
            ReSetField.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));
            return ReSetField;
        }

        private static ICommand Command_CCRS_SecAA(long recordID)
        {
            // Y3 on this record's CCRS_SecAA rows is set to the fixed code 26055.
            ICommand ReSetField = new cCommand(eCommandType.TextStatement, "update CCRS_SecAA set Y3 = 26055 where RecordID = @recordID");
            ReSetField.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));
            return ReSetField;
        }

        private static ICommand Command_CCRS_SecU_Medication(long recordID)
        {
            // There is no occurrence filter, so every medication row of the record gets Y3 =
            // 26055.
            ICommand ReSetField = new cCommand(eCommandType.TextStatement, "update CCRS_SecU_Medication set Y3 = 26055 where RecordID = @recordID");
            ReSetField.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));
            return ReSetField;
        }
    }
}
