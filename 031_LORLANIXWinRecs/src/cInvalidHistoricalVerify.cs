/*
 * Shows an error that a historical record without supporting fiscal year edits cannot be verified.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cInvalidHistoricalVerify
    {
        public static void Execute()
        {
            cShowMessageWindow.Execute(eMessageType.Error, "This record is historical and does NOT have supporting fiscal year edits, it can not be verified.");
        }
    }
}
