/*
 * Applies the profile's PasswordMinimumSize element as the shortest allowed password length.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    public static class cCheckPasswordMinimum
    {
        public static bool Execute(IProfile profile, String password)
        {
            int passwordMinimum = cCommonMethods.ParseInteger(profile.GetProfileElement(eProfileElement.PasswordMinimumSize));

            // A minimum of zero or less turns the rule off. With a minimum of 8, a 7-character
            // password fails and an 8-character one passes.
            if (passwordMinimum > 0)
            {
                if (password.Length < passwordMinimum)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
