namespace LORLANIX.WinRecs
{
    internal static class cGetWinRecsComboBoxKey
    {
        /// <summary>
        /// Returns 0 when nothing is selected. The selected item must be a WRComboBoxItem or the
        /// cast throws.
        /// </summary>
        public static int Execute(System.Windows.Forms.ComboBox objComboBox)
        {
            if (objComboBox.SelectedItem == null)
            {
                return 0;
            }
            else
            {
                return ((System.Windows.Forms.WRComboBoxItem)objComboBox.SelectedItem).Key;
            }
        }
    }
}
