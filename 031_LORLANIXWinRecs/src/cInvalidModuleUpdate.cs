/*
 * Shows an error that records from other modules cannot be updated here; raised for the
 * NotDetailModuleUpdate flag.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cInvalidModuleUpdate
    {
        public static void Execute()
        {
            cShowMessageWindow.Execute(eMessageType.Error, "Records from other modules are not able to be updated in this module.");
        }
    }
}
