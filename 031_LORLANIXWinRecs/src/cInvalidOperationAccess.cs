/*
 * Shows an error that the operation is not allowed for the account; the pre-checks raise it for
 * InvalidModuleUpdate.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cInvalidOperationAccess
    {
        public static void Execute()
        {
            cShowMessageWindow.Execute(eMessageType.Error, "This operation is not valid for your account.");
        }
    }
}
