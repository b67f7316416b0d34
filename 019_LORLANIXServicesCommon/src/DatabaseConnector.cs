/*
 * Builds a SQL Server connection string for one server and database pair with fixed credentials,
 * and hands out connections that are already open.
 */
namespace LORLANIX.Services.Common
{
    using System.Data.Common;
    using Microsoft.Data.SqlClient;

    public class DatabaseConnector
    {
        private string server;
        private string database;
        private string connectionString;

        public DatabaseConnector(string server, string database)
        {
            this.server = server;
            this.database = database;
            
            // Server and database are inserted as given. MultipleActiveResultSets allows several
            // open readers on one connection, and TrustServerCertificate accepts the server
            // certificate without validating its chain.
            this.connectionString = $"Data Source={server};Initial Catalog={database};Persist Security Info=True;" +
                                    "User ID=LORLANIXMain;Password=<password>;TrustServerCertificate=True;MultipleActiveResultSets=True";
        }

        /// <summary>
        /// Each call returns a new connection that is already open; the caller owns it and must
        /// dispose it, as ServiceInstaller does with a using block.
        /// </summary>
        public SqlConnection CreateConnection()
        {
            var result = new SqlConnection(this.connectionString);
            result.Open();
            return result;
        }
    }
}
