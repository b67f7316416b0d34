namespace LORLANIX.WinRecs
{
    internal static class cGetWinRecsComboBoxValue
    {
        /// <summary>
        /// Returns an empty string when nothing is selected. The selected item must be a
        /// WRComboBoxItem.
        /// </summary>
        public static string Execute(System.Windows.Forms.ComboBox objComboBox)
        {
            if (objComboBox.SelectedItem == null)
            {
                return "";
            }
            else
            {
                return ((System.Windows.Forms.WRComboBoxItem)objComboBox.SelectedItem).Code;
            }
        }
    }
}
