/*
 * Warns that an Admission/Re-Entry assessment changed the admission date after loading, so the
 * record must be reloaded; always returns true.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cInvalidAdmissionDate_CCRS
    {
        public static bool Execute()
        {
            cShowMessageWindow.Execute(eMessageType.Warning, "The admission date has been changed by Admission/Re-Entry assessment since the record was loaded. You need to reload the record again.");

            return true;
        }
    }
}
