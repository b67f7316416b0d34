namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The code (ValidateCode, the second column that cFillWinComboBox fills and cSetWinComboBoxValue matches in
    /// file-management mode) of the item selected in a WinComboBox; "" when nothing is selected.
    /// </summary>
    internal static class cGetWinComboBoxValue
    {
        public static string Execute(Xceed.Editors.WinComboBox objComboBox)
        {
            if (objComboBox.SelectedItem == null)
            {
                return "";
            }
            else
            {
                return System.Convert.ToString(objComboBox.SelectedItem.Values[1]);
            }
        }
    }
}
