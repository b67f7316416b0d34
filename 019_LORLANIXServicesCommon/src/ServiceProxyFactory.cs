/*
 * Produces the service entry point and initializes it with the stored parameters. In debug mode it
 * breaks into the debugger and creates the entry-point type directly in this process; otherwise it
 * returns an AppDomainServiceProxy, which gets the parameters only through Initialize.
 */
using System;
using LORLANIX.DynamicLoad;
using LORLANIX.DynamicLoad.Interfaces;
using LORLANIX.Utils.Logging;

namespace LORLANIX.Services.Common
{
    public sealed class ServiceProxyFactory : IServiceProxyFactory
    {
        private readonly IServiceParameters parameters;

        private readonly ILogger logger;

        public ServiceProxyFactory(IServiceParameters parameters, ILogger logger)
        {
            this.logger = logger;
            this.parameters = parameters;
        }

        public IDynamicServiceEntryPoint CreateProxy()
        {
            var proxy = CreateEntryPoint();
            proxy.Initialize(parameters);
            return proxy;
        }

        private IDynamicServiceEntryPoint CreateEntryPoint()
        {
            if (DebugMode.IsEnabled)
            {
                // When a debugger is attached, execution stops here so the in-process path can be
                // stepped into.
                System.Diagnostics.Debugger.Break();
                return CreateStaticEntryPoint();
            }

            return CreateDynamicEntryPoint();
        }

        private IDynamicServiceEntryPoint CreateStaticEntryPoint()
        {
            logger.Message("Creating static loader type '" + parameters.EntryPointTypeName + "'.");
            try
            {
                logger.Trace("Creating instance of " + parameters.EntryPointType.FullName, 1, 1);
                // This needs a public parameterless constructor, and a type that does not
                // implement IDynamicServiceEntryPoint fails the cast, which is logged below and
                // rethrown.
                return (IDynamicServiceEntryPoint)Activator.CreateInstance(parameters.EntryPointType);
            }
            catch (Exception ex)
            {
                logger.Exception(ex, "Error loading type '" + parameters.EntryPointTypeName + "'");
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }

        private IDynamicServiceEntryPoint CreateDynamicEntryPoint()
        {
            logger.Message($"Creating dynamic loader type '{typeof(AppDomainServiceProxy).Name}' for '{parameters.EntryPointTypeName}'.");
            var dynamicLoader = new AppDomainServiceProxy();
            return dynamicLoader;
        }
    }
}
