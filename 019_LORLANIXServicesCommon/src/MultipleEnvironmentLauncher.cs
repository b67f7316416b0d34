/*
 * Runs several service environments side by side in one process. Run reads the environment list
 * from the 'settings-json' argument, keeps the enabled ones and passes them to a synchronizer. It
 * then builds one proxy per environment through ServiceProxyFactory, using parameters specific to
 * that environment, starts them all and blocks until the cancellation token fires. Cancellation
 * stops every proxy through a callback that is registered only after all proxies have started. The
 * environments and proxies fields are filled in that order, and each later step depends on the
 * earlier one having run.
 */
namespace LORLANIX.Services.Common
{
    using System;
    using System.Text;
    using System.Linq;
    using System.Collections.Generic;
    using System.IO;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Data.SqlClient;
    using LORLANIX.DynamicLoad.Interfaces;
    using LORLANIX.Utils.Logging;

    using Newtonsoft.Json.Linq;

    public class MultipleEnvironmentLauncher
    {
        private ILogger logger;

        private IServiceParameters parameters;
        
        private CancellationTokenRegistration cancellationRegistration;

        /// <summary>
        /// Stored by Run so that StartEnvironments can register the stop callback on it.
        /// </summary>
        private CancellationToken cancellation;

        private IEnumerable<ServiceEnvironment> environments;

        /// <summary>
        /// Keyed by environment name. Assigning to an existing name replaces the earlier proxy, so
        /// two environments both named 'A' leave only the second one's proxy to be started and
        /// stopped.
        /// </summary>
        private Dictionary<string, IDynamicServiceEntryPoint> proxies;

        public MultipleEnvironmentLauncher(IServiceParameters parameters, ILogger logger)
        {
            this.logger = logger;
            this.parameters = parameters;
        }

        public async Task Run(CancellationToken cancellation)
        {
            this.cancellation = cancellation;

            this.LogHeader("Loading Environments");
            try
            {
                this.environments = await this.GetEnvironments();
            }
            catch (Exception e)
            {
                this.logger.Exception(e);
                throw;
            }

            this.LogHeader("Synchronizing Environments");
            await this.SyncEnvironments();

            this.LogHeader("Instantiating Environments");
            this.InstantiateEnvironments();

            this.LogHeader("Starting Environments");
            this.StartEnvironments();

            this.LogHeader("All environments up and running.");

            // This is a synchronous wait: the thread running Run stays blocked until the token is
            // cancelled.
            cancellation.WaitHandle.WaitOne();
        }

        private void LogHeader(string title)
        {
            var logmsg = new StringBuilder();
            logmsg.AppendLine(new string('=', 100));
            logmsg.AppendLine(title);
            logmsg.AppendLine(new string('=', 100));
            this.logger.Header(logmsg.ToString());
        }

        private void InstantiateEnvironments()
        {
            this.proxies = new Dictionary<string, IDynamicServiceEntryPoint>();

            foreach (var e in this.environments)
            {
                this.logger.Header($"Instantiating {e.Name}:");

                // Each proxy gets its own parameter set from CreateParameters, so the same entry
                // point runs against a different server, database and version in each environment.
                var factory = new ServiceProxyFactory(this.CreateParameters(e), this.logger);
                IDynamicServiceEntryPoint proxy = factory.CreateProxy();
                this.proxies[e.Name] = proxy;
            }
        }

        private void StartEnvironments()
        {
            foreach (var entry in this.proxies)
            {
                this.logger.Header($"Starting service environment '{entry.Key}'.");
                // Proxies start in dictionary order. An exception from one Start propagates out of
                // Run, so later environments are not started and the stop callback is not
                // registered.
                entry.Value.Start();
            }

            // If the token is already cancelled when Register is called, the callback runs at once
            // on this thread.
            this.cancellationRegistration = this.cancellation.Register(() => this.StopEnvironments());
        }

        private void StopEnvironments()
        {
            foreach (var entry in this.proxies)
            {
                this.logger.Header($"Stopping service environment '{entry.Key}'.");
                entry.Value.Stop();
            }

            // The registration is released once every proxy has been stopped.
            this.cancellationRegistration.Dispose();
        }

        private async Task SyncEnvironments()
        {
            var synchronizer = new ServicesSynchronizer(this.parameters, this.logger);
            await synchronizer.Synchronize(this.environments);
        }

        public async Task<IEnumerable<ServiceEnvironment>> GetEnvironments()
        {
            var environments = await this.LoadEnvironments();

            await this.LogEnvironments(environments);

            await this.ValidateEnvironments(environments);
            
            // Only enabled environments are returned, and ToArray evaluates the filter once.
            return environments.Where(e => e.IsEnabled).ToArray();
        }

        public async Task<IEnumerable<ServiceEnvironment>> LoadEnvironments()
        {
            return await Task.Run(() =>
            {
                try
                {
                    // NameValueCollection returns null for a missing key, and that null is turned
                    // into a FileNotFoundException naming settings.json.
                    string settingsJson = this.parameters.Args["settings-json"];

                    if (settingsJson == null)
                    {
                        throw new FileNotFoundException("Settings file 'settings.json' is missing.", "settings.json");
                    }

                    // Expects a top-level 'environments' array. Each element is wrapped as it is,
                    // and its properties are read from the JSON only when accessed.
                    return JObject.Parse(settingsJson)["environments"].Select(e => new ServiceEnvironment(e)).ToArray();
                }
                catch (Exception e)
                {
                    this.logger.Exception(e);
                    // Rethrown after logging, so the faulted task carries the original exception.
                    throw;
                }
            });
        }

        private async Task LogEnvironments(IEnumerable<ServiceEnvironment> environments)
        {
            await Task.Run(() =>
            {
                var logmsg = new StringBuilder();
                logmsg.AppendLine("Configured Environments (ENABLED):");
                // Enabled entries go into an information message and disabled ones into a warning.
                // The warning is written even when no entry is disabled, with only its title line.
                foreach (var env in environments.Where(e => e.IsEnabled))
                {
                    logmsg.AppendLine($"    {env}");
                }

                this.logger.Message(logmsg.ToString());

                logmsg.Clear();
                logmsg.AppendLine("Configured Environments (DISABLED):");
                foreach (var env in environments.Where(e => !e.IsEnabled))
                {
                    logmsg.AppendLine($"    {env}");
                }

                this.logger.Warning(logmsg.ToString());
            });
        }

        private async Task<bool> ValidateEnvironments(IEnumerable<ServiceEnvironment> environments)
        {
            return await Task.Run(() =>
            {
                // Groups by the anonymous pair of server and database, which compares both strings
                // by value and case-sensitively, and keeps pairs used more than once. For example,
                // environments X and Y both on server S1 with database D1 form one group, and one
                // error lists X and Y.
                var groups = from e in environments
                             group e by new { e.Server, e.Database } into g
                             where g.Count() > 1
                             select g;

                if (groups.Count() > 0)
                {
                    foreach (var g in groups)
                    {
                        var logmsg = new StringBuilder();
                        logmsg.AppendLine($"ERROR: Server:{g.Key.Server}; Database:{g.Key.Database} used more than once by the following environments:");
                        foreach (var e in g)
                        {
                            logmsg.AppendLine($"    {e.Name}");
                        }
                        this.logger.Error(logmsg.ToString());
                    }

                    // Returns false after logging every repeated pair, and true when no pair
                    // repeats.
                    return false;
                }

                return true;
            });
        }

        private IServiceParameters CreateParameters(ServiceEnvironment environment)
        {
            // The NameValueCollection copy constructor copies the shared arguments, so the
            // per-environment overrides below leave this.parameters.Args unchanged.
            System.Collections.Specialized.NameValueCollection args = new System.Collections.Specialized.NameValueCollection(this.parameters.Args);

            args["environment-name"] = environment.Name;
            args["server"] = environment.Server;
            args["database"] = environment.Database;
            // A null Version stores null, which Version.TryParse rejects wherever
            // 'environment-version' is read, as in AppDomainServiceProxy.CreateFolderFinder.
            args["environment-version"] = environment.Version?.ToString();
            // settings-json is narrowed to this environment's own JSON object. Later readers such
            // as ServiceLogFactory therefore look up keys like 'log.path' in that object, not in
            // the whole settings text.
            args["settings-json"] = environment.JsonText;

            return new ServiceParameters(this.parameters.ServiceName
                                        , this.parameters.EntryPointDllName
                                        , this.parameters.EntryPointType
                                        , args);
        }
    }
}
