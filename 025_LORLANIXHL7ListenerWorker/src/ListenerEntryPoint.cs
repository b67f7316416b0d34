/*
 * Service entry point that builds this listener's implementor factory from the service parameters,
 * including the settings-json argument.
 */
using System;
using LORLANIX.DynamicLoad.Interfaces;
using LORLANIX.Services.Common;

namespace LORLANIX.HL7.ListenerWorker {

  [Serializable]
  public sealed class ListenerEntryPoint : ServiceEntryPoint {

    public ListenerEntryPoint() { }

    protected override IServiceImplementorFactory CreateImplementorFactory() {
      return ListenerServiceImplementorFactory.Create( Parameters );
    }

  }

}
