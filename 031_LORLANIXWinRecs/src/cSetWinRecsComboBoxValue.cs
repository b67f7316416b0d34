/*
 * Selects the first ComboBox item whose WRComboBoxItem Code equals the given string, leaving the
 * selection unchanged when nothing matches.
 */
using LORLANIX.Common;
using System.Windows.Forms;
using Xceed.Editors;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Set code value in cbo
    /// </summary>
    internal  static class cSetWinRecsComboBoxValue
    {
        public static void Execute(System.Windows.Forms.ComboBox comboBox, string value)
        {
            // A blank or all-space value returns early; other values are compared untrimmed.
            if (value.Trim().Length == 0) { return; }

            for (int count = 0; count < comboBox.Items.Count; count++)
            {
                if (((WRComboBoxItem)comboBox.Items[count]).Code == value)
                {
                    comboBox.SelectedIndex = count;
                    break;
                }

            }

        }


    }
}
