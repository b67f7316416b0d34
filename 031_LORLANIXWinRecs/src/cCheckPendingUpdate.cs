/*
 * Returns 1 when the user picks Update and 2 when the user picks Correct in the
 * submit/update/correct prompt, and 0 for any other answer. Users with no Edit access on the
 * module get 0 without being asked.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cCheckPendingUpdate
    {
        public static int Execute(IModule module)
        {
            if (module.CoreController.CoreControlDetail.UserModuleOperations[module.ModuleElement.ModuleID][eOperation.Edit] == eOperationAccess.No)
                return 0;

            switch (cShowMessageWindow.Execute(eMessageType.SubmitUpdateCorrect, "There are changes to fields that can be updated or corrected. Is this assessment ready to be updated or corrected? "))
            {
                case eMessageResponse.Update: { return 1; }
                case eMessageResponse.Correct: { return 2; }
                default: { return 0; }
            }
        }
    }
}
