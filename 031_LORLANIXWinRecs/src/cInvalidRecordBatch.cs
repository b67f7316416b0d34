/*
 * Reports a record that the batch file create process has locked, and tells the user it cannot be
 * loaded.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    internal static class cInvalidRecordBatch
    {
        public static void Execute(IModule module)
        {
            // If the ShowMultipleUserAccessList profile element for this module's record profile
            // links parses as true, a BatchLock user list window is shown modally instead of the
            // plain error.
            if(cCommonMethods.ParseBoolean(module.CoreController.CoreControlDetail.Profile.GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ShowMultipleUserAccessList)))
            {
                fRecordLockUserList window = new fRecordLockUserList(eRecordLockListType.BatchLock, module, null);

                window.ShowDialog();
            }
            else
            {
                cShowMessageWindow.Execute(eMessageType.Error, "This record has been locked out by the batch file create process, you will not be able load it");
            }
        }
    }
}
