/*
 * Start/stop worker contract reporting processing and stopped state, with a processing-finished
 * event.
 */
using System;

namespace LORLANIX.Services.Common
{
    public interface IWorkerRunner
    {
        event EventHandler<ProcessingFinsihedEventArgs> ProcessingFinished;

        bool IsProcessing { get; }

        bool IsStopped { get; }

        void Start();

        void Stop();
    }
}
