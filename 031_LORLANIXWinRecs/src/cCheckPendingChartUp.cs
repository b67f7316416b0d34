/*
 * Checks the user's Edit operation access for the record's module ID. Only when that access is
 * anything but No does it ask whether the record with the updated case record number is ready to
 * send for update. Yes gives true, and any other answer gives false.
 */
namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Without update access on the record's module, this returns false and never asks the user.
    /// </summary>
    internal static class cCheckPendingChartUp
    {
        public static bool Execute(LORLANIX.ClassInterfaces.IModule module)
        {
            if (module.CoreController.CoreControlDetail.UserModuleOperations[module.ModuleElement.ModuleID][LORLANIX.ClassInterfaces.eOperation.Edit] != LORLANIX.ClassInterfaces.eOperationAccess.No)
            {
                if (LORLANIX.WinRecs.cShowMessageWindow.Execute(LORLANIX.ClassInterfaces.eMessageType.Question, "The case record number has been updated, it must be submitted before the assessment can be edited. Is this record ready to send for update?") == eMessageResponse.Yes)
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
