/*
 * Builds, without running it, an insert into AUD_RecordUpdateHistory for the module's record and
 * current user; the caller must execute it.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement {
    public static class cRecordUpdateCommand {

        public static ICommand Execute(IModule module) {
            // All values are concatenated into the text: the three enums as integers, RecordKey
            // and UserID as numbers, and OperationTime from GetDate() when the statement executes.
            string Text = "insert into [dbo].[AUD_RecordUpdateHistory] " +
                        "([ModuleOwner],[ModuleType],[AppID],[RecordID],[UserID],[OperationTime]) values (" +
                        (int)module.ModuleOwner + ", " + (int)module.ModuleElement.ModuleType + ", " + (int)module.ModuleElement.ModuleID +
                        ", " + module.ModuleDataAccess.RecordKey + ", " + module.CoreController.CoreControlDetail.User.UserID + ", GetDate()) ";

            ICommand Command = new cCommand(eCommandType.TextStatement, Text);

            return Command;
        }
    }
}
