/*
 * Checks the user's login state through one shared instance. CreateInstance must run first to bind
 * the WinRecs screen. After that, GetInstance().Execute() asks that screen's login tracker; when
 * the check fails, it shows a lockout message, closes the screen and returns false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    internal class cCheckLogInStatus
    {
        private fWinRecs WinRecsScreen { get; set; }

        private static cCheckLogInStatus checkLogInStatus;

        private cCheckLogInStatus() { }

        public bool Execute()
        {
            if (WinRecsScreen.CoreController.CoreControlDetail.UserLogInTrack.Check() == true)
                return true;

            else
            {
                cShowMessageWindow.Execute(eMessageType.Exception, "Your account has been locked out by the administrator.");
                WinRecsScreen.Close();
                return false;
            }
        }

        public static cCheckLogInStatus GetInstance()
        {
            // Calling this before CreateInstance throws instead of returning null, so every
            // Execute in the overrides depends on CreateInstance having run.
            if (checkLogInStatus is null) throw new WinRecsException(eWinRecsExceptionType.NULL_OBJECT, "CheckLogInStatus object is null (use CreateInstance method to initialize).");
            return checkLogInStatus;
        }

        internal static cCheckLogInStatus CreateInstance(fWinRecs winRecsScreen)
        {
            // Each call replaces the shared instance, so later GetInstance calls use the most
            // recently bound screen.
            checkLogInStatus = InitializeObject(winRecsScreen);
            return checkLogInStatus;
        }

        private static cCheckLogInStatus InitializeObject(fWinRecs winRecsScreen) => new cCheckLogInStatus()
        {
            WinRecsScreen = winRecsScreen,
        };
    }
}
