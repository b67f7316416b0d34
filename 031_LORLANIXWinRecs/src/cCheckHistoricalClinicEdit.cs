/*
 * Asks whether an earlier fiscal year assessment should be edited with the current year's edits.
 * It returns true only on Yes, and false on any other answer, which the message describes as
 * editing without edit rules.
 */
namespace LORLANIX.WinRecs
{
    internal static class cCheckHistoricalClinicEdit
    {
        public static bool Execute(LORLANIX.ClassInterfaces.IModule module)
        {
            if (cShowMessageWindow.Execute(LORLANIX.ClassInterfaces.eMessageType.Question,
                "This assessment is from an earlier fiscal year. " +
                "Would you like to edit it with the current fiscal year edits? (selecting No will allow the changes (with permissions), with no edit rules)") == eMessageResponse.Yes)
                return true;
            else
                return false;
        }
    }
}
