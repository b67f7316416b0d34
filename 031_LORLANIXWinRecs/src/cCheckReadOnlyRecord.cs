/*
 * Asks whether a record should be saved even though edit mode is off, returning true only when the
 * user answers Yes.
 */
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    internal static class cCheckReadOnlyRecord
    {
        public static bool Execute()
        {
            if (cShowMessageWindow.Execute(eMessageType.Question, "You are not currently in edit mode. Would you like to save this record anyway?") == eMessageResponse.Yes)
                return true;
            else
                return false;
        }
    }
}
