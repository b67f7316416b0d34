using System;
using System.Windows.Forms;
using LORLANIX.Common;
using Xceed.Editors;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// This class will set the value selected in a WinComboBox to the passed value variable.
    /// If the passed variable is blank the selection is left unchanged.
    /// </summary>
    internal static class cSetWinComboBoxValue
    {
        public static void Execute(Xceed.Editors.WinComboBox comboBox, string value, bool fileManagement = false)
        {
            try
            {
                // An empty value leaves the current selection unchanged. A null value throws here,
                // and the catch below swallows it.
                if (value.Length == 0)
                { 
                    return; 
                }

                // In file-management mode the value is matched against the second column of each
                // item and is assigned only when an item has it. If nothing matches, the selection
                // is left as it was.
                if (fileManagement)
                {
                    if (comboBox.Items.Count > 0)
                    {
                        for (int subscript = 0; subscript < comboBox.Items.Count; subscript++)
                        {
                            if (comboBox.Items[subscript].Values[1].ToString() == value)
                            {
                                comboBox.SelectedValue = value;
                                break;
                            }

                        }

                    }

                }
                else
                {
                    comboBox.SelectedValue = value;

                }


            }
            catch
            {
            }
        }

        /// <summary>
        /// This method will set the selected index for te passed combo box based upon
        /// the value passed.
        /// </summary>
        /// <param name="comboBox"></param>
        /// <param name="value"></param>
        public static void Execute(WinComboBox comboBox, int value)
        {
            // Zero means no value and leaves the current selection unchanged.
            if (value == 0)
            {
                return;
            }
            try
            {
                comboBox.SelectedValue = value;
            }
            catch (Exception exception)
            {
                string message = exception.Message;
            }

        }
    }
}
