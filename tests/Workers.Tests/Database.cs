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

        /// <summary>
        /// HL7 queue user 6 (region 9102, hospital 9103 with a licence key row) with the patient index and DAD modules; needs
        /// /tmp/requests/db-028.sql and db-011.sql in the test database.
        /// </summary>
        internal static void AddQueueUser()
        {
            Execute(
                "delete from user_authenticate where recordid = 6; delete from user_profile where recordid = 6; " +
                "delete from user_moduleoperations where recordid = 6; delete from user_regionlink where recordid = 6; " +
                "delete from user_hospitallink where recordid = 6; delete from regn_lookup where recordid = 9102; " +
                "delete from hosp_lookup where recordid = 9103; delete from hosp_cdkey where recordid = 9103; " +
                "insert into user_authenticate (recordid, username, passwordattempt) values (6, 'hl7', 0); " +
                "insert into user_profile (recordid, lastname, firstname, roleid, regionid, hospitalid) values (6, 'Queue', 'HL7', 0, 9102, 9103); " +
                "insert into user_regionlink values (6, 9102); insert into user_hospitallink values (6, 9103); " +
                "insert into user_moduleoperations (recordid, appid, read, new, edit, delete, purge, print, submit, correct) values " +
                " (6, 1, 1, 1, 1, 0, 0, 1, 0, 0), (6, 10000, 1, 1, 1, 0, 0, 0, 0, 0); " +
                "insert into regn_lookup (recordid, usercode, userdescription) values (9102, 'R1', 'Region one'); " +
                "insert into hosp_lookup (recordid, regionid, usercode, userdescription) values (9103, 9102, 'H1', 'Hospital one'); " +
                "insert into hosp_cdkey (recordid, cdkey, productkey) values (9103, 'ABCD-EFGH', 'P-1')");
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
