/*
 * Read-only settings handed to a service entry point: service and domain names, the entry-point
 * DLL and type, the database target, product and log folders, and extra name-value arguments.
 */
using System;
using System.Collections.Specialized;

namespace LORLANIX.DynamicLoad.Interfaces
{
    public interface IServiceParameters
    {
        string ServiceName { get; }
        string AppDomainFriendlyName { get; }
        string EntryPointDllName { get; }
        string EntryPointTypeName { get; }
        Type EntryPointType { get; }
        string ServerName { get; }
        string DatabaseName { get; }
        string ProductBaseFolder { get; }
        string StartupLogFolder { get; }
        string StartupLogTitle { get; }
        string ServiceLogFolder { get; }
        string ServiceLogTitle { get; }
        NameValueCollection Args { get; }
    }
}
