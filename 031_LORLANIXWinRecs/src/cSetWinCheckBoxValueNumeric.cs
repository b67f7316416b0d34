using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    internal static class cSetWinCheckBoxValueNumeric
    {
        /// <summary>
        /// Check Box returns a "True" or "False" only, so this routine sets
        /// the Y value in the database to a True value (Checked);  a False
        /// value is any value except "Y"
        /// </summary>
        /// <param name="checkBox"></param>
        /// <param name="value"></param>
        public static void Execute(Xceed.Editors.WinCheckBox checkBox, string value)
        {
            // This behaves the same as cSetWinCheckBoxValue and relies on ParseBoolean to accept
            // numeric input.
            if (cCommonMethods.ParseBoolean(value))
            {
                checkBox.Checked = true;
                
            }
            else
            {
                checkBox.Checked = false;
            }
        }
    }
}
