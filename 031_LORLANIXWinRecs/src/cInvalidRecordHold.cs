/*
 * Tells the user that another user has loaded the record. The pre-checks that call it do not block
 * the edit or delete.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    internal static class cInvalidRecordHold
    {
        public static void Execute(IModule module)
        {
            // If the ShowMultipleUserAccessList profile flag parses as true, the SameRecord lock
            // user list is shown modally; otherwise only a warning is shown.
            if(cCommonMethods.ParseBoolean(module.CoreController.CoreControlDetail.Profile.GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ShowMultipleUserAccessList)))
            {
                fRecordLockUserList window = new fRecordLockUserList(eRecordLockListType.SameRecord, module, null);

                window.ShowDialog();
            }
            else
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "This record has been loaded by another User, your changes may be over-written");
            }
        }
    }
}
