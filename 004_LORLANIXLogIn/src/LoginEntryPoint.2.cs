/*
 * Hosts the login dialog and, after a successful login, hands control to the main application. Run
 * sets up file logging from the last argument, takes the root folder from the second-to-last
 * argument and loops. Each pass shows LoginForm, whose Authenticate event is handled here to build
 * and check LoginElements, offer a password change and create an ApplicationLauncher. When the
 * dialog closes with OK, the launcher runs with the session values, and the login is shown again
 * only if it returns Restart. The LoginElements and ApplicationLauncher properties carry state
 * from the event handler to StartWinRecs.
 */
using System;
using System.Windows.Forms;
using LORLANIX.Utils.Logging;
using LORLANIX.DynamicLoad;
using LORLANIX.DynamicLoad.Interfaces;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting.Channels;

namespace LORLANIX.LogIn
{
    /// <summary>
    /// Deriving from MarshalByRefObject lets a host in another AppDomain call Run through a proxy.
    /// </summary>
    [Serializable]
    public sealed class LoginEntryPoint : MarshalByRefObject, IDynamicLoad
    {
        static private ILogger log;

        /// <summary>
        /// Chosen in Run, then passed both to the launcher factory and in the launch parameters.
        /// </summary>
        private Environment.SpecialFolder rootAppFolder;

        private LoginElements LoginElements { get; set; }
        private ApplicationLauncher ApplicationLauncher { get; set; }

        /// <summary> Constructor </summary>
        public LoginEntryPoint() {
            // Windows Application
            Application.EnableVisualStyles();
            // WinForms requires this call before the first window is created, so it sits in the
            // constructor ahead of any form.
            Application.SetCompatibleTextRenderingDefault(false);
        }

        /// <summary>
        /// Run the login thread.
        /// </summary>
        public eUnloadState Run(params object[] args) {
            InitializeLog(args);
            try {
                log.Message("Login launch params: " + string.Join("; ", args));

                rootAppFolder = Environment.SpecialFolder.LocalApplicationData;
                // With more than two arguments, the second-to-last one is taken as a
                // SpecialFolder; otherwise LocalApplicationData is used. An argument of another
                // type throws on the cast and ends in the catch below.
                if (args.Length > 2) {
                    object x = args[args.Length - 2];
                    rootAppFolder = (Environment.SpecialFolder)x;
                }

                RunProgram();
                return eUnloadState.None;
            }
            catch (Exception ex) {
                // Any exception, including one from the login loop, is only logged, and Run still
                // returns None; the finally block then disposes the logging system.
                log.Exception(ex);
                return eUnloadState.None;
            }
            finally {
                Log.Dispose();
            }
        }

        /// <summary>
        /// Shows the login again for as long as each run of the application ends with Restart.
        /// </summary>
        public void RunProgram() {
            while (PerformLogin());
        }

        /// <summary>
        /// LogInPrompt returns false on every path, so the inner loop runs once, and its unload
        /// state decides whether RunProgram repeats.
        /// </summary>
        private bool PerformLogin() {
            eUnloadState unloadState;
            while (LogInPrompt(out unloadState)) ;
            return unloadState == eUnloadState.Restart;
        }

        private bool LogInPrompt(out eUnloadState unloadState) {
            using (LoginForm form = new LoginForm()) {
                log.Message("Displaying " + form.Text + " window.");

                form.Authenticate += LoginForm_Authenticate;
                form.CancelLogin += LoginForm_CancelLogin;

                // Any dialog result other than OK is treated as a cancel.
                if (form.ShowDialog() != DialogResult.OK) {
                    unloadState = eUnloadState.Cancel;
                    return false; //restart = false
                }
                else {
                    log.Header("SUCCESS: Successfull login. Starting WinRecs.");
                    unloadState = StartWinRecs();
                    return false; //restart = false
                }
            }
        }

        private void LoginForm_Authenticate(object sender, LoginAuthenticationEventArgs e) {
            // Starts false so that every early return reports failure to the form.
            e.Authenticated = false;
            LogLogInResult(e);
            LoginForm logInForm = sender as LoginForm;

            // TryPassword receives the encrypted password, not the typed text.
            LoginElements = new LoginElements{
                DataSource = eDataSource.Version2020,
                ServerName = e.ServerName, Database = e.Database, UserName = e.UserName, TryPassword = cEncryption.Encrypt(e.Password)
            };
            LoginAuthenticator authenitcator = new LoginAuthenticator();
            authenitcator.Authenticate(LoginElements);

            if (LoginElements.LogInStatus == eLogInStatus.Fail)
            {
                log.Error("ERROR: Unsuccessfull login. Trying again...");
                MessageBox.Show(LoginElements.LogInMessage, "Log In Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Authenticated = false;
                return;
            }

            // The change-password dialog opens when the check asks for it or the user ticked
            // change password; the status message is shown first only in the first case.
            if (LoginElements.LogInStatus == eLogInStatus.Password || e.ChangePassword)
            {
                if (LoginElements.LogInMessage.Length > 0 && !e.ChangePassword)
                    MessageBox.Show(LoginElements.LogInMessage, "Password", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                using (ChangePasswordForm form = new ChangePasswordForm(LoginElements))
                {
                    form.Owner = logInForm;
                    form.StartPosition = FormStartPosition.CenterParent;
                    form.ShowDialog();
                }
            }

            if (LoginElements.LogInMessage.Length > 0)
                MessageBox.Show(LoginElements.LogInMessage, "Log In Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            // The launcher is built here, inside the handler, so StartWinRecs can run it once the
            // dialog returns OK.
            SplashScreen.Show();
            ApplicationLauncher = CreateApplicationLauncher();
            SplashScreen.Close();

            e.Authenticated = true;
        }

        private void LoginForm_CancelLogin(object sender, LoginCancelEventArgs e) {
            log.Warning("User clicked 'Cancel'");
        }

        private void LogLogInResult(LoginAuthenticationEventArgs logInResult) {
            log.Message($"Log in result:\r\n" +
                $"\tServerName: {logInResult.ServerName}\r\n" + 
                $"\tDatabase: {logInResult.Database}\r\n" + 
                $"\tUserName: {logInResult.UserName}\r\n" + 
                $"\tPassword: ************\r\n" +
                $"\t{nameof(logInResult.ChangePassword)}: {logInResult.ChangePassword}\r\n");
        }
        
        private eUnloadState StartWinRecs() {
            var dataSource = LoginElements.DataSource;
            var server = LoginElements.ServerName;
            var database = LoginElements.Database;
            var userId = LoginElements.UserID;
            string sourceLogFileName = log.FindFileName() ?? string.Empty;
            var launchParameters = new object[] { eLaunchCode.Normal, dataSource, server, database, userId, rootAppFolder, sourceLogFileName };
            // With no launcher the result is Exit, so the login loop does not restart.
            return ApplicationLauncher?.Run(launchParameters) ?? eUnloadState.Exit;
        }
        
        private ApplicationLauncher CreateApplicationLauncher() {
            var factory = new ApplicationLauncherFactory();
            return factory.Create(rootAppFolder);
        }

        /// <summary>
        /// Runs before the try in Run, so a failure here, including one from an empty args array,
        /// reaches the caller. The log folder under LocalApplicationData is created if it is
        /// missing.
        /// </summary>
        private static void InitializeLog(object[] args) {
            // At this point we don't know who called us
            string whoCalledUs = args[args.Length - 1] as string ?? "unkown";

            var dirPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "LORLANIX", "Logs", "Login");
            var configuration = Log.Configuration.AddTarget(LogTargetType.File, LogLevelType.All);
            configuration.LogDir = dirPath;
            configuration.Name = "WinRecs 3 Login";
            Log.LogFactory.Initialize();

            log = Log.GetLogger();

            log.Header("Login Entry Point");
            log.Warning($"Log started from: {whoCalledUs}");
            log.Message($"Login entry point version: {typeof(LoginEntryPoint).Assembly.GetName().Version}");
            log.Message("AppDomain: " + AppDomain.CurrentDomain.FriendlyName);
        }
    }
}
