/*
 * Authenticates a user by running a fixed sequence of checks on a LoginElements object and writing
 * the outcome into its LogInStatus and LogInMessage instead of returning it. The sequence opens
 * data access, creates the version instance, builds the user and profile, checks lockout, verifies
 * credentials, checks password expiry, resets the attempt counter and finally checks for a forced
 * password change. Each helper returns an empty string on success or a message on failure, and any
 * failure ends the sequence early.
 */
using System;
using LORLANIX.Utils.Logging;
using LORLANIX.DynamicLoad;
using LORLANIX.DynamicLoad.Interfaces;

namespace LORLANIX.LogIn {
    /// <summary>
    /// When the user has entered the username and password,
    ///   create the login object
    ///   authenticate the user.
    /// </summary>
    internal class LoginAuthenticator {
        private static readonly ILogger Log = LORLANIX.Utils.Logging.Log.GetLogger();

        public LoginAuthenticator() {
        }

        public void Authenticate(LoginElements logInElements) {
            // Assume encrypted
            // coder console program that reset the public credentials during testing.
            var userName = logInElements.UserName.ToUpper().Trim();
            // The name is upper-cased and trimmed first, so this match ignores case and
            // surrounding spaces; only this account has its password decrypted before checking.
            if (userName == "LORLANIXCODER") {
                logInElements.TryPassword = cEncryption.Decrypt(logInElements.TryPassword);
            }

            var message = InitDataAccess(logInElements);
            // database connection
            if (message.Length > 0) {
                logInElements.LogInStatus = eLogInStatus.Fail;
                logInElements.LogInMessage = message;
                Log.Error(message);
                return;
            }

            // 09/23/2023 Create the version instance.
            //  Must be after the connection is established.
            cVersion.CreateInstance();

            // The attempt counts, expiry days and first-access flag read below come from this
            // object, so they are only meaningful after this load succeeds.
            if (!logInElements.Build()) {
                Log.Error("Failed to load User and/or Profile");
                return;
            }

            message = InitCheckPasswordAttempts(logInElements);
            if (message.Length > 0) {
                Log.Error("Check Password Attempts: " + message);
                logInElements.LogInStatus = eLogInStatus.Fail;
                logInElements.LogInMessage = message;
                return;
            }

            message = cInitCheckAuthenticateUser.Execute(logInElements);
            if (message.Length > 0) {
                Log.Error("Authenticate User: " + message);
                // The stored count rises by one per failed check. For example, with 2 stored and
                // AllowPasswordAttempts of 3 it becomes 3, and the next call is locked out in
                // InitCheckPasswordAttempts.
                cSaveUserPasswordAttempt.Execute(logInElements.UserID, logInElements.PasswordAttempts + 1);
                logInElements.LogInStatus = eLogInStatus.Fail;
                logInElements.LogInMessage = message;
                return;
            }

            var days = logInElements.PasswordExpiryDays;
            if (days < 0) {
                var msg = "User account has been locked out. Password has expired.";
                Log.Error($"ExpiryDays: {days}; {msg}");
                logInElements.LogInStatus = eLogInStatus.Fail;
                logInElements.LogInMessage = msg;
                return;
            }

            // Values 0 to 14 only warn and let the login continue. For example, 5 gives "Password
            // will expire in: 5 days." A later failing step replaces this message.
            if (days >= 0 && days < 15) {
                var msg = string.Format("Password will expire in: {0} days.", days);
                Log.Warning(msg);
                logInElements.LogInMessage = msg;
            }

            // Reached only after the credentials pass and the password has not expired.
            cSaveUserPasswordAttempt.Execute(logInElements.UserID, 0);
            // Clear the attempt number on a successful login

            message = InitCheckPasswordChange(logInElements);
            if (message.Length > 0) {
                Log.Error("Check Password Change: " + message);
                // Uses the Password status rather than Fail, so the caller can tell a required
                // change from a rejected login.
                logInElements.LogInStatus = eLogInStatus.Password;
                logInElements.LogInMessage = message;
                return;
            }

            Log.Header("SUCCESS: Authentication was successful; LogInStatus: Pass");
            logInElements.LogInStatus = eLogInStatus.Pass;
        }

        /// <summary>
        /// Create the data access for the selected server and database.
        /// </summary>
        private string InitDataAccess(LoginElements logInElements) {
            try {
                cDataAccessFactory.Create(true, logInElements.DataSource, logInElements.ServerName, logInElements.Database);
                return "";
            } catch (Exception xcp) {
                Log.Exception(xcp, "Error connecting to the database.");
                // The exception text becomes the login failure message.
                return xcp.Message;
            }
        }

        /// <summary>
        /// Check the number of failed password attempts against the allowed number.
        /// </summary>
        private string InitCheckPasswordAttempts(LoginElements logIn) {
            try {
                var userId = logIn.UserID;
                var attempts = logIn.PasswordAttempts;
                var allowedAttempts = logIn.AllowPasswordAttempts;
                // User ID 1 is never locked out, and a limit of zero or less turns the check off.
                if (userId == 1 || allowedAttempts <= 0) {
                    return "";
                }

                // For example, with 3 allowed and 3 recorded the account is locked before the
                // password is even checked.
                if (attempts >= allowedAttempts) {
                    var msg = "User account has been locked out. Too many invalid log in attempts have been made.";
                    Log.Error(msg);
                    return msg;
                }

                return "";
            } catch (Exception xcp) {
                Log.Exception(xcp);
                // Any error while reading the counts is reported as a failure, which stops
                // authentication.
                return xcp.Message;
            }
        }

        /// <summary>
        /// Check whether the password must be changed on first access.
        /// </summary>
        private string InitCheckPasswordChange(LoginElements logIn) {
            if (logIn.FirstPasswordAccess) {
                var msg = "Your User account password was reset since your last login. You should change the password";
                Log.Warning(msg);
                return msg;
            }

            return "";
        }
    }
}
