/*
 * Runs the login checks in a fixed order on a LoginElements object and reports the outcome by
 * setting its LogInStatus and LogInMessage rather than by returning a value. It first creates the
 * database access, then the version instance, then loads the user and profile through Build. Any
 * failing step logs the error, sets Fail and stops. Domain logins skip the password checks. Other
 * logins check the attempt lockout, verify the password, reject an expired password, reset the
 * attempt counter, and finally return Password status instead of Fail when the password was reset.
 */
using System;

using LORLANIX.DynamicLoad;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Encryption.Legacy;
using LORLANIX.Utils.Logging;

namespace LORLANIX.LogIn
{
    internal class LoginAuthenticator
    {
        private static readonly ILogger Log = Utils.Logging.Log.GetLogger();
        public LoginAuthenticator()
        {
        }

        public void Authenticate(LoginElements logInElements)
        {
            // For this one user name, compared case-insensitively after trimming, both tried
            // passwords are decrypted with their matching schemes before any later step reads
            // them.
            if (logInElements.UserName.ToUpper().Trim() == "LORLANIXCODER")
            {
                logInElements.TryPasswordOld = cEncryptionOld.Decrypt(logInElements.TryPasswordOld);
                logInElements.TryPasswordNew = cEncryptionNew.Decrypt(logInElements.TryPasswordNew);
            }

            string error = InitDataAccess(logInElements);
            if (error.Length > 0)
            {
                logInElements.LogInStatus = eLogInStatus.Fail;
                logInElements.LogInMessage = error;
                Log.Error(error);
                return;
            }

            cVersion.CreateInstance();

            // Build loads the user and profile. On failure, the message shown names the user name
            // only for domain logins.
            bool okay = logInElements.Build();

            if (!okay)
            {
                Log.Error("Failed to load User and/or Profile");

                logInElements.LogInStatus = eLogInStatus.Fail;
                if (logInElements.DomainLogin)
                {
                    logInElements.LogInMessage = $"Failed to load User Profile. Please make sure your domain login({logInElements.UserName}) is setup and is not expired.";
                }
                else
                {
                    logInElements.LogInMessage = "Failed to load User and/or Profile";
                }
                return;
            }

            if (!logInElements.DomainLogin)
            {
                // The lockout check runs before verification, so a locked account stops here
                // without its attempt count being raised again.
                error = InitCheckPasswordAttempts(logInElements);
                if (error.Length > 0)
                {
                    Log.Error("Check Password Attempts: " + error);
                    logInElements.LogInStatus = eLogInStatus.Fail;
                    logInElements.LogInMessage = error;
                    return;
                }

                error = cInitCheckAuthenticateUser.Execute(logInElements);
                if (error.Length > 0)
                {
                    Log.Error("Authenticate User: " + error);

                    // A failed verification stores the count plus one. For example, with 2 earlier
                    // attempts and an allowance of 3 the count becomes 3, and the next login is
                    // refused by InitCheckPasswordAttempts.
                    cSaveUserPasswordAttempt.Execute(logInElements.UserID, logInElements.PasswordAttempts + 1);

                    logInElements.LogInStatus = eLogInStatus.Fail;
                    logInElements.LogInMessage = error;
                    return;
                }

                double expiryDays = logInElements.PasswordExpiryDays;

                // A negative value means the password is already past expiry. The attempt counter
                // is not reset on this path.
                if (expiryDays < 0)
                {
                    string trylogInellipsetusErro = "User account has been locked out. Password has expired.";
                    Log.Error($"ExpiryDays: {expiryDays}; {trylogInellipsetusErro}");

                    logInElements.LogInStatus = eLogInStatus.Fail;
                    logInElements.LogInMessage = trylogInellipsetusErro;
                    return;
                }

                // From 0 up to just under 15 days only a warning is set and the login goes on. For
                // example, 3.5 gives "Password will expire in: 3.5 days.", which stays on a Pass
                // unless the password-change check replaces it.
                if ((expiryDays >= 0) && (expiryDays < 15))
                {
                    string message = $"Password will expire in: {expiryDays} days.";
                    Log.Warning(message);
                    logInElements.LogInMessage = message;
                }

                // The counter is reset only after the password has been verified and found
                // unexpired.
                cSaveUserPasswordAttempt.Execute(logInElements.UserID, 0);

                error = InitCheckPasswordChange(logInElements);
                if (error.Length > 0)
                {
                    Log.Error("Check Password Change: " + error);
                    // Password status is distinct from Fail; by this point the attempt counter has
                    // already been reset.
                    logInElements.LogInStatus = eLogInStatus.Password;
                    logInElements.LogInMessage = error;
                    return;
                }
            }
            Log.Header("SUCCESS: Authentication was successful; LogInStatus: Pass");
            logInElements.LogInStatus = eLogInStatus.Pass;
        }

        #region Private methods
        /// <summary>
        /// An empty string means success; any exception is logged and its message is returned
        /// instead of being thrown.
        /// </summary>
        private string InitDataAccess(LoginElements logInElements)
        {
            try
            {
                cDataAccessFactory.Create(true, logInElements.DataSource, logInElements.ServerName, logInElements.Database);
                return "";
            }
            catch (Exception ex)
            {
                Log.Exception(ex, "Error connecting to the database.");
                return ex.Message;
            }
        }

        private string InitCheckPasswordAttempts(LoginElements logIn)
        {
            try
            {
                long userID = logIn.UserID;
                int attempts = logIn.PasswordAttempts,
                    allow = logIn.AllowPasswordAttempts;

                // User ID 1 and a zero or negative allowance are never locked out. Otherwise, for
                // example, an allowance of 3 locks the account once attempts reach 3.
                if (userID == 1 || allow <= 0)
                {
                    return "";
                }

                if (attempts >= allow)
                {
                    string message = $"User account has been locked out. Too many invalid log in attempts have been made.";
                    Log.Error(message);
                    return message;
                }
                return "";
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
                return ex.Message;
            }
        }

        private string InitCheckPasswordChange(LoginElements logIn)
        {
            // A set FirstPasswordAccess flag is treated as a password reset since the last login,
            // and its message makes Authenticate return Password status.
            if (logIn.FirstPasswordAccess)
            {
                string readon = $"Your User account password was reset since your last login. You should change the password";
                Log.Warning(readon);
                return readon;
            }
            return "";
        }
        #endregion Private methods
    }
}
