/*
 * Gives the service host an initializer bound to an MSSQL data source, using the base factory's
 * server and database. It also builds a runner from that initializer. The cast in CreateRunner
 * requires the host to pass back the AutoBatchInitializer this factory created; any other type
 * throws InvalidCastException.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DynamicLoad.Interfaces;
using LORLANIX.Services.Common;

namespace LORLANIX.AutoBatchWorker
{
    public sealed class AutoBatchServiceImplementorFactory : ServiceImplementorFactory
    {
        public AutoBatchServiceImplementorFactory(IServiceParameters parameters) : base(parameters)
        { }

        public static IServiceImplementorFactory Create(IServiceParameters parameters)
        {
            return new AutoBatchServiceImplementorFactory(parameters);
        }

        public override IWorkerInitializer CreateInitializer(LORLANIX.Utils.Logging.ILogger log)
        {
            return new AutoBatchInitializer(eDataSource.MSSQL,
                                                             this.server,
                                                             this.database,
                                                             log: log);
        }

        public override IWorkerRunner CreateRunner(IWorkerInitializer initializer)
        {
            return new AutoBatchRunner((AutoBatchInitializer)initializer);
        }
    }
}
