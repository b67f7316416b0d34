/*
 * Asks whether the current fiscal year edits should be turned on for an earlier year's assessment,
 * returning true only when the user answers Yes and false otherwise.
 */
namespace LORLANIX.WinRecs
{
    internal static class cCheckHistoricalClinicVerify
    {
        public static bool Execute(LORLANIX.ClassInterfaces.IModule module)
        {
            if (cShowMessageWindow.Execute(LORLANIX.ClassInterfaces.eMessageType.Question,
                "This assessment is from an earlier fiscal year. " +
                "Would you like to turn on the current fiscal year edits?") == eMessageResponse.Yes)
                return true;
            else
                return false;
        }
    }
}
