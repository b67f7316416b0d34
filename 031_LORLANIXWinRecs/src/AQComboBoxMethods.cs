/*
 * Reads and sets a combo box's selection through the AQComboBoxItem objects it holds. Every item
 * must be one, because each helper casts items without a check. The two readers fall back to Any
 * or -1 when nothing is selected.
 */
namespace LORLANIX.WinRecs
{
    using ClassInterfaces;
    using System.Windows.Forms;

    internal static class cGetAQComboBoxModuleType
    {
        public static eModuleType Execute(System.Windows.Forms.ComboBox comboBox)
        {
            if (comboBox.SelectedItem == null)
            {
                return eModuleType.Any;
            }

            return ((AQComboBoxItem)comboBox.SelectedItem).ModuleType;
        }
    }

    internal static class cGetAQComboBoxRecordID
    {
        public static long Execute(System.Windows.Forms.ComboBox comboBox)
        {
            if (comboBox.SelectedItem == null)
            {
                return -1;
            }

            return ((AQComboBoxItem)comboBox.SelectedItem).RecordID;
        }
    }

    internal static class cSetAQComboBoxRecordID
    {
        public static void Execute(System.Windows.Forms.ComboBox comboBox, long recordID)
        {
            if (recordID <= 0)
            {
                // A zero or negative ID clears the selection. A positive ID selects the first
                // matching item, and when no item matches, the current selection stays as it was.
                comboBox.SelectedIndex = -1;
            }
            else
            {
                for (int index = 0; index < comboBox.Items.Count; index++)
                {
                    if (((AQComboBoxItem)(comboBox.Items[index])).RecordID == recordID)
                    {
                        comboBox.SelectedIndex = index;
                        return;
                    }
                }
            }
        }
    }
}
