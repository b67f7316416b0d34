using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using Microsoft.Data.SqlClient;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Workers.Tests
{
    /// <summary>
    /// The test database (WINRECS_TEST_DB, default winrecs, with /tmp/requests/db-012-018.sql applied) reached through the
    /// program's own data access (cDataAccessFactory); Execute adds or removes test rows directly.
    /// </summary>
    internal static class Database
    {
        internal static readonly string Name = System.Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        internal static IDataAccess Open()
        {
            cDataAccessFactory.Create(false, eDataSource.MSSQL, "localhost", Name);
            return cDataAccess.GetInstance();
        }

        internal static void Execute(string sql)
        {
            using (SqlConnection connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Name))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }
    }
}
