/*
 * Lifecycle contract for a hosted service: initialize with parameters, start, stop, and request a
 * restart.
 */
using System;

namespace LORLANIX.DynamicLoad.Interfaces
{
	public interface IDynamicServiceEntryPoint
	{
        event EventHandler RestartServiceRequest;
        void Initialize(IServiceParameters parameters);
        void Start();
		void Stop();
	}
}
