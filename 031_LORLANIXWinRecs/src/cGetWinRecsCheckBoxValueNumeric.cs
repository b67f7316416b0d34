namespace LORLANIX.WinRecs
{
    internal static class cGetWinRecsCheckBoxValueNumeric
    {
        /// <summary>
        /// Gives the check box state as the text "1" or "0", ready to put into SQL.
        /// </summary>
        public static string Execute(System.Windows.Forms.CheckBox objCheckBox)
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
