/*
 * When the profile's PasswordStartAlpha element is on, a password passes only if Left(password,
 * 1), its first character, is alphabetic. When the element is off, every password passes.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    public static class cCheckPasswordStartAlpha
    {
        public static bool Execute(IProfile profile, String password)
        {
            if (!cCommonMethods.ParseBoolean(profile.GetProfileElement(eProfileElement.PasswordStartAlpha)) ||
                 cCommonMethods.IsAlpha(cCommonMethods.Left(password, 1)))
            {
                return true;
            }

            return false;
        }
    }
}
