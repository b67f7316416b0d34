using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System.Security.Cryptography;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs.EditEngineControls
{
    /// <summary>
    /// Contains the methods used to retrieve user settings
    /// </summary>
    internal static class cCheckUserSizeSetting
    {
        #region Methods (1)
        /// <summary>
        /// Converts a user string setting to an int or if not found retrieves the passed integer value
        /// </summary>
        public static int Execute(string setting, int defaultValue)
        {
            int output = cCommonMethods.ParseInteger(setting);

            // Zero and negative values are treated like a missing setting, so a stored size of 0
            // or -5 gives back the default while 800 is kept as it is.
            if (output <= 0)
            {
                output = defaultValue;
            }

            return output;
        }

        #endregion Methods

    }
}
