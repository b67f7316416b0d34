/*
 * Warns that the assessment is not using the current fiscal year edits. It returns true only if
 * the user still chooses to save, and any other answer returns false.
 */
namespace LORLANIX.WinRecs
{
    internal static class cCheckHistoricalClinicSave
    {
        public static bool Execute()
        {
            if (cShowMessageWindow.Execute(LORLANIX.ClassInterfaces.eMessageType.Question,
                "This assessment is NOT using the current fiscal year edits. " +
                "Do you want to save anyway? (If you would like to save with the edits, select No " +
                "and put the record into edit-mode).") == eMessageResponse.Yes)
                return true;
            else
                return false;
        }
    }
}
