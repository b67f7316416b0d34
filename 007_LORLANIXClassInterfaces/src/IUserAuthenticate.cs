/*
 * Read-only password data: the password, attempts, change interval and expiry date.
 * PasswordExpiryDays returns a double.
 */
using System;

namespace LORLANIX.ClassInterfaces
{
    public interface IUserAuthenticate
    {
        //Password properties
        string Password { get; }
        int PasswordAttempt { get; }
        int PasswordChangeDays { get; }
        DateTime PasswordExpiryDate { get; }

        double PasswordExpiryDays();
    }
}
