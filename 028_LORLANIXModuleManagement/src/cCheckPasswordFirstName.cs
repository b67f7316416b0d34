/*
 * When the profile's PasswordSameFirstName element is on, rejects a password that contains the
 * first name or is contained in it. Both strings are upper-cased first, so case is ignored.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    public static class cCheckPasswordFirstName
    {
        public static bool Execute(IProfile profile, String password, String firstName)
        {
            password = password.ToUpper();
            firstName = firstName.ToUpper();

            // The password passes if the rule is off, the first name is empty, or neither string
            // contains the other. For example, first name "John" and password "john123" fail,
            // because InStr finds "JOHN" inside "JOHN123".
            if (!cCommonMethods.ParseBoolean(profile.GetProfileElement(eProfileElement.PasswordSameFirstName)) ||
                firstName.Length == 0 ||
                (cCommonMethods.InStr(password, firstName) < 0 && cCommonMethods.InStr(firstName, password) < 0))
            {
                return true;
            }

            return false;
        }
    }
}
