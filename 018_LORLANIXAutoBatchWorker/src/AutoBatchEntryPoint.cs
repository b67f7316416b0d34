/*
 * Supplies the service host with an implementor factory built from the service's Parameters, from
 * which the auto-batch initializer and runner are created.
 */
using System;
using LORLANIX.Services.Common;

namespace LORLANIX.AutoBatchWorker
{
    [Serializable]
    public sealed class AutoBatchEntryPoint : ServiceEntryPoint
    {
        protected override IServiceImplementorFactory CreateImplementorFactory()
        {
            return AutoBatchServiceImplementorFactory.Create(Parameters);
        }
    }

}
