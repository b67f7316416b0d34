/*
 * Shows an error that the record's hospital link is not valid for the current account.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cInvalidHospitalLink
    {
        public static void Execute()
        {
            cShowMessageWindow.Execute(eMessageType.Error, "This record's hospital link is not valid for your account.");
        }
    }
}
