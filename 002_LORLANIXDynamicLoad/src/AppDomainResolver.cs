/*
 * Answers the runtime's assembly-resolve requests from one configured folder. The static
 * constructor hooks AppDomain_Resolve when the class is first used. ConfigureAssemblyResolver then
 * scans the folder's DLLs into a map from simple assembly name to file path. The handler loads a
 * mapped file once and caches the result. Both dictionaries are created only by
 * ConfigureAssemblyResolver, so it must run before the handler is asked to resolve anything.
 */
using LORLANIX.Utils.Logging;
using System;
using System.Configuration.Assemblies;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace LORLANIX.DynamicLoad
{
    public static class AppDomainResolver
    {
        #region Private Members
        private static readonly ILogger log = Log.GetLogger();
        /// <summary>
        /// Keys are simple names with no version, culture or key token. When two files declare the
        /// same name, the later one enumerated overwrites the earlier.
        /// </summary>
        private static Dictionary<string, string> assemblyNameToFileName;
        /// <summary>
        /// Filled lazily by AppDomain_Resolve, so each mapped file is loaded at most once per
        /// configuration.
        /// </summary>
        private static Dictionary<string, Assembly> assemblyNameToAssembly;
        private static readonly AppDomain currentDomain;
        #endregion Private Members

        #region Constructors
        /// <summary>
        /// Runs once, before the first use of the class (for example the first
        /// ConfigureAssemblyResolver call), so the handler stays attached from then on.
        /// </summary>
        static AppDomainResolver()
        {
            // Attach AppDomain Events
            currentDomain = AppDomain.CurrentDomain;
            currentDomain.AssemblyResolve += AppDomain_Resolve;
        }
        #endregion Constructors

        #region Public Properties

        public static DirectoryInfo ResolverPath { get; private set; }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Calling this again replaces both dictionaries, which drops the cached assemblies from
        /// the map. Only the top level of the folder is searched; subfolders are not scanned.
        /// </summary>
        public static void ConfigureAssemblyResolver(DirectoryInfo resolverPath)
        {
            ResolverPath = resolverPath;
            log.Details($"{nameof (AppDomainResolver)}.{nameof (ConfigureAssemblyResolver)} - ResolverPath: {ResolverPath.FullName}");

            // Probe for all exiting assemblies and store the names with the file name
            assemblyNameToAssembly = new Dictionary<string, Assembly>();
            assemblyNameToFileName = new Dictionary<string, string>();

            foreach (string file in Directory.EnumerateFiles(ResolverPath.FullName, "*.dll"))
            {
                try
                {
                    // GetAssemblyName reads the manifest without loading the file. It throws for
                    // DLLs that are not .NET assemblies, and the empty catch skips those files.
                    AssemblyName assemblyName = AssemblyName.GetAssemblyName(file);
                    assemblyNameToFileName[assemblyName.Name] = file;
                    log.Details($"{nameof(AppDomainResolver)}.{nameof(ConfigureAssemblyResolver)} - adding {assemblyName} ({file})");
                }
                catch
                {
                    //ignore
                }
            }
        }

        private static Assembly AppDomain_Resolve(object sender, ResolveEventArgs args)
        {
            AssemblyName askedAssemblyName = new AssemblyName(args.Name);
            string assemblyName = askedAssemblyName.Name;
            
            // Satellite lookups whose names end in ".resources" are left out of the debug log.
            if (DebugMode.IsEnabled && IsResolveDll(assemblyName))
            {
                log.Details("AppDomain_Resolve: Searching for '" + assemblyName + "'.");
            }

            if (assemblyNameToFileName.TryGetValue(assemblyName, out var fileName))
            {
                // Attempt to load the assembly from the predefined ResolverPath
                try
                {
                    // A cached null is treated the same as not yet loaded.
                    if (!assemblyNameToAssembly.TryGetValue(assemblyName, out Assembly returnEquivalent) || returnEquivalent == null)
                    {
                        log.Message($"AppDomain_Resolve: Loading assembly '{assemblyName}' from '{ResolverPath.FullName}'.");
                        
                        returnEquivalent = Assembly.LoadFrom(fileName);
                        
                        assemblyNameToAssembly[assemblyName] = returnEquivalent;
                        log.Message($"AppDomain_Resolve: Assembly loaded '{returnEquivalent.FullName}' from '{ResolverPath.FullName}'.");
                    }

                    return returnEquivalent;
                }
                catch (Exception e)
                {
                    // A load failure is logged and not rethrown, so control falls through to
                    // return null.
                    log.Exception(e, $"Exception occurred attempting to resolve the assembly '{assemblyName}' from '{ResolverPath.FullName}'.");
                
                }
            }

            // Returning null tells the runtime this handler could not resolve the request.
            return null;
        }

        /// <summary>
        /// Returns true unless the name ends in ".resources", ignoring case.
        /// </summary>
        private static bool IsResolveDll(string assemblyName)
        {
            return !assemblyName.EndsWith(".resources", StringComparison.OrdinalIgnoreCase);
        }
        #endregion
    }
}
