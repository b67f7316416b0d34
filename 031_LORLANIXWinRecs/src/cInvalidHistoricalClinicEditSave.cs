/*
 * Shows an error that a record without current fiscal year edits cannot be edited or saved;
 * cRecordEditPre uses it when the clinic check fails.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cInvalidHistoricalClinicEditSave
    {
        public static void Execute()
        {
            cShowMessageWindow.Execute(eMessageType.Error, "This record is NOT using the current fiscal year edits. You do not have permission to edit/save it in this state. The record will have to have fiscal edits enabled to edit/save");
        }
    }
}
