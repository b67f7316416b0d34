/*
 * When the profile's PasswordSameLastName element is on, rejects a password that contains the last
 * name or is contained in it. Both strings are upper-cased first, so case is ignored.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    public static class cCheckPasswordLastName
    {
        public static bool Execute(IProfile profile, String password, String lastName)
        {
            password = password.ToUpper();
            lastName = lastName.ToUpper();

            // An empty last name skips the check. Otherwise the password fails if either string
            // contains the other, for example last name "Lee" with password "LEEway".
            if (!cCommonMethods.ParseBoolean(profile.GetProfileElement(eProfileElement.PasswordSameLastName)) ||
                lastName.Length == 0 ||
                (cCommonMethods.InStr(password, lastName) < 0 && cCommonMethods.InStr(lastName, password) < 0))
            {
                return true;
            }

            return false;
        }
    }
}
