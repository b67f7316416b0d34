/*
 * Saves a form's monitor, maximized state, position and size into the user's settings as strings,
 * each under a key made of a fixed prefix plus the form's Name. A null user saves nothing. The six
 * writes use separate keys, so their order does not matter, and forms that share a Name overwrite
 * each other's values.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs
{
    public static class cScreenSettingsKeep
    {
        public static void Execute(IUser user, System.Windows.Forms.Form form)
        {
            if (user == null) return;

            cScreenSettingsKeep.KeepScreen(user, form);
            cScreenSettingsKeep.KeepScreenMaximize(user, form);
            cScreenSettingsKeep.KeepScreenTop(user, form);
            cScreenSettingsKeep.KeepScreenLeft(user, form);
            cScreenSettingsKeep.KeepScreenHeight(user, form);
            cScreenSettingsKeep.KeepScreenWidth(user, form);
        }
        private static void KeepScreen(IUser user, System.Windows.Forms.Form form)
        {
            System.Windows.Forms.Screen screen = System.Windows.Forms.Screen.FromControl(form);
            // Screen.FromControl picks the display that holds the largest part of the form, and
            // that display's index in AllScreens is stored. IndexOf gives -1 if the display is not
            // in that array.
            user.UserSettings["screen" + form.Name] = Array.IndexOf(System.Windows.Forms.Screen.AllScreens, screen).ToString();
        }
        private static void KeepScreenMaximize(IUser user, System.Windows.Forms.Form form)
        {
            // Stored as "True" or "False" by bool.ToString.
            user.UserSettings["screenMax" + form.Name] = (form.WindowState == System.Windows.Forms.FormWindowState.Maximized).ToString();
        }
        private static void KeepScreenTop(IUser user, System.Windows.Forms.Form form)
        {
            user.UserSettings["screenTop" + form.Name] = form.Top.ToString();
        }
        private static void KeepScreenLeft(IUser user, System.Windows.Forms.Form form)
        {
            user.UserSettings["screenLeft" + form.Name] = form.Left.ToString();
        }
        private static void KeepScreenHeight(IUser user, System.Windows.Forms.Form form)
        {
            user.UserSettings["screenHeight" + form.Name] = form.Height.ToString();
        }
        private static void KeepScreenWidth(IUser user, System.Windows.Forms.Form form)
        {
            user.UserSettings["screenWidth" + form.Name] = form.Width.ToString();
        }
    }
}
