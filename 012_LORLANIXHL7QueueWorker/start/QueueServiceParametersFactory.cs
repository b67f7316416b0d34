using System;
using LORLANIX.DynamicLoad;
using LORLANIX.Services.Common;

namespace LORLANIX.HL7.Queue
{
    /// <summary>
    /// Names the HL7 queue worker: its service name, entry point DLL and type, and the key of
    /// its binaries in W3_ImageData. The entry point type is resolved by name from LORLANIX.HL7.QueueWorker.dll beside this program.
    /// </summary>
    public sealed class QueueServiceParametersFactory : ServiceParametersFactory
    {
        protected override string ServiceName => "HL7 Queue";

        protected override string EntryPointDllName => "LORLANIX.HL7.QueueWorker.dll";

        protected override Type EntryPointType => Type.GetType("LORLANIX.HL7.QueueWorker.QueueEntryPoint, LORLANIX.HL7.QueueWorker", throwOnError: true);

        protected override string BinaryKey => ImageType.Hl7Queue;
    }
}
