using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    internal static class cSetWinCheckBoxValue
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
            // ParseBoolean decides which strings count as checked. Every other value unchecks the
            // box, so a stale checked state is always cleared.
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
