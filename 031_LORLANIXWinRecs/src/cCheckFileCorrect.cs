/*
 * Asks the user to confirm setting the file correction status to pending and returns true only for
 * a Yes answer. The method itself changes no status.
 */
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cCheckFileCorrect
    {
        public static bool Execute(IModule module)
        {
            if (cShowMessageWindow.Execute(eMessageType.Question,
                "This will set the file correction status to pending. Do you wish to continue?") == eMessageResponse.Yes)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
