namespace LORLANIX.WinRecs
{
    internal static class cGetWinCheckBoxValueNumeric
    {
        /// <summary>
        /// Gives the Xceed check box state as the text "1" or "0" (the file settings' flags; cSetWinCheckBoxValueNumeric
        /// sets it back), as cGetWinRecsCheckBoxValueNumeric does for the WinForms check box.
        /// </summary>
        public static string Execute(Xceed.Editors.WinCheckBox objCheckBox)
        {
            if (objCheckBox.Checked)
            {
                return "1";
            }
            else
            {
                return "0";
            }
        }
    }
}
