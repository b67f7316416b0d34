/*
 * Once the login check passes and the module is a saved DAD record, sets IsCorrect on its
 * VH_Status row to the fixed code 2091 with one immediately executed statement.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data;

namespace LORLANIX.WinRecs
{
    internal static class cReSetFileCorrectDAD
    {
        public static void Execute(IModule module)
        {
            if (!cCheckLogInStatus.GetInstance().Execute()) return;
            if (module == null || module.ModuleElement.ModuleType != eModuleType.DAD || module.ModuleElement.RecordElement.RecordState == eRecordState.New) return;
            ICommand ReSetField = new cCommand(eCommandType.TextStatement, "update VH_Status set IsCorrect = 2091 where RecordID = @recordID");
            ReSetField.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            cDataAccess.GetInstance().ExecuteStatement(ReSetField);
        }
    }
}
