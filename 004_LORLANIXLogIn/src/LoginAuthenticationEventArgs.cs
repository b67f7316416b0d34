/*
 * Carries what the user entered on the login form to the Authenticate handler and brings the
 * result back. Only Authenticated and SkipLoginScreen can be set, so the handler reports success
 * and may change the skip choice.
 */
using System;

namespace LORLANIX.LogIn
{
	internal class LoginAuthenticationEventArgs : EventArgs
	{
		public LoginAuthenticationEventArgs(bool domainLogin, bool skipLoginScreen, string userName, string password, string serverName, string database, bool changePassword)
		{
			DomainLogin = domainLogin;
			SkipLoginScreen = skipLoginScreen;
			UserName = userName;
			Password = password;
			ServerName = serverName;
			Database = database;
			ChangePassword = changePassword;
		}
		public bool Authenticated { get; set; }
		public bool DomainLogin { get; }
		/// <summary>
		/// Settable so the handler can write back the value the authenticator decided.
		/// </summary>
		public bool SkipLoginScreen { get; set; }
		public string UserName { get; }
		public string Password { get; }
		public string ServerName { get; }
		public string Database { get; }
		public bool ChangePassword { get; }
	}
}
