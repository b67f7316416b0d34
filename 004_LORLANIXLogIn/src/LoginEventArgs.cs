/*
 * Event data for the login form: the authentication event carries the typed user name, password,
 * server, database and change-password flag, plus a settable Authenticated result, while the
 * cancel event carries only a Cancel flag.
 */
using System;

namespace LORLANIX.LogIn
{
    internal class LoginAuthenticationEventArgs : EventArgs
    {
        public LoginAuthenticationEventArgs(string userName, string password, string serverName, string database, bool changePassword)
        {
            UserName = userName;
            Password = password;
            ServerName = serverName;
            Database = database;
            ChangePassword = changePassword;
        }

        public bool Authenticated { get; set; }

        public string UserName { get; }

        public string Password { get; }

        public string ServerName { get; }

        public string Database { get; }

        public bool ChangePassword { get; }
    }

    internal class LoginCancelEventArgs : EventArgs
    {
        public LoginCancelEventArgs()
        {
        }

        public bool Cancel { get; set; }
    }
}
