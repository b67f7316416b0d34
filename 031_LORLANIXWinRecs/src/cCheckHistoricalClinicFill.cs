/*
 * Asks whether an earlier fiscal year assessment should be loaded with the current year's edits
 * applied. It returns true only on Yes, and any other answer gives false, which the message
 * describes as opening it with no edits.
 */
namespace LORLANIX.WinRecs
{
    internal static class cCheckHistoricalClinicFill
    {
        public static bool Execute(LORLANIX.ClassInterfaces.IModule module)
        {
            if (cShowMessageWindow.Execute(LORLANIX.ClassInterfaces.eMessageType.Question,
                "This assessment is from an earlier fiscal year. " +
                "Would you like to load it with the current fiscal year edits? (selecting No will open the record with no edits applied)") == eMessageResponse.Yes)
                return true;
            else
                return false;
        }
    }
}
