/*
 * Asks the user to confirm processing at level 1/2 a record already verified at level 3, returning
 * true only when the answer is Yes.
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    internal static class cCheckOverrideVerifyLevel3
    {
        public static bool Execute()
        {
            if (cShowMessageWindow.Execute(eMessageType.Question, "This record was verified in NACRS Level 3. Are you sure you would like to process it at NACRS Level 1/2?") == eMessageResponse.Yes)
                return true;
            else
                return false;

        }
    }
}
