/*
 * Upper-cases the new and old passwords and then returns true for any input, so this check never
 * rejects a password.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    public static class cCheckPasswordPrevious
    {
        public static bool Execute(IProfile profile, string newPassword, string oldPassword)
        {
            newPassword = newPassword.ToUpper();
            oldPassword = oldPassword.ToUpper();

            return true;
        }
    }
}
