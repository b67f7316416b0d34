/*
 * Shows an error that the record cannot be saved because another record has the same key fields.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cInvalidRecordDuplicate
    {
        public static void Execute()
        {
            cShowMessageWindow.Execute(eMessageType.Error, "The record cannot be saved because a record with the same key fields already exists");
        }
    }
}
