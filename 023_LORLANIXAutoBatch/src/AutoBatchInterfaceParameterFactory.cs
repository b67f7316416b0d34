using System;
using LORLANIX.DynamicLoad;
using LORLANIX.Services.Common;

namespace LORLANIX.AutoBatch
{
    /// <summary>
    /// Names the AutoBatch worker: its service name, entry point DLL and type, and the key of its binaries in
    /// W3_ImageData. The entry point type is resolved by name from LORLANIX.AutoBatchWorker.dll beside this program.
    /// </summary>
    public sealed class AutoBatchInterfaceParameterFactory : ServiceParametersFactory
    {
        protected override string ServiceName => "AutoBatch";

        protected override string EntryPointDllName => "LORLANIX.AutoBatchWorker.dll";

        protected override Type EntryPointType => Type.GetType("LORLANIX.AutoBatchWorker.AutoBatchEntryPoint, LORLANIX.AutoBatchWorker", throwOnError: true);

        protected override string BinaryKey => ImageType.AutoBatch;
    }
}
