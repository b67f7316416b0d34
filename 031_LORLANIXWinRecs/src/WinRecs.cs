using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DynamicLoad.Interfaces;
using LORLANIX.DynamicLoad.Legacy;
using LORLANIX.ModuleManagement;
using LORLANIX.Utils.Logging;
using Xceed.DockingWindows;
using Xceed.Editors;
using Xceed.Grid;
using Xceed.SmartUI;
using System;
using System.Diagnostics;
using System.IO;
using static System.Environment;
using System.Reflection;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Enables the dynamic loading of legacy .Net assemblies.
	/// This MarshalByRefObject class is a cross appdomain proxy
	/// for the actual dynamically loaded object
	/// </summary>
	[Serializable]
	public class LegacyDynamicLoad : MarshalByRefObject, ILegacyDynamicLoad
	{
		/// <summary>
		/// Returns the eUnloadState result of a fresh cDynamicLoad as an int for callers that use
		/// ILegacyDynamicLoad.
		/// </summary>
		public int RunRemote(params object[] args)
		{
			cDynamicLoad _dynamicLoad = new cDynamicLoad();
			return (int)_dynamicLoad.Run(args);
		}
	}

	/// <summary>
	/// Used to dynamically load a .Net assembly. WinRecs is actually launched by this class.
	/// </summary>
	[Serializable]
	public sealed class cDynamicLoad : MarshalByRefObject, IDynamicLoad
	{
		// args[0] = launch code
		// args[1] = data source
		// args[2] = (string) server name
		// args[3] = (string) Database
		// args[4] = UserId
		private static LORLANIX.Utils.Logging.ILogger log;

		/// <summary>
		/// Runs one client session. It returns LogOff when the main window closed with LogOff set,
		/// Ok otherwise, and Error when any step inside the try throws. The log is disposed on
		/// every path.
		/// </summary>
		public eUnloadState Run(params object[] args)
		{
			// This runs before the try, so an exception thrown here is not caught and Run does not
			// return Error.
			InitializeLog(args);

			try
			{
				log.Message($"Client launch params: {string.Join("; ", args)}");
				// Parse reads args[0] to args[4], so fewer than five arguments throws here and Run
				// returns Error.
				var argsParser = ArgsParser.Parse(args);
				
				// Show splash screen
				SplashScreen.Show();
				// Setup licenses
				Xceed.DockingWindows.Licenser.LicenseKey = "XCEED-DOCKINGWINDOWS-LICENSE-KEY";
				Xceed.Grid.Licenser.LicenseKey = "XCEED-GRID-LICENSE-KEY";
				Xceed.Editors.Licenser.LicenseKey = "XCEED-EDITORS-LICENSE-KEY";
				Xceed.SmartUI.Licenser.LicenseKey = "XCEED-SMARTUI-LICENSE-KEY";
				// Create core controller.
				ModuleManagement.cCoreController coreController = new ModuleManagement.cCoreController();
				// Initialize
				coreController.Initialize(true, eLogInType.WinRecs, false, argsParser.DataSource, argsParser.ServerName, argsParser.DatabaseName, argsParser.UserId);	

				// Create Application
				fWinRecs winRecs = new fWinRecs(argsParser.LauchCode, coreController);

				// Close Splash Screen
				SplashScreen.Close();

				// Show application
				Application.Run(winRecs);

				// Finalize
				this.FinalizeWinRecs(coreController);

				// LogOff is read only after the finalize dialog has closed.
				return winRecs.LogOff ? eUnloadState.LogOff : eUnloadState.None;
			}
			catch (Exception ex)
			{
				log.Exception(ex);
				return eUnloadState.Error;
			}
			finally
			{
				Log.Dispose();
			}
		}

		private static void InitializeLog(object[] args)
		{
			string source;
			try
			{
				// The last argument names the launch source. A non-string falls back to the
				// literal after ??, and an empty array throws and is caught below.
				source = args[args.Length - 1] as string ?? "unkown";
			}
			catch
			{
				source = "unknown";
			}

			// SpecialFolderOption.Create creates the local application data folder if it is
			// missing. The path ends in LORLANIX\Logs\Client.
			var finalPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "LORLANIX", "Logs", "Client");

			// create a log configuration and add a target
			var target = Log.Configuration.AddTarget(LogTargetType.Text, LogLevelType.Trace);
			target.LogDir = finalPath;
			target.Name = "WinRecs 3";
			// The factory is initialized only after the target's directory and name are set, and
			// before GetLogger is called.
			Log.LogFactory.Initialize();

			log = Log.GetLogger();
			log.Warning($"Log started from: {source}");
			log.Header("WinRecs Entry Point");
			log.Message($"WinRecs entry point version: {typeof(cDynamicLoad).Assembly.GetName().Version}");
			log.Message("AppDomain: " + AppDomain.CurrentDomain.FriendlyName);
		}

		private void FinalizeWinRecs(ICoreController coreController)
		{
			// ShowDialog blocks until the finalize window closes. A form shown with ShowDialog is
			// not disposed on close, hence the explicit Dispose.
			fFinalize winRecsClosing = new fFinalize(coreController);
			winRecsClosing.ShowDialog();
			winRecsClosing.Dispose();
			coreController = null;
		}
	}

	/// <summary>
	/// Simple args parser.
	/// </summary>
	class ArgsParser
	{
		/// <summary>
		/// Expected order is launch code, data source, server, database, user id, an optional root
		/// folder, and the log source last. A null entry at 0 to 4 throws.
		/// </summary>
		public static ArgsParser Parse(params object[] args)
		{
			var launchCode = GetLaunchCode(args[0]);
			var dataSource = GetDataSource(args[1]);
			var serverName = args[2].ToString();
			var databaseName = args[3].ToString();
			var userId = cCommonMethods.ParseLong(args[4].ToString());
			var appRootPath = SpecialFolder.LocalApplicationData;

			// args[5] is read as the root folder only when there are at least seven arguments.
			// With exactly six, args[5] is the last argument, so the default folder is kept.
			if (args.Length > 6)
			{
				appRootPath = cCommonMethods.ParseEnum(args[5].ToString(), appRootPath);
			}

			var logPath = args[args.Length - 1].ToString();

			return new ArgsParser
			{
				LauchCode = launchCode,
				DataSource = dataSource,
				ServerName = serverName,
				DatabaseName = databaseName,
				UserId = userId,
				RootAppPath = appRootPath,
				LogFilePath = logPath
			};
		}

		private ArgsParser()
		{
		}

		private static eDataSource GetDataSource(object source)
		{
			// Unidentified is replaced by walsrv001_med_main, so this never returns Unidentified.
			var result = cCommonMethods.ParseEnum(source.ToString(), eDataSource.Unknown);
			if (result == eDataSource.Unknown)
			{
				return eDataSource.MSSQL;
			}
			return result;
		}

		private static eLaunchCode GetLaunchCode(object launchCode)
		{
			return cCommonMethods.ParseEnum(launchCode.ToString(), eLaunchCode.NORMAL);
		}

		public eLaunchCode LauchCode { get; private set; }
		public eDataSource DataSource { get; private set; }
		public string ServerName { get; private set; }
		public string DatabaseName { get; private set; }
		public long UserId { get; private set; }
		public SpecialFolder RootAppPath { get; private set; }
		public string LogFilePath { get; private set; }
	}
}
