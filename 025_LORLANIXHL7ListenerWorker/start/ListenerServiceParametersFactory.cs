using System;
using LORLANIX.DynamicLoad;
using LORLANIX.HL7.ListenerWorker;
using LORLANIX.Services.Common;

namespace LORLANIX.HL7.Listener
{
    /// <summary>
    /// Names the HL7 listener worker: its service name, entry point DLL and type, and the key of
    /// its binaries in W3_ImageData.
    /// </summary>
    public sealed class ListenerServiceParametersFactory : ServiceParametersFactory
    {
        protected override string ServiceName => "HL7 Listener";

        protected override string EntryPointDllName => "LORLANIX.HL7.ListenerWorker.dll";

        protected override Type EntryPointType => typeof(ListenerEntryPoint);

        protected override string BinaryKey => ImageType.Hl7Listener;
    }
}
