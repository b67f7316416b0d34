/*
 * Selects the ComboBox item whose WRComboBoxItem Key equals the given key, or clears the selection
 * when the key is zero.
 */
using System.Windows.Forms;
using Xceed.Editors;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Set key value in cbo key
    /// </summary>
    internal  static class cSetWinRecsComboBoxKey
    {
        public static void Execute(System.Windows.Forms.ComboBox comboBox, int key)
        {

            if (key == 0)
            {
                comboBox.SelectedIndex = -1;
                return;
            }

            for (int count = 0; count < comboBox.Items.Count; count++)
            {
                // Every item is cast to WRComboBoxItem; with no match the current selection stays
                // unchanged.
                if (((WRComboBoxItem)comboBox.Items[count]).Key == key)
                {
                    comboBox.SelectedIndex = count;
                    break;
                }

            }

        }

 
    }
}
