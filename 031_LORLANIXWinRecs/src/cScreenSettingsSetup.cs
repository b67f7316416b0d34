using System;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The counterpart of cScreenSettingsKeep: places a form on the screen, at the position and size
    /// and in the maximized state kept in the user's settings under the same keys ("screen",
    /// "screenMax", "screenTop", "screenLeft", "screenHeight", "screenWidth" + form name). A form
    /// with nothing kept stays as designed, or takes the given share of the screen. Written from
    /// its callers (fSplash, fFinalize and the forms' Load handlers).
    /// </summary>
    public static class cScreenSettingsSetup
    {
        public static void Execute(IUser user, Form form)
        {
            if (user == null) return;
            Screen screen = GetScreen(user, form);
            int width = cCheckUserSizeSetting.Execute(user.UserSettings["screenWidth" + form.Name], form.Width);
            int height = cCheckUserSizeSetting.Execute(user.UserSettings["screenHeight" + form.Name], form.Height);
            int left = cCheckUserSizeSetting.ExecuteNegative(user.UserSettings["screenLeft" + form.Name], form.Left);
            int top = cCheckUserSizeSetting.ExecuteNegative(user.UserSettings["screenTop" + form.Name], form.Top);
            SetBounds(form, screen, left, top, height, width);
            if (cCommonMethods.ParseBoolean(user.UserSettings["screenMax" + form.Name]))
                form.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// With nothing kept, the form takes widthPercent/heightPercent of the screen's working area,
        /// centred; kept settings win.
        /// </summary>
        public static void Execute(IUser user, Form form, int widthPercent, int heightPercent)
        {
            if (user == null) return;
            if (user.UserSettings["screenWidth" + form.Name].Length == 0)
            {
                Rectangle area = GetScreen(user, form).WorkingArea;
                int width = area.Width * widthPercent / 100;
                int height = area.Height * heightPercent / 100;
                form.StartPosition = FormStartPosition.Manual;
                form.Bounds = new Rectangle(area.Left + (area.Width - width) / 2, area.Top + (area.Height - height) / 2, width, height);
                return;
            }
            Execute(user, form);
        }

        /// <summary>Places the form at the given position and size (the caller keeps them afterwards).</summary>
        public static void Execute(IUser user, Form form, int left, int top, int height, int width)
        {
            if (user == null) return;
            SetBounds(form, GetScreen(user, form), left, top, height, width);
        }

        private static Screen GetScreen(IUser user, Form form)
        {
            int index = cCommonMethods.ParseInteger(user.UserSettings["screen" + form.Name]);
            if (index >= 0 && index < Screen.AllScreens.Length)
                return Screen.AllScreens[index];
            return Screen.PrimaryScreen;
        }

        /// <summary>A position that would put the form off the screen is pulled back onto it.</summary>
        private static void SetBounds(Form form, Screen screen, int left, int top, int height, int width)
        {
            Rectangle area = screen.WorkingArea;
            width = Math.Min(width, area.Width);
            height = Math.Min(height, area.Height);
            left = Math.Max(area.Left, Math.Min(left, area.Right - width));
            top = Math.Max(area.Top, Math.Min(top, area.Bottom - height));
            form.StartPosition = FormStartPosition.Manual;
            form.Bounds = new Rectangle(left, top, width, height);
        }
    }
}
