/*
 * Moves a form back onto the desktop when its position would leave it unreachable. Execute looks
 * for a screen whose working area holds the form's top-left corner and, if none does, centres the
 * form on the primary screen; errors are swallowed and leave the form where it was.
 */
using System.Windows;
using System.Windows.Forms;


namespace LORLANIX.Winrecs.LaunchReport
{
    internal static class cCheckScreenVisible
    {
        public static void Execute(Form form)
        {
            try
            {
                // check primary scree location
                bool blnLocation = false;
                int PrimarySceenIndex = 0;
                Screen[] allScreens = System.Windows.Forms.Screen.AllScreens;

                for (int i = 0; i < allScreens.Length; i++)
                {
                    if (allScreens[i].Primary)
                    {
                        PrimarySceenIndex = i;
                    }

                    // A corner counts as inside only with a 10-pixel margin at the right and
                    // bottom edges. The loop may break before reaching the primary screen, but
                    // that index is only read when nothing matched, and then every screen has been
                    // visited.
                    if (form.Left < allScreens[i].WorkingArea.Left) continue;
                    if (form.Left > allScreens[i].WorkingArea.Right - 10) continue;
                    if (form.Top < allScreens[i].WorkingArea.Top) continue;
                    if (form.Top > allScreens[i].WorkingArea.Bottom - 10) continue;

                    blnLocation = true;
                    break;
                   
                }

                // set main form location if is invalid
                if (!blnLocation)
                {
                    // Centring a form wider than the area gives a negative offset, e.g. area Left
                    // 0 and Width 1000 with a form Width of 1200 gives Left -100, which the check
                    // below resets to the area's left edge.
                    form.Left = allScreens[PrimarySceenIndex].WorkingArea.Left + (allScreens[PrimarySceenIndex].WorkingArea.Width - form.Width) / 2;
                    if (form.Left < allScreens[PrimarySceenIndex].WorkingArea.Left ||
                        form.Left > allScreens[PrimarySceenIndex].WorkingArea.Right - 10)
                        form.Left = allScreens[PrimarySceenIndex].WorkingArea.Left;

                    form.Top = allScreens[PrimarySceenIndex].WorkingArea.Top + (allScreens[PrimarySceenIndex].WorkingArea.Height - form.Height) / 2;
                    if (form.Top < allScreens[PrimarySceenIndex].WorkingArea.Top ||
                        form.Top > allScreens[PrimarySceenIndex].WorkingArea.Bottom - 10)
                        form.Top = allScreens[PrimarySceenIndex].WorkingArea.Top;
                }
            }
            catch
            {
                
            }
        }
    }
}
