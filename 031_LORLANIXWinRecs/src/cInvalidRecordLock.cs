/*
 * Reports a record locked by another user. Both pre-checks that call it then block the operation.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    internal static class cInvalidRecordLock
    {
        public static void Execute(IModule module)
        {
            // Uses the same profile switch and SameRecord list window as cInvalidRecordHold; only
            // the fallback differs, an error instead of a warning.
            if(cCommonMethods.ParseBoolean(module.CoreController.CoreControlDetail.Profile.GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ShowMultipleUserAccessList)))
            {
                fRecordLockUserList window = new fRecordLockUserList(eRecordLockListType.SameRecord, module, null);

                window.ShowDialog();
            }
            else
            {
                cShowMessageWindow.Execute(eMessageType.Error, "This record has been locked out by another User, you will not be able save it");
            }
        }
    }
}
