/*
 * Hosts one service process: it builds parameters from a factory, opens a startup log, adds the
 * log file name to the parameters and logs them. It then runs an UpdatableService either in this
 * process or under the service control manager. The logger is created first because each later
 * step writes to it.
 */
using System;
using LORLANIX.DynamicLoad;
using LORLANIX.DynamicLoad.Interfaces;
using LORLANIX.Utils.Logging;
using System.ServiceProcess;

namespace LORLANIX.Services.Common
{
    public sealed class ServiceRunner
    {
        private readonly IServiceParameters parameters;

        private ILogger logger;

        private ServiceLogFactory factory;

        /// <summary>
        /// The |= only ever turns command-line mode on, so a flag already set elsewhere is kept.
        /// </summary>
        public static void Run(ServiceParametersFactory factory)
        {
            // "/console" on the command line selects the console path (TestStartupAndStop).
            DebugMode.IsCommandLineMode |= Environment.GetCommandLineArgs().Contains("/console", StringComparer.OrdinalIgnoreCase);
            var runner = new ServiceRunner(factory.Create());
            runner.Run();
        }

        private ServiceRunner(IServiceParameters parameters)
        {
            this.parameters = parameters;
        }

        private void Run()
        {
            InitializeLogFile();

            AddLogFileNameToParameters();

            LogParameters();

            RunService();
        }

        private void RunService()
        {
            logger.Message("Start run service.");
            try
            {
                logger.Message("Creating service...");

                // Disposing the service at the end of this block raises Disposed, which releases
                // the log factory, and the unloaded messages are written before that happens.
                using (var service = new UpdatableService(parameters))
                {
                    service.Disposed += Service_Disposed;
                    service.AutoLog = true;

                    logger.Message("Service created: " + service.ServiceName + ".");

                    Console.WriteLine($"Environment.UserInteractive: {Environment.UserInteractive}");
                    Console.WriteLine($"DebugMode.IsEnabled: {DebugMode.IsEnabled}");

                    // Because && binds tighter than ||, this reads as (interactive and debug) or
                    // command line, so /console alone forces the in-process path even when the
                    // process is not interactive.
                    if (Environment.UserInteractive && DebugMode.IsEnabled || DebugMode.IsCommandLineMode)
                    {
                        logger.Warning("Service being run in UserInteractive mode.");

                        if (System.Diagnostics.Debugger.IsAttached)
                        {
                            System.Diagnostics.Debugger.Break();
                        }

                        logger.Message("Service is being started...");

                        // This is used instead of ServiceBase.Run, so the service control manager
                        // is not involved on this path.
                        service.TestStartupAndStop(new string[] { });

                        logger.Message("Service is unloaded.");
                    }
                    else
                    {
                        logger.Message("Service is being started...");

                        ServiceBase.Run(service);

                        logger.Message("Service is unloaded.");
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the process returns normally after a failed
                // run.
                logger.Exception(ex);
                return;
            }
        }

        private void Service_Disposed(object sender, EventArgs e)
        {
            if (factory != null)
            {
                factory.Dispose();
            }
        }

        private void InitializeLogFile()
        {
            factory = new StartupServiceLogFactory(parameters);
            logger = factory.InitializeLogFile();
        }

        private void AddLogFileNameToParameters()
        {
            // Add appends, so if LogFileName already came from configuration, the two values are
            // joined with a comma.
            parameters.Args.Add("LogFileName", logger.FindFileName());
        }

        private void LogParameters()
        {
            logger.LogParameters(parameters);
        }

        /// <summary>
        /// A missing settings-json key is fatal and is thrown through the logger, while present but
        /// blank text is only logged as an error.
        /// </summary>
        private void CheckParameters()
        {
            var settingsJson = parameters.Args["settings-json"];

            if (settingsJson == null)
            {
                throw logger.Exception(new ArgumentNullException("settings.json file is missing."));
            }

            if (string.IsNullOrWhiteSpace(settingsJson))
            {
                logger.Error("settings.json is empty.");
            }
        }
    }
}
