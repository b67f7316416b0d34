/*
 * Contract for a named service with start, stop and a restart-request event.
 */
using System;

namespace LORLANIX.Services.Common
{
    public interface IServiceImplementor
    {
        event EventHandler RestartServiceRequest;

        string Name { get; }

        void Start();

        void Stop();
    }
}
