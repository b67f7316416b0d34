/*
 * Warns that another record already has the same key fields, and returns true only if the user
 * confirms with Yes that this one should still be saved.
 */
namespace LORLANIX.WinRecs
{
    internal static class cCheckInvalidRecordDuplicate
    {
        public static bool Execute()
        {
            if (LORLANIX.WinRecs.cShowMessageWindow.Execute(LORLANIX.ClassInterfaces.eMessageType.Question, "There is already a record with the same key fields. Are you sure you would like to save this record?") == eMessageResponse.Yes)
                return true;
            else
                return false;
        }
    }
}
