using System;
using System.Xml.Serialization;
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.WinRecs.EditEngineControls
{
    /// <summary>
    /// Keeps the user setting for the current location of a screen
    /// </summary>
    internal static class cScreenSettingsKeep
    {
        #region Methods (6)

        /// <summary>
        /// The main method for executing the locations of the screen.
        /// </summary>
        /// <param name="user">The user to write the settings to</param>
        /// <param name="form">The form to check for the current positions</param>
        public static void Execute(IUser user, Form form)
        {
            // Without a user there is nowhere to write, so nothing is kept.
            if (user == null)
                return;

            // The screen is stored as its index in Screen.AllScreens, so restoring it only works
            // while the monitors are listed in the same order.
            KeepScreen(user, form);
            // Each value goes under a key made from a prefix plus the form name, such as
            // "screenTop" + "MainForm", so forms that share a Name overwrite each other's
            // settings.
            KeepScreenMaximize(user, form);
            // Top, Left, Height and Width are the form's current bounds. When the form is
            // maximized these are the maximized bounds, not the normal window size.
            KeepScreenTop(user, form);
            KeepScreenLeft(user, form);
            KeepScreenHeight(user, form);
            KeepScreenWidth(user, form);
        }
        /// <summary>
        /// Writes the screen number to the users settings
        /// </summary>
        private static void KeepScreen(IUser user, Form form)
        {
            Screen currentScreen = Screen.FromControl(form);
            user.UserSettings["screen" + form.Name] = Array.IndexOf(Screen.AllScreens, currentScreen).ToString();
        }
        /// <summary>
        /// Writes if the screen is maximized to the users settings
        /// </summary>
        private static void KeepScreenMaximize(IUser user, Form form)
        {
            // The flag is stored as bool.ToString(), so the text is "True" or "False".
            user.UserSettings["screenMax" + form.Name] = (form.WindowState == FormWindowState.Maximized).ToString();
        }
        /// <summary>
        /// Writes the user screen top setting
        /// </summary>
        private static void KeepScreenTop(IUser user, Form form)
        {
            user.UserSettings["screenTop" + form.Name] = form.Top.ToString();
        }
        /// <summary>
        /// Writes the user screen Left setting
        /// </summary>
        private static void KeepScreenLeft(IUser user, Form form)
        {
            user.UserSettings["screenLeft" + form.Name] = form.Left.ToString();
        }
        /// <summary>
        /// Writes the screen height setting
        /// </summary>
        private static void KeepScreenHeight(IUser user, Form form)
        {
            user.UserSettings["screenHeight" + form.Name] = form.Height.ToString();
        }
        /// <summary>
        /// Writes the screen width setting
        /// </summary>
        private static void KeepScreenWidth(IUser user, Form form)
        {
            user.UserSettings["screenWidth" + form.Name] = form.Width.ToString();
        }
        #endregion Methods
    }
}
