/*
 * Shows the historical-record edit error; cRecordEditPre shows it only when called with
 * eShowMessageStatus.Yes.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cInvalidHistoricalEditSave
    {
        public static void Execute()
        {
            cShowMessageWindow.Execute(eMessageType.Error, "This record is historical and does NOT have supporting fiscal year edits. You do not have permission to edit/save historical records.");
        }
    }
}
