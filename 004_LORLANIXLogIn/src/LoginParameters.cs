/*
 * Carries login input as settable properties: cancel and password-change flags, user name,
 * password, server and database.
 */
namespace LORLANIX.LogIn
{
    internal class LoginParameters
    {
        public bool Cancel { get; set; }
        public bool ChangePassword { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public string ServerName { get; set; }

        public string Database { get; set; }
    }
}
