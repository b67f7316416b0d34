/*
 * Brings the installed binaries for each environment in line with the version recorded in that
 * environment's database. For each environment the version is read and the expected entry-point
 * DLL under that version's folder is checked. Only if the DLL is absent is ServiceInstaller asked
 * to install into that version folder, and afterwards the DLL must exist or an exception is
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Data.SqlClient;
using LORLANIX.DynamicLoad;
using LORLANIX.DynamicLoad.Interfaces;
using LORLANIX.Utils.Logging;

namespace LORLANIX.Services.Common
{
    public class ServicesSynchronizer
    {
        private IServiceParameters parameters;

        private ILogger logger;

        public ServicesSynchronizer(IServiceParameters parameters, ILogger logger)
        {
            this.logger = logger;
            this.parameters = parameters;
        }

        public async Task Synchronize(IEnumerable<ServiceEnvironment> environments)
        {
            await SyncEnvironments(environments);
        }

        private async Task SyncEnvironments(IEnumerable<ServiceEnvironment> environments)
        {
            // Each environment is awaited before the next one starts, so an exception in one stops
            // the remaining ones.
            foreach (var environment in environments)
            {
                await SyncEnvironment(environment);
            }
        }

        private async Task SyncEnvironment(ServiceEnvironment environment)
        {
            logger.Message("Synchronizing " + environment.Name + ":");

            logger.Message("    => Connecting to database.");

            var connector = new DatabaseConnector(environment.Server, environment.Database);

            // The version is read before the debug check, so debug mode still connects to and
            // queries the database.
            await GetVersionInformation(connector, environment);
            var version = environment.Version;

            logger.Message($"    => Database version: {version}");

            if (DebugMode.IsEnabled)
            {
                System.Diagnostics.Debugger.Break();
                logger.Warning("    => DEBUG MODE: Skipping synchronization for " + environment.Name + ".");
                return;
            }

            // A value that fails to parse leaves Version as it was, so this skips environments
            // that have no readable version.
            if (version == null)
            {
                logger.Warning("    => No valid database version found. Skipping synchronization for " + environment.Name + ".");
                return;
            }

            var versionFolder = this.GetVersionFolder(version);
            var versionBinFolder = GetVersionBinFolder(versionFolder);
            var versionDllName = GetVersionDllName(versionBinFolder);

            if (File.Exists(versionDllName))
            {
                logger.Message("    => File system is up to date with database.");
                logger.Message("    => Synchronized.");
                return;
            }

            logger.Message("    => Update required. File system is version is out of sync with database version.");
            logger.Message($"    => Installing update for database version {version}.");

            var installer = new ServiceInstaller(connector, logger);
            await installer.Install(version, GetBinaryKey(), versionFolder);

            // After Install completes, the DLL is checked again, and if it still does not exist
            // the error is logged and thrown.
            if (!File.Exists(versionDllName))
            {
                var ex = new Exception($"Synchronization error: cannot synchronize environment '{environment}' for version {versionDllName}");
                logger.Exception(ex);
                throw ex;
            }

            logger.Message("    => Synchronized.");
        }

        private string GetVersionFolder(Version version)
        {
            // ToString() yields all defined version parts, which is four for a full version.
            return Path.Combine(parameters.ProductBaseFolder, version.ToString());
        }

        private string GetVersionBinFolder(string versionFolder)
        {
            return Path.Combine(versionFolder, "bin");
        }

        private string GetVersionDllName(string binFolder)
        {
            return Path.Combine(binFolder, parameters.EntryPointDllName);
        }

        private async Task GetVersionInformation(DatabaseConnector connector, ServiceEnvironment environment)
        {
            // The connection and command are disposed once the read finishes, before any install
            // work begins.
            using (var connection = connector.CreateConnection())
            {
                using (var command = new SqlCommand("select top 1 [Version] from W3_Version", connection))
                {
                    // ExecuteScalarAsync returns the first column of the first row, or null when
                    // there are no rows, and in that case TryParse fails and Version is left
                    // unchanged.
                    var value = (string)await ((DbCommand)command).ExecuteScalarAsync();
                    Version version;

                    if (Version.TryParse(value, out version))
                    {
                        environment.Version = version;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the binary-key entry that ServiceParametersFactory.Create writes into the
        /// settings, and returns null if the entry is absent.
        /// </summary>
        private string GetBinaryKey()
        {
            return parameters.Args["binary-key"];
        }
    }
}
