/*
 * Shows a plain error message saying the record was not saved.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cInvalidSave
    {
        public static void Execute()
        {
            cShowMessageWindow.Execute(eMessageType.Error, "This record was not saved.");
        }
    }
}
