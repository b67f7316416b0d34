using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using Microsoft.Data.SqlClient;

// The test classes share the sign-in rows, so they run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ModuleManagement.Tests
{
    /// <summary>
    /// The test database (WINRECS_TEST_DB, default winrecs, made by db/setup-db.sh) reached through the
    /// program's own data access (cDataAccessFactory); Execute adds or removes test rows directly.
    /// </summary>
    internal static class Database
    {
        internal static readonly string Name = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        internal static void Open() => cDataAccessFactory.Create(false, eDataSource.MSSQL, "localhost", Name);

        /// <summary>
        /// Sign-in user 9101 (region 9102, hospital 9103 with a licence key row) with two modules: patient index and DAD.
        /// </summary>
        internal static void AddSignInUser()
        {
            Execute(
                "delete from user_authenticate where recordid = 9101; delete from user_profile where recordid = 9101; " +
                "delete from user_moduleoperations where recordid = 9101; delete from user_regionlink where recordid = 9101; " +
                "delete from user_hospitallink where recordid = 9101; delete from regn_lookup where recordid = 9102; " +
                "delete from hosp_lookup where recordid = 9103; delete from hosp_cdkey where recordid = 9103; " +
                "insert into user_authenticate (recordid, username, passwordattempt) values (9101, 'coder9101', 0); " +
                "insert into user_profile (recordid, lastname, firstname, roleid, regionid, hospitalid) values (9101, 'Coder', 'Test', 0, 9102, 9103); " +
                "insert into user_regionlink values (9101, 9102); insert into user_hospitallink values (9101, 9103); " +
                "insert into user_moduleoperations (recordid, appid, read, new, edit, delete, purge, print, submit, correct) values " +
                " (9101, 1, 1, 1, 1, 0, 0, 1, 0, 0), (9101, 10000, 1, 0, 1, 0, 0, 0, 0, 0); " +
                "insert into regn_lookup (recordid, usercode, userdescription) values (9102, 'R1', 'Region one'); " +
                "insert into hosp_lookup (recordid, regionid, usercode, userdescription) values (9103, 9102, 'H1', 'Hospital one'); " +
                "insert into hosp_cdkey (recordid, cdkey, productkey) values (9103, 'ABCD-EFGH', 'P-1');");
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
