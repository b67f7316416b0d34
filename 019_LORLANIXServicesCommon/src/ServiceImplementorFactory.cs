/*
 * Base for factories that build a service's worker initializer and runner. It takes from the
 * parameters the environment name, server and database that subclasses use, and fixes SQL Server
 * as the data source.
 */
namespace LORLANIX.Services.Common
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.DynamicLoad.Interfaces;
    using LORLANIX.Utils.Logging;

    public abstract class ServiceImplementorFactory : IServiceImplementorFactory
    {
        protected readonly IServiceParameters parameters;

        protected const eDataSource dataSource = eDataSource.MSSQL;
        protected readonly string environmentName;

        protected readonly string server;

        protected readonly string database;
        
        protected ServiceImplementorFactory(IServiceParameters parameters)
        {
            this.parameters = parameters;
            // A missing 'environment-name' argument becomes the text BLANK.
            this.environmentName = parameters.Args["environment-name"] ?? "BLANK";
            this.server = parameters.ServerName;
            this.database = parameters.DatabaseName;
        }

        public abstract IWorkerInitializer CreateInitializer(ILogger log);

        public abstract IWorkerRunner CreateRunner(IWorkerInitializer initializer);

        private string GetBinaryKey()
        {
            return this.parameters.Args["binary-key"];
        }
    }
}
