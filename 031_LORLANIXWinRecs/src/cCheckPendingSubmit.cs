/*
 * Returns true only when the user has access other than No to the Submit operation on the record's
 * module and then answers Yes to the submission prompt. Without that access it returns false and
 * shows no prompt.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cCheckPendingSubmit
    {
        public static bool Execute(IModule module)
        {
            if (module.CoreController.CoreControlDetail.UserModuleOperations[module.ModuleElement.ModuleID][eOperation.Submit] != eOperationAccess.No)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "Is this record ready to send for submission?") == eMessageResponse.Yes)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
    }
}
