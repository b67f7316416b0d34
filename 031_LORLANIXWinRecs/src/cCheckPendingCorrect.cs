namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Needs update access on the record's module; without it the answer is false and no prompt is shown.
    /// </summary>
    internal static class cCheckPendingCorrect
    {
        public static bool Execute(LORLANIX.ClassInterfaces.IModule module)
        {
            if (module.CoreController.CoreControlDetail.UserModuleOperations[module.ModuleElement.ModuleID][LORLANIX.ClassInterfaces.eOperation.Edit] != LORLANIX.ClassInterfaces.eOperationAccess.No)
            {
                if (LORLANIX.WinRecs.cShowMessageWindow.Execute(LORLANIX.ClassInterfaces.eMessageType.Question, "Is this record ready to send for correction?") == eMessageResponse.Yes)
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
