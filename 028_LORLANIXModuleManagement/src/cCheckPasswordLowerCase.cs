/*
 * When the profile's PasswordLowerCase element is on, requires at least one alphabetic character
 * that IsUpperCase does not report as upper case. When the element is off, every password passes.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    public static class cCheckPasswordLowerCase
    {
        public static bool Execute(IProfile profile, String password)
        {
            if (!cCommonMethods.ParseBoolean(profile.GetProfileElement(eProfileElement.PasswordLowerCase)))
            {
                return true;
            }

            // Digits and symbols are skipped. For example, "AB1c" passes at 'c', while "AB12" and
            // an empty password fail.
            for (int index = 0; index < password.Length; index++)
            {
                if (cCommonMethods.IsAlpha(cCommonMethods.SubString(password, index, 1)))
                {
                    if (!cCommonMethods.IsUpperCase(cCommonMethods.SubString(password, index, 1)))
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
