/*
 * Sets up text logging, then runs a loop that alternates between login and dynamic loading. Each
 * pass hands the command-line arguments plus extra values to the login entry point. That call
 * returns an unload state and a value that is passed to cDynamicLoad.Run. The loop repeats only
 * while the resulting state is LogOff, and any other state ends it. Logging is disposed once,
 * after the loop exits.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LORLANIX.DynamicLoad.Interfaces;
using LORLANIX.LogIn;
using LORLANIX.Utils.Logging;
using LORLANIX.WinRecs;

internal class Program
{
    private static string LogFolder = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData, System.Environment.SpecialFolderOption.Create), "LORLANIX", "Logs", "Monolith");

    [STAThread]
    private static void Main()
    {
        ILogTarget target = LORLANIX.Utils.Logging.Log.Configuration.AddTarget(LogTargetType.Text, LogLevelType.Details);
        target.Name = "WinRecs 3 Monolith";
        target.LogDir = LogFolder;

        LORLANIX.Utils.Logging.Log.LogFactory.Initialize();
        var logger = LORLANIX.Utils.Logging.Log.GetLogger();

        // Added after the process arguments: a marker string, the special-folder enum value, and
        // the log file name, or an empty string when none is found.
        List<object> ls = new List<object>(System.Environment.GetCommandLineArgs()) { "MONOLITH", System.Environment.SpecialFolder.LocalApplicationData, logger.FindFileName() ?? "" };

        string ver = $"WinRecs 3 bootstrap version: {typeof(Program).Assembly.GetName().Version}";
        logger.Message(ver);
        logger.Message("Starting WinRecs Client. Ending Log.");

        var lep = new LoginEntryPoint();

        eUnloadState state = eUnloadState.LogOff;
        while ( state == eUnloadState.LogOff)
        {
            var (unLoadState, ctor) = lep.RunThroughMonolith(ls.ToArray());
            // On ShutDown the loader is skipped and the loop ends at once.
            if (unLoadState != eUnloadState.ShutDown)
            {
                state = new cDynamicLoad().Run(ctor);
            }
            else
            {
                state = eUnloadState.ShutDown;
            }
        }

        LORLANIX.Utils.Logging.Log.Dispose();
    }
}
