/*
 * Dynamically loaded entry point that runs the login. Run and RunThroughMonolith both set up the
 * text log first, read the root folder and mode from the end of the argument array, and then
 * repeat the login form until a login does not end in log-off. The form's Authenticate handler
 * checks the credentials and may show the password change form. Outside monolith mode it also
 * builds the application launcher behind a splash screen. After a successful dialog, StartWinRecs
 * opens data access and then either checks the monolith's version against the database or runs the
 * launcher with the runtime arguments.
 */
using System;
using System.Windows.Forms;
using LORLANIX.Utils.Logging;
using System.IO;
using System.Linq;
using LORLANIX.DynamicLoad;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Encryption.Legacy;
using LORLANIX.Common;
using LORLANIX.DynamicLoad.Interfaces;
using System.Diagnostics;
using System.Reflection;


namespace LORLANIX.LogIn
{
	[Serializable]
	public sealed class LoginEntryPoint : MarshalByRefObject, IDynamicLoad
	{
		public LoginEntryPoint()
		{
			// Visual Style Stuff. Needs to be called before anything.
			Application.EnableVisualStyles();
			// WinForms throws InvalidOperationException if this runs after the first window has
			// been created.
			Application.SetCompatibleTextRenderingDefault(false);
		}

		#region Properties

		/// <summary>
		/// Set only by InitializeLog, so both entry methods call that before anything logs.
		/// </summary>
		private static ILogger log;
		private string Mode { get; set; }
		private Environment.SpecialFolder rootAppFolder;

		#endregion Properties

		#region IDynamicLoad Implementation

		public eUnloadState Run(params object[] args)
		{
			InitializeLog(args);

			try
			{
				log.Message($"Login launch params: {string.Join("; ", args)}");

				rootAppFolder = Environment.SpecialFolder.LocalApplicationData;
				// Arguments are read from the end: the last is the log source name, the second to
				// last is the root folder and the third to last is the mode. For example, {"x",
				// "MONOLITH", SpecialFolder.ApplicationData, "a.log"} has length 4 and gives
				// ApplicationData and "MONOLITH"; with two or fewer arguments the folder stays
				// LocalApplicationData.
				if (args.Length > 2)
				{
					object x = args[args.Length - 2];
					// A value that is not a boxed SpecialFolder or int throws InvalidCastException
					// here, which the catch below logs.
					rootAppFolder = (Environment.SpecialFolder)x;
				}

				// With three or fewer arguments the mode is empty, which counts as non-monolith,
				// so a launcher will be created.
				Mode = args.Length > 3 ? args[args.Length - 3].ToString() : "";


				RunProgram(Mode);
			}
			catch (System.Exception e)
			{
				log.Exception(e);
			}
			finally
			{
				Log.Dispose();
			}
			// Returns None whatever the login produced.
			return eUnloadState.None;
		}

		public (eUnloadState eUnloadState, object[] launchArgs) RunThroughMonolith(params object[] args)
		{
			InitializeLog(args);
			object[] runtimeArgs;
			try
			{
				log.Message($"Login launch params: {string.Join("; ", args)}");

				rootAppFolder = Environment.SpecialFolder.LocalApplicationData;
				if (args.Length > 2)
				{
					object x = args[args.Length - 2];
					rootAppFolder = (Environment.SpecialFolder)x;
				}

				Mode = args.Length > 3 ? args[args.Length - 3].ToString() : "";
				runtimeArgs = RunProgram(Mode);
			}
			catch (IncompatibleDatabaseException monoEx)
			{
				// The second argument is the message box caption.
				MessageBox.Show(monoEx.Message, "The Monolith supports databases that share its version.");
				log.Exception(monoEx);
				return (eUnloadState.ShutDown, Array.Empty<object>());
			}
			catch (System.Exception ex)
			{
				log.Exception(ex);
				return (eUnloadState.ShutDown, Array.Empty<object>());
			}
			// A cancelled login leaves no runtime arguments: that state ends the program.
			return (runtimeArgs.Length == 0 ? eUnloadState.ShutDown : eUnloadState.None, runtimeArgs);
		}

		#endregion IDynamicLoad Implementation


		/// <summary>
		/// Run the Login and Splash Screens.
		/// </summary>
		/// <param name="mode">Launching application code. ie. LONGVIEW, DELETEEXPNUM.</param>
		/// <returns>The runtime arguments.</returns>
		public object[] RunProgram(string mode)
		{
			object[] runtimeArgs;
			while (PerformLogin(mode, out runtimeArgs));
			return runtimeArgs??Array.Empty<object>();
		}

		private bool PerformLogin(string mode, out object[] runtimeArgs)
		{
			eUnloadState unloadState;
			while (LogInPrompt(mode, out unloadState, out runtimeArgs));
			// True asks RunProgram for another login.
			return unloadState == eUnloadState.LogOff;
		}

		/// <summary>
		/// Show the Login Form.
		/// </summary>
		/// <param name="mode">Launching application code. ie. LONGVIEW, DELETEEXPNUM.</param>
		/// <param name="unloadState"></param>
		/// <returns>True if the prompt should be shown again.</returns>
		private bool LogInPrompt(string mode, out eUnloadState unloadState, out object[] runtimeArgs)
		{
			using (var loginForm = new LoginForm())
			{
				log.Message($"Displaying {loginForm.Text} window.");
				// A new form is subscribed on every pass and disposed by the using block.
				loginForm.Authenticate += LoginForm_Authenticate;
				loginForm.CancelLogin += LoginForm_CancelLogin;
				// Cancelling or closing the dialog gives ShutDown and empty arguments, which ends
				// both loops.
				if (loginForm.ShowDialog() != DialogResult.OK)
				{
					unloadState = eUnloadState.ShutDown;
					runtimeArgs = Array.Empty<object>();
					return false;
				}

				log.Header("SUCCESS: Successfull login. Starting WinRecs.");
				(var unloadVal, var startWinrecsRuntimeArgs) = this.StartWinRecs(mode);

				unloadState = unloadVal;
				runtimeArgs = startWinrecsRuntimeArgs;
				return false;
			}
		}

		/// <summary>
		/// Filled by the Authenticate handler and read later by StartWinRecs, including the UserID
		/// set during authentication.
		/// </summary>
		public LoginElements LoginElements { get; set; }
		/// <summary>
		/// Left unset in monolith mode.
		/// </summary>
		private ApplicationLauncher ApplicationLauncher { get; set; }

		private void LoginForm_Authenticate(object sender, LoginAuthenticationEventArgs e)
		{
			// Starts false so every early return leaves the form unauthenticated.
			e.Authenticated = false;
			LogLogInResult(e);
			var loginForm = sender as LoginForm;
			// The plain password is kept only in its two encrypted forms.
			LoginElements = new LoginElements
			{
				DataSource = eDataSource.MSSQL,
				ServerName = e.ServerName,
				Database = e.Database,
				UserName = e.UserName,
				DomainLogin = e.DomainLogin,
				SkipScreenLogin = e.SkipLoginScreen,
				TryPasswordOld = cEncryptionOld.Encrypt(e.Password),
				TryPasswordNew = cEncryptionNew.Encrypt(e.Password)
			};

			LoginAuthenticator authenticator = new();
			authenticator.Authenticate(LoginElements);
			// Copies back the authenticator's possibly changed skip choice.
			e.SkipLoginScreen = LoginElements.SkipScreenLogin;

			if (LoginElements.LogInStatus == eLogInStatus.Fail)
			{
				log.Error("ERROR: Unsuccessfull login. Trying again...");
				MessageBox.Show(LoginElements.LogInMessage, "Log In Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				e.Authenticated = false;
				return;
			}

			// A Password status, or the user ticking change password, opens the change form; the
			// status message is shown first only when the user did not ask.
			if (LoginElements.LogInStatus == eLogInStatus.Password || e.ChangePassword)
			{
				if (LoginElements.LogInMessage.Length > 0 && !e.ChangePassword)
				{
					MessageBox.Show(LoginElements.LogInMessage, "Password", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

				using (var form = new ChangePasswordForm(LoginElements))
				{
					form.Owner = loginForm;
					form.StartPosition = FormStartPosition.CenterParent;
					form.ShowDialog();
				}
			}

			// Any message still present after the password step is shown as a warning before
			// continuing.
			if (LoginElements.LogInMessage.Length > 0)
			{
				MessageBox.Show(LoginElements.LogInMessage, "Log In Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			SplashScreen.Show();

			// Monolith mode needs no launcher, because StartWinRecs returns before using one.
			if (Mode != "MONOLITH")
			{
				ApplicationLauncher = CreateApplicationLauncher();
			}

			SplashScreen.Close();

			e.Authenticated = true;
		}

		private void LoginForm_CancelLogin(object sender, LoginCancelEventArgs e)
		{
			// Only logs; Cancel is left unchanged.
			log.Warning($"User clicked 'Cancel'");
		}


		private void LogLogInResult(LoginAuthenticationEventArgs logInResult)
		{
			// The password is masked in the log.
			log.Message(
				$"Log in result:\r\n" +
				$"\t{nameof(logInResult.ServerName)}: {logInResult.ServerName}\r\n" +
				$"\t{nameof(logInResult.Database)}: {logInResult.Database}\r\n" +
				$"\t{nameof(logInResult.UserName)}: {logInResult.UserName}\r\n" +
				$"\tPassword: ************\r\n" +
				$"\t{nameof(logInResult.ChangePassword)}: {logInResult.ChangePassword}\r\n"
			);
		}

		/// <summary>
		/// Start the WinRecs Client or Monolith
		/// </summary>
		/// <param name="mode">The Launching application code. ie. LONGVIEW, DELETEEXPNUM, etc.</param>
		/// <returns>The unload state and the runtime arguments.</returns>
		private (eUnloadState, object[]) StartWinRecs(string mode)
		{
			eDataSource source = LoginElements.DataSource;
			string server = LoginElements.ServerName;
			string database = LoginElements.Database;
			long user = LoginElements.UserID;
			// The logger may give null, which is replaced with an empty string.
			string fileName = log.FindFileName() ?? "";

			// Must run before the version query, which uses cDataAccess.GetInstance.
			cDataAccessFactory.Create(true, source, server, database);

			// Order: launch code, data source, server, database, user ID, root folder, log file
			// name.
			object[] runtimeArgs = new object[] { eLaunchCode.NORMAL, source, server, database, user, rootAppFolder, fileName };

			if (mode == "MONOLITH")
			{
				// The version check is skipped under a debugger.
				if (!Debugger.IsAttached)
				{
					string launcherVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
					string databaseVersion = (string)cDataAccess.GetInstance().ExecuteScalar(new cCommand(eCommandType.TextAdHocQuery, "SELECT Version FROM W3_Version"));
					if (databaseVersion != launcherVersion)
						throw new IncompatibleDatabaseException($"The Version of the Monolith you are launching does not match the Version of the Database you are connecting to. " +
																$"\n\tLauncher Version: {launcherVersion} " +
																$"\n\tDatabase Version {databaseVersion}");
				}
				return (eUnloadState.None, runtimeArgs);
			}

			// Without a launcher the result is ShutDown.
			var unloadState = ApplicationLauncher?.Run(runtimeArgs)
				?? eUnloadState.ShutDown;

			return (unloadState, runtimeArgs);
		}



		private ApplicationLauncher CreateApplicationLauncher()
		{
			var factory = new ApplicationLauncherFactory();
			return factory.Create(rootAppFolder);
		}

		private static void InitializeLog(object[] args)
		{
			static string FindFileName(object[] args)
			{
				// An empty args array throws here, and callers call InitializeLog outside their
				// try blocks.
				return args[args.Length - 1] is not string logSettings ? "unkown" : logSettings;
			}

			static string FindLogFolder()
			{
				//"C:\Users\[username]\AppData\Local
				string localAppDataDir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData,
					Environment.SpecialFolderOption.Create);

				// Gives LocalApplicationData\LORLANIX\Logs\Login; the Create option makes the base
				// folder exist.
				return Path.Combine(localAppDataDir, "LORLANIX", "Logs", "Login");
			}


			var fileName = FindFileName(args);
			var logFolder = FindLogFolder();

			// The target must be configured before Initialize, and the logger is fetched only
			// after it.
			var logTarget = Log.Configuration.AddTarget(LogTargetType.Text, LogLevelType.Trace);
			logTarget.LogDir = logFolder;
			logTarget.Name = "WinRecs 3 Login";

			Log.LogFactory.Initialize();
			log = Log.GetLogger();
			log.Header("Login Entry Point");
			log.Warning($"Log started from: {fileName}");
			log.Message($"Login entry point version: {typeof(LoginEntryPoint).Assembly.GetName().Version}");
			log.Message($"AppDomain: {AppDomain.CurrentDomain.FriendlyName}");
		}
	}
}
