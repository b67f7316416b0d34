/*
 * When the profile's PasswordSameUserName element is on, rejects a password that contains the user
 * name or is contained in it. Both strings are upper-cased first, so case is ignored.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    public static class cCheckPasswordUserName
    {
        public static bool Execute(IProfile profile, String password, String userName)
        {
            password = password.ToUpper();
            userName = userName.ToUpper();

            // For example, user "admin" with password "Admin99" upper-cases to "ADMIN99", which
            // contains "ADMIN", so it fails.
            if (!cCommonMethods.ParseBoolean(profile.GetProfileElement(eProfileElement.PasswordSameUserName)) ||
                 (cCommonMethods.InStr(password, userName) < 0 && cCommonMethods.InStr(userName, password) < 0))
            {
                return true;
            }

            return false;
        }
    }
}
