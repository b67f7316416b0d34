/*
 * Contract for producing a dynamic service entry point proxy.
 */
using LORLANIX.DynamicLoad.Interfaces;

namespace LORLANIX.Services.Common
{
    public interface IServiceProxyFactory
    {
        IDynamicServiceEntryPoint CreateProxy();
    }
}
