/*
 * Creates a worker initializer from a logger, then a runner from that initializer.
 */
using LORLANIX.Utils.Logging;

namespace LORLANIX.Services.Common
{
    public interface IServiceImplementorFactory
    {
        IWorkerInitializer CreateInitializer(ILogger log);

        IWorkerRunner CreateRunner(IWorkerInitializer initializer);
    }
}
