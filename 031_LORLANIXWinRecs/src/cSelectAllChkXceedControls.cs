using System.Windows.Forms;
using Xceed.Editors;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// This class will Select or De Select All checkboxes
    /// </summary>
    internal static class cSelectAllChkXceedControls
    {
        /// <summary>
        ///  This module checks / selects all  the checkbox controls
        /// </summary>
        /// <param name="controls"></param>
        public static void Select(Control.ControlCollection controls)
        {
            // Only direct children are changed. Checkboxes inside panels or group boxes are not
            // reached.
            foreach (Control ctrl in controls)
            {
                if (ctrl is WinCheckBox)
                {
                    ((WinCheckBox)ctrl).Checked = true;
                }
            }

        }
        /// <summary>
        ///  This module de selects / unchecks all the checkbox controls
        /// </summary>
        /// <param name="controls"></param>
        public static void DeSelect(Control.ControlCollection controls)
        {
            // Like Select, this does not recurse into nested containers.
            foreach (Control ctrl in controls)
            {
                if (ctrl is WinCheckBox)
                {
                    ((WinCheckBox)ctrl).Checked = false;
                }
            }

        }

    }
}
