using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using Microsoft.Data.SqlClient;

namespace Tools.Tests
{
    /// <summary>
    /// The test database (WINRECS_PGDATABASE, default winrecs) reached through the program's own data access (cDataAccessFactory);
    /// Execute adds or removes test rows directly.
    /// </summary>
    internal static class Database
    {
        internal static readonly string Name = Environment.GetEnvironmentVariable("WINRECS_PGDATABASE") ?? "winrecs";

        internal static void Open() => cDataAccessFactory.Create(false, eDataSource.MSSQL, "localhost", Name);

        internal static void Execute(string sql)
        {
            using (SqlConnection connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Name))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        internal static object Scalar(string sql)
        {
            using (SqlConnection connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Name))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                connection.Open();
                return command.ExecuteScalar();
            }
        }
    }
}
