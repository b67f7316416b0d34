/*
 * When the profile's PasswordSpecialCharacter element is on, a password passes only if InStr finds
 * at least one of the listed punctuation characters in it. When the element is off, every password
 * passes. Each symbol gets its own substring search, and the results are joined with ||.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    public static class cCheckPasswordSpecialChar
    {
        public static bool Execute(IProfile profile, String password)
        {
            // The || chain stops at the first true term, so the profile flag is read first and the
            // symbol searches run only while the rule is on. Here @"""" is a single double-quote
            // character and @"\" is a single backslash. To allow another symbol, add one more
            // InStr(password, ...) >= 0 term.
            if (!cCommonMethods.ParseBoolean(profile.GetProfileElement(eProfileElement.PasswordSpecialCharacter)) ||
                (cCommonMethods.InStr(password, @"`") >= 0) || (cCommonMethods.InStr(password, "") >= 0) ||
                (cCommonMethods.InStr(password, @"~") >= 0) || (cCommonMethods.InStr(password, @"!") >= 0) ||
                (cCommonMethods.InStr(password, @"@") >= 0) || (cCommonMethods.InStr(password, @"#") >= 0) ||
                (cCommonMethods.InStr(password, @"$") >= 0) || (cCommonMethods.InStr(password, @"%") >= 0) ||
                (cCommonMethods.InStr(password, @"^") >= 0) || (cCommonMethods.InStr(password, @"&") >= 0) ||
                (cCommonMethods.InStr(password, @"*") >= 0) || (cCommonMethods.InStr(password, @"(") >= 0) ||
                (cCommonMethods.InStr(password, @")") >= 0) || (cCommonMethods.InStr(password, @"_") >= 0) ||
                (cCommonMethods.InStr(password, @"+") >= 0) || (cCommonMethods.InStr(password, @"-") >= 0) ||
                (cCommonMethods.InStr(password, @"=") >= 0) || (cCommonMethods.InStr(password, @"{") >= 0) ||
                (cCommonMethods.InStr(password, @"}") >= 0) || (cCommonMethods.InStr(password, @"|") >= 0) ||
                (cCommonMethods.InStr(password, @"\") >= 0) || (cCommonMethods.InStr(password, @":") >= 0) ||
                (cCommonMethods.InStr(password, @"""") >= 0) || (cCommonMethods.InStr(password, @";") >= 0) ||
                (cCommonMethods.InStr(password, @"'") >= 0) || (cCommonMethods.InStr(password, @"<") >= 0) ||
                (cCommonMethods.InStr(password, @">") >= 0) || (cCommonMethods.InStr(password, @"?") >= 0) ||
                (cCommonMethods.InStr(password, @",") >= 0) || (cCommonMethods.InStr(password, @".") >= 0) ||
                (cCommonMethods.InStr(password, @"/") >= 0))

            {
                return true;
            }

            return false;
        }
    }
}
