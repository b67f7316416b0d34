/*
 * Parses a size setting to an integer and falls back to the default value. Execute replaces zero
 * or negative results, while ExecuteNegative replaces only zero, so a parsed -5 stays -5 there but
 * becomes the default in Execute.
 */
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    internal static class cCheckUserSizeSetting
    {
        public static int Execute(string setting, int defaultValue)
        {
            int iValue = cCommonMethods.ParseInteger(setting);
            if (iValue <= 0) iValue = defaultValue;
            return iValue;
        }

        public static int ExecuteNegative(string setting, int defaultValue)
        {
            int iValue = cCommonMethods.ParseInteger(setting);
            if (iValue == 0) iValue = defaultValue;
            return iValue;
        }
    }
}
