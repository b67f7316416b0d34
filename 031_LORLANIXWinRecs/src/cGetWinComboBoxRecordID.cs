namespace LORLANIX.WinRecs
{
    internal static class cGetWinComboBoxRecordID
    {
        /// <summary>
        /// Returns 0 when nothing is selected. Otherwise the first column of the selected item is
        /// parsed as the record ID.
        /// </summary>
        public static int Execute(Xceed.Editors.WinComboBox objComboBox)
        {
            if (objComboBox.SelectedItem == null)
            {
                return 0;
            }
            else
            {
                return LORLANIX.Common.cCommonMethods.ParseInteger(objComboBox.SelectedItem.Values[0].ToString());
            }
        }
    }
}
