/*
 * Supplies the service host with the queue worker's initializer and runner, both bound to the
 * MSSQL data source.
 */
using LORLANIX.DynamicLoad.Interfaces;
using LORLANIX.Services.Common;
using LORLANIX.Utils.Logging;

namespace LORLANIX.HL7.QueueWorker
{
   public sealed class QueueServiceImplementorFactory : ServiceImplementorFactory, IServiceImplementorFactory
   {
      public static IServiceImplementorFactory Create(IServiceParameters parameters)
      {
         return new QueueServiceImplementorFactory(parameters);
      }

      private QueueServiceImplementorFactory(IServiceParameters parameters) : base(parameters)
      {
      }

      public override IWorkerInitializer CreateInitializer(ILogger log)
      {
         // The data source is always MSSQL; the server and database come from members of the base
         // factory.
         return new QueueInitializer(
            dataSource: LORLANIX.ClassInterfaces.eDataSource.MSSQL,
            serverName: server,
            databaseName: database,
            log: log
            );
      }

      public override IWorkerRunner CreateRunner(IWorkerInitializer initializer)
      {
         // The cast throws InvalidCastException for any initializer not created by
         // CreateInitializer above.
         return new QueueRunner((QueueInitializer)initializer);
      }
   }
}
