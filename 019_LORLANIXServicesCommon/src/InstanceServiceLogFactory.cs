/*
 * Log factory for one running service instance: the log goes to the service log folder and title
 * from the parameters, not the startup ones.
 */
namespace LORLANIX.Services.Common;

using LORLANIX.DynamicLoad.Interfaces;
using LORLANIX.Utils.Logging;

public class InstanceServiceLogFactory : ServiceLogFactory
{
    public InstanceServiceLogFactory(IServiceParameters parameters) : base(parameters)
    {
    }

    protected override string GetLogDir()
    {
        return this.parameters.ServiceLogFolder;
    }

    protected override string GetLogName()
    {
        return this.parameters.ServiceLogTitle;
    }
}
