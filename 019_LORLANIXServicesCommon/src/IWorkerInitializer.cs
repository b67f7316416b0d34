/*
 * Worker setup contract that exposes a logger and an Initialize step.
 */
using LORLANIX.Utils.Logging;

namespace LORLANIX.Services.Common
{
    public interface IWorkerInitializer
    {
        ILogger Logger { get; }

        void Initialize();
    }
}
