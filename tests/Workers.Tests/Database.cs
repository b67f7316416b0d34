using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using Microsoft.Data.SqlClient;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Workers.Tests
{
    /// <summary>
    /// The test database (WINRECS_TEST_DB, default winrecs: db/schema.sql with its service accounts 6 and 7) reached through the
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

        /// <summary>The listener's insert into HL7_Queue (025 HL7QueueSaver): the message text as a parameter.</summary>
        internal static void Enqueue(string messageText)
        {
            using (SqlConnection connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Name))
            using (SqlCommand command = new SqlCommand("insert into HL7_Queue (ListenDate, MessageText) values (getdate(), @MessageText)", connection))
            {
                command.Parameters.AddWithValue("@MessageText", messageText);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        internal static string Scalar(string sql)
        {
            using (SqlConnection connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Name))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                connection.Open();
                return System.Convert.ToString(command.ExecuteScalar());
            }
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
