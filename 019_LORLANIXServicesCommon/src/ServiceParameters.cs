/*
 * Carries one service's startup settings: its name, entry-point DLL and type, and a copy of
 * configuration values in Args. Server, database, folder and log names are computed from Args on
 * every read, so later additions to Args change them.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using LORLANIX.DynamicLoad.Interfaces;

namespace LORLANIX.Services.Common
{
    [Serializable]
    public sealed class ServiceParameters : IServiceParameters
    {
        public ServiceParameters(
            string serviceName,
            string entryPointDllName,
            Type entryPointType,
            NameValueCollection settings)

        {
            ServiceName       = serviceName;
            EntryPointDllName = entryPointDllName;
            EntryPointType    = entryPointType;

            // Args already exists through its initializer here, and Add copies each key and value
            // from settings, so later changes to settings are not seen.
            Args.Add(settings);
        }

        public string ServiceName { get; }

        public string AppDomainFriendlyName => ServiceName + " Service Worker";

        public string EntryPointDllName { get; }

        public string EntryPointTypeName => EntryPointType.FullName;

        public Type EntryPointType { get; }

        public string ServerName => Args["server"];

        public string DatabaseName => Args["database"];

        /// <summary>
        /// SpecialFolderOption.Create creates only the common application data folder if it is
        /// missing, not the subfolders combined onto it here.
        /// </summary>
        public string ProductBaseFolder => Path.Combine(CommonApplicationData, "LORLANIX", ServiceName);

        public string StartupLogFolder => @"Startup Logs";

        public string StartupLogTitle => "LORLANIX WinRecs 3 " + ServiceName + " Startup";

        /// <summary>
        /// With no environment-name key this yields just " Logs", since concatenating null adds
        /// nothing.
        /// </summary>
        public string ServiceLogFolder => Args["environment-name"] + " Logs";

        public string ServiceLogTitle => $"LORLANIX WinRecs 3 {ServiceName} ({Args["environment-name"] ?? ""}) Service";

        public NameValueCollection Args { get; } = new NameValueCollection();

        private string CommonApplicationData => Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData, Environment.SpecialFolderOption.Create);
    }
}
