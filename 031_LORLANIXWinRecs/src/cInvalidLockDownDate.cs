/*
 * Shows an error that the record's date falls before the institution's lock down date.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cInvalidLockDownDate
    {
        public static void Execute()
        {
            cShowMessageWindow.Execute(eMessageType.Error, "This record's date is prior to the lock down date of the Institution");
        }
    }
}
