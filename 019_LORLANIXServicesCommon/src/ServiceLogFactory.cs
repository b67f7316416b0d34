/*
 * Sets up and tears down the process-wide Log for a service, with subclasses choosing the
 * sub-folder and file name. InitializeLogFile reuses the global Log if it is already initialized.
 * Otherwise it adds a text target under the base folder, then LORLANIX, the service name and the
 * sub-folder, with the base folder and level taken from the 'settings-json' argument. Dispose
 * closes the global Log unless this factory's InitializeLogFile found it already initialized, so a
 * factory that reused an existing log leaves it open.
 */
namespace LORLANIX.Services.Common
{
    using System;
    using System.IO;
    using System.Linq;
    using LORLANIX.DynamicLoad.Interfaces;
    using LORLANIX.Utils.Logging;
    using Newtonsoft.Json.Linq;

    public abstract class ServiceLogFactory : IDisposable
    {
        protected IServiceParameters parameters;
        private const string LogPathKey = "log.path";
        private const string LogLevelKey = "log.level";

        private ILogger logger;
        /// <summary>
        /// Captured by InitializeLogFile and read by Dispose; it stays false until
        /// InitializeLogFile runs.
        /// </summary>
        private bool logAlreadyInitialized;

        public ServiceLogFactory(IServiceParameters parameters)
        {
            this.parameters = parameters;
        }

        protected abstract string GetLogDir();

        protected abstract string GetLogName();

        public ILogger InitializeLogFile()
        {
            this.logAlreadyInitialized = Log.IsInitialized;
            // Writes the flag to the console, which shows it even before any log file exists.
            Console.WriteLine($"logAlreadyInitialized: {this.logAlreadyInitialized}");
            if (this.logAlreadyInitialized)
            {
                this.logger = Log.GetLogger();
                // When reusing, a warning banner in the shared log shows which file and
                // environment this factory attached to.
                this.LogDebugModeWarning("InitializeLogFile");
            }
            else
            {
                this.logger = InitializeLogFile(this.parameters, this.GetLogDir(), this.GetLogName());
            }

            return this.logger;
        }

        public void Dispose()
        {
            if (this.logAlreadyInitialized)
            {
                this.LogDebugModeWarning("Dispose");
                return;
            }

            this.logger?.Message("DISPOSED: Service has exited.");
            Log.Dispose();
        }

        private void LogDebugModeWarning(string methodName)
        {
            // The environment line falls back to Startup when 'environment-name' is absent.
            this.logger?.Warning(
                "====================================================================" + Environment.NewLine +
                "DEBUG MODE:  Using existing log file instance." + Environment.NewLine +
                "FILE NAME:   " + this.logger.FindFileName() + Environment.NewLine +
                "METHOD NAME: ServiceLogFactory." + methodName + Environment.NewLine +
                "ENVIRONMENT: " + (this.parameters.Args["environment-name"] ?? "Startup") + Environment.NewLine +
                "====================================================================" 
                );
        }

        protected static ILogger InitializeLogFile(IServiceParameters parameters, string subFolder, string name)
        {
            var serviceName = parameters.ServiceName;
            var logParentFolder = GetServiceLogFolder(parameters);
            // For example a base of C:\Logs, service Svc and sub-folder Env gives
            // C:\Logs\LORLANIX\Svc\Env.
            var logFolder = Path.Combine(logParentFolder, subFolder);

            // Checked again so that the static overload also works when called directly; if the
            // log is already set up, only the header lines below are added.
            if (!Log.IsInitialized)
            {
                LogLevelType logLevel = GetLogLevel(parameters);
                ILogTarget? handle = Log.Configuration.AddTarget(LogTargetType.Text, logLevel);

                handle.LogDir = logFolder;
                handle.Name = name;

                Log.LogFactory.Initialize();
            }

            ILogger? log = Log.GetLogger();
            log.Header($"{serviceName} Service Log");
            log.Warning("Log started from: " + (parameters.Args["LogFileName"] ?? "UNKOWN"));
            // Reports the version of the assembly that contains ServiceLogFactory.
            log.Message($"Version of installed {serviceName}: {typeof(ServiceLogFactory).Assembly.GetName().Version}");
            log.Message("AppDomain: " + AppDomain.CurrentDomain.FriendlyName);

            // The trace line is written only when at least one target runs at Trace level.
            if (Log.Configuration.Targets.Any(t => t.LogLevel == LogLevelType.Trace))
            {
                log.Trace("Trace is enabled for this log.");
            }

            return log;
        }

        public static string GetServiceLogFolder(IServiceParameters parameters)
        {
            var logParentFolder = GetBaseLogFolder(parameters);
            var serviceName = parameters.ServiceName;
            return Path.Combine(logParentFolder, "LORLANIX", serviceName);
        }

        private static LogLevelType GetLogLevel(IServiceParameters parameters)
        {
            // Level names match the enum case-insensitively, so 'TRACE' and 'trace' both give
            // Trace. A missing 'log.level' uses details, and an unrecognized name falls back to
            // Details.
            var levelName = GetJsonSettingProperty(parameters, LogLevelKey) ?? "details";
            if (!Enum.TryParse<LogLevelType>(levelName, ignoreCase: true, out var result))
            {
                result = LogLevelType.Details;
            }

            return result;
        }

        private static string GetBaseLogFolder(IServiceParameters parameters)
        {
            var baseLogFolder = GetJsonSettingProperty(parameters, LogPathKey);
            // A configured path that is blank or does not exist is ignored, and the shared Common
            // Documents folder is used instead.
            if (string.IsNullOrWhiteSpace(baseLogFolder) || !Directory.Exists(baseLogFolder))
            {
                baseLogFolder = CommonDocumentsFolder();
            }

            return baseLogFolder;
        }

        private static string GetJsonSettingProperty(IServiceParameters parameters, string key)
        {
            var jsonText = parameters.Args["settings-json"];
            // The settings text is parsed on every call and must be a JSON object. The key is a
            // top-level property name looked up literally, so 'log.path' is one property with a
            // dot in its name, not a nested path.
            var jobj = JObject.Parse(jsonText);
            return jobj[key]?.ToString();
        }

        private static string CommonDocumentsFolder()
        {
            // SpecialFolderOption.Create creates the folder when it is missing.
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments, Environment.SpecialFolderOption.Create);
        }
    }
}
