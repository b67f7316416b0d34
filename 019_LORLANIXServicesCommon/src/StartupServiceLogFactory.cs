/*
 * Log factory for the startup phase: the log goes to the startup folder and title from the
 * parameters, not the instance ones.
 */
namespace LORLANIX.Services.Common;

using LORLANIX.DynamicLoad.Interfaces;
using LORLANIX.Utils.Logging;

public class StartupServiceLogFactory : ServiceLogFactory
{
    public StartupServiceLogFactory(IServiceParameters parameters) : base(parameters)
    {
    }

    protected override string GetLogDir()
    {
        return this.parameters.StartupLogFolder;
    }

    protected override string GetLogName()
    {
        return this.parameters.StartupLogTitle;
    }
}
