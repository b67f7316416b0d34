/*
 * Hosts one dynamically loaded service entry point on behalf of a caller. Initialize stores the
 * parameters; Start then finds the binary folder, resolves the entry-point assembly, creates the
 * entry-point type by name, initializes it with the same parameters and starts it; Stop stops it
 * and drops the reference. The proxy implements the same entry-point interface, so callers treat
 * it like any other entry point, and it re-raises the inner entry point's restart requests as its
 * own. Initialize must run before Start, because every later step reads the stored parameters.
 * Each failing step is logged before its exception is rethrown.
 */
namespace LORLANIX.Services.Common
{
    using System;
    using System.IO;
    using System.Runtime.Remoting;
    using LORLANIX.DynamicLoad;
    using LORLANIX.DynamicLoad.Interfaces;
    using LORLANIX.Utils.Logging;
    using System.Reflection;

    /// <summary>
    /// Deriving from MarshalByRefObject means a caller in another application domain reaches this
    /// object through a remoting reference, not a serialized copy.
    /// </summary>
    [Serializable]
    public sealed class AppDomainServiceProxy : MarshalByRefObject, IDynamicServiceEntryPoint
    {
        private static readonly ILogger log = Utils.Logging.Log.GetLogger();

        /// <summary>
        /// Set by Initialize and read by the folder lookup, by entry-point creation and by every
        /// log message.
        /// </summary>
        private IServiceParameters parameters;

        /// <summary>
        /// Full path of the binary folder chosen by the folder finder; the entry-point DLL name is
        /// combined onto it.
        /// </summary>
        private string applicationBase;

        private string assemblyPath;
        /// <summary>
        /// Null when the entry-point DLL does not exist at assemblyPath. Otherwise it is read from
        /// the file's metadata, and its full name is what the entry-point type is created from.
        /// </summary>
        private AssemblyName assemblyName;

        /// <summary>
        /// The live inner entry point from CreateServiceEntryPoint until UnloadServiceEntryPoint;
        /// it is null before and after.
        /// </summary>
        private IDynamicServiceEntryPoint serviceEntryPoint;
        
        public event EventHandler RestartServiceRequest;

        public AppDomainServiceProxy()
        {
        }

        public void Initialize(IServiceParameters parameters)
        {
            log.Details($"AppDomainServiceProxy.Initialize().");

            this.parameters = parameters;
        }

        public void Start()
        {
            log.Details($"AppDomainServiceProxy.Start().");

            // The four steps depend on their order: the path must be resolved before the assembly
            // name can be read, and the instance must exist and be initialized before it is
            // started.
            try
            {
                this.InitializeAssemblyInfo();

                this.LogAssemblyInfo();

                this.CreateServiceEntryPoint();

                this.StartServiceEntryPoint();
            }
            catch (Exception e)
            {
                log.Exception(e, $"Error starting service entry point '{this.parameters?.EntryPointTypeName}'.");
                // A bare throw keeps the original stack trace for the caller after logging.
                throw;
            }
        }

        public void Stop()
        {
            log.Details($"AppDomainServiceProxy.Stop().");

            try
            {
                // Unloading unhooks the restart handler, so running it after Stop means a restart
                // request raised during shutdown is still forwarded.
                this.StopServiceEntryPoint();
                this.UnloadServiceEntryPoint();
            }
            catch (Exception e)
            {
                log.Exception(e, $"Error stopping service entry point '{this.parameters?.EntryPointTypeName}'.");
                throw;
            }
        }

        private void InitializeAssemblyInfo()
        {
            var folderFinder = CreateFolderFinder();

            try
            {
                log.Message($"Initializing assembly info...");

                // The finder picks the version folder under the product base folder;
                // CreateFolderFinder decides between a specific and the latest version.
                this.applicationBase = folderFinder.Find().FullName;

                // A missing DLL name becomes a marker text. The combined path and the not-found
                // log line then show which value was absent, and Path.Combine does not throw
                // ArgumentNullException.
                this.assemblyPath = Path.Combine(this.applicationBase, parameters?.EntryPointDllName ?? ">INVALID_ENTRY_POINT_DLL_NAME<");
                if (!File.Exists(this.assemblyPath))
                {
                    log.Error($"Entry point assembly is not found: {this.assemblyPath}.");
                    // Left null so that LogAssemblyInfo reports it as not found.
                    this.assemblyName = null;
                }
                else
                {
                    this.assemblyName = AssemblyName.GetAssemblyName(this.assemblyPath);
                }
            }
            catch (Exception e)
            {
                log.Exception(e, $"Error loading assembly info from path ({folderFinder.Find().FullName}).");
                throw;
            }
        }

        private BinaryFolderFinder CreateFolderFinder()
        {
            string baseFolder = parameters?.ProductBaseFolder;
            if (string.IsNullOrWhiteSpace(baseFolder))
            {
                log.Error("INVALID PRODUCT BASE FOLDER: value not set");
                // A blank base folder is replaced by a marker text instead of failing here, so the
                // folder search runs against a path that names the problem.
                baseFolder = ">INVALID_PRODUCT_BASE_FOLDER<";
            }
            
            if (Version.TryParse(parameters.Args["environment-version"], out var envVersion))
            {
                log.Message($"Environment version: {envVersion}");
                log.Message($"Creating searcher for specific binary version {envVersion}...");
                return new SpecificBinaryFolderFinder(baseFolder, envVersion);
            }
            else
            {
                log.Warning("Environment version not parameterized.");
                log.Message($"Creating searcher for latest binary version...");
                return new LatestBinaryFolderFinder(baseFolder);
            }
        }

        private void LogAssemblyInfo()
        {
            var logmsg = new System.Text.StringBuilder();
            logmsg.AppendLine("Service worker proxy assembly info:");
            logmsg.AppendLine($"\tApplication Base: {this.applicationBase}");
            logmsg.AppendLine($"\tAssembly Path: {this.assemblyPath}");
            logmsg.AppendLine($"\tApplication Name: {this.assemblyName?.FullName ?? ">NOT FOUND<"}");
            log.Message($"{logmsg}");
        }

        private void CreateServiceEntryPoint()
        {
            try
            {
                log.Message($"Creating instance of service entry point type '{this.parameters?.EntryPointTypeName}'."); 

                string instanceTypeName = parameters.EntryPointTypeName;
                // Activator.CreateInstance with an assembly name and a type name loads the
                // assembly by its display name and builds the type with its parameterless
                // constructor. Unwrap yields the object, and the cast requires that object to
                // implement IDynamicServiceEntryPoint.
                ObjectHandle handle = Activator.CreateInstance(assemblyName.FullName, instanceTypeName);
                this.serviceEntryPoint = (IDynamicServiceEntryPoint)handle.Unwrap();

                // Subscribed before Initialize, so a restart request raised during initialization
                // already reaches this proxy.
                this.serviceEntryPoint.RestartServiceRequest += this.ServiceEntryPoint_RestartServiceRequest;

                this.serviceEntryPoint.Initialize(this.parameters);
            }
            catch (Exception e)
            {
                log.Exception(e, $"Error creating instance of service entry point type '{this.parameters?.EntryPointTypeName}'.");
                throw;
            }
        }

        private void StartServiceEntryPoint()
        {
            try
            {
                this.serviceEntryPoint.Start();
            }
            catch (Exception e)
            {
                log.Exception(e, $"Error starting service entry point type '{this.parameters?.EntryPointDllName}'.");
                throw;
            }
        }

        private void StopServiceEntryPoint()
        {
            this.serviceEntryPoint.Stop();
        }

        private void UnloadServiceEntryPoint()
        {
            try
            {
                // Returns quietly when no entry point was created.
                if (this.serviceEntryPoint == null)
                {
                    return;
                }

                // Unhooking removes the inner object's reference to this proxy's handler before
                // the field is cleared.
                this.serviceEntryPoint.RestartServiceRequest -= this.ServiceEntryPoint_RestartServiceRequest;

                this.serviceEntryPoint = null;
            }
            catch (Exception e)
            {
                log.Exception(e, $"Error unloading service entry point '{this.parameters?.EntryPointTypeName}'.");
                throw;
            }
        }

        private void ServiceEntryPoint_RestartServiceRequest(object sender, EventArgs e)
        {
            log.Details($"AppDomainServiceProxy.ServiceEntryPoint_RestartServiceRequest()");

            // Re-raised with this proxy as the sender, so subscribers see the proxy and not the
            // inner entry point; the null-conditional skips the call when nobody has subscribed.
            this.RestartServiceRequest?.Invoke(this, e);
        }
    }
}
