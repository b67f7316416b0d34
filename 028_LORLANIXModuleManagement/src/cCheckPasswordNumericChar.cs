/*
 * When the profile's PasswordNumericCharacter element is on, requires at least one character that
 * IsNumber accepts. When the element is off, every password passes.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    public static class cCheckPasswordNumericChar
    {
        public static bool Execute(IProfile profile, String password)
        {
            if (!cCommonMethods.ParseBoolean(profile.GetProfileElement(eProfileElement.PasswordNumericCharacter)))
            {
                return true;
            }

            // Returns at the first numeric character, for example at index 3 in "abc4". An empty
            // password fails.
            for (int index = 0; index < password.Length; index++)
            {
                if (cCommonMethods.IsNumber(cCommonMethods.SubString(password, index, 1)))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
