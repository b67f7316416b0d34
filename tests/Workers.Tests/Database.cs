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

        /// <summary>A module's field definitions for one user (FLD_Fields + FLD_UsersFields, in this order).</summary>
        internal static void Fields(int userId, int appId, params (int id, string table, string column, int mainType, int type)[] fields)
        {
            Execute($"delete from fld_usersfields where userid = {userId} and appid = {appId}; " + string.Concat(fields.Select((f, i) =>
                $"delete from fld_fields where fieldid = {f.id}; insert into fld_fields (fieldid, tablename, columnname, maindatatype, fielddatatype) values ({f.id}, '{f.table}', '{f.column}', {f.mainType}, {f.type}); " +
                $"insert into fld_usersfields (appid, userid, fieldid, sortorder) values ({appId}, {userId}, {f.id}, {i + 1}); ")));
        }

        /// <summary>Number fields kept on the record only (no table), added to the module's field list.</summary>
        internal static void Fields(int userId, int appId, int[] ids) => Execute(string.Concat(ids.Select(id =>
            $"delete from fld_fields where fieldid = {id}; insert into fld_fields (fieldid, tablename, columnname, maindatatype, fielddatatype) values ({id}, '', '', 1, 10); " +
            $"delete from fld_usersfields where userid = {userId} and fieldid = {id}; insert into fld_usersfields (appid, userid, fieldid, sortorder) values ({appId}, {userId}, {id}, {id}); ")));

        /// <summary>The visit history module's fields (2050000) its own code and edit rules use: the chart link (the patient's
        /// record key), user code, module, region/hospital links on VH_Record, institution and visit date on VH_Visit, the rest kept
        /// on the record only.</summary>
        internal static void VisitHistoryFields(int userId) => Fields(userId, 2050000, (2050001, "", "", 1, 1), (2050106, "VH_Record", "PatientID", 1, 10),
            (2050110, "VH_Record", "UserCode", 2, 11), (2050002, "VH_Record", "AppID", 1, 10), (2050102, "", "", 1, 10),
            (2050004, "VH_Record", "IsUserSave", 1, 10), (2050104, "VH_Record", "RegionID", 1, 10), (2050105, "VH_Record", "HospitalID", 1, 10),
            (2050202, "VH_Visit", "InstitutionNumber", 2, 11), (2050203, "VH_Visit", "VisitDate", 3, 30), (2050005, "", "", 2, 11), (2050103, "", "", 1, 10),
            (2050107, "", "", 2, 11), (2050109, "", "", 1, 10), (2050111, "", "", 2, 11), (2050502, "", "", 1, 10), (2050503, "", "", 1, 10), (2050506, "", "", 1, 10),
            (2050113, "", "", 2, 11), (2050114, "", "", 2, 11), (2050115, "", "", 2, 11));

        /// <summary>The patient index module's fields (1) the chart save and its edits use: chart number and region/hospital links on
        /// CPI_Record, the rest (occurrence groups and counts, patient details a visit takes over) kept on the record only.</summary>
        internal static void ChartFields(int userId)
        {
            Fields(userId, 1, (1016, "CPI_Record", "ChartNumber", 2, 11), (1001, "", "", 1, 1), (1012, "CPI_Record", "RegionID", 1, 10),
                (1013, "CPI_Record", "HospitalID", 1, 10), (1003, "", "", 1, 10), (1005, "", "", 2, 11), (1014, "", "", 2, 11), (1017, "", "", 2, 11),
                (1022, "", "", 1, 10), (1027, "", "", 2, 11));
            Fields(userId, 1, new[] { 1502, 1515, 1602, 1617, 1702, 1709, 1802, 1804, 1902, 1905, 2002, 2007, 2102, 2109, 2202, 2207, 2302, 2311, 2402, 2409, 2502, 2505, 1103, 1104, 1105, 1106, 1109, 1113, 1202, 1203, 1204, 1509 });
        }

        /// <summary>The visit history fields a new visit fills from its chart and its edits read; gender and HCN province are lookups
        /// in the schema's main lookup layout 1 (layouts are read once per process).</summary>
        internal static void VisitFromChartFields(int userId)
        {
            Fields(userId, 2050000, new[] { 2050108, 2050302, 2050303, 2050304, 2050305, 2050306, 2050307, 2050308, 2050309, 2050310, 2050311,
                2050204, 2050205, 2050206, 2050207, 2050208, 2050312, 2050402, 2050403, 2050404, 2050405, 2050406, 2050407, 2050408, 2050409, 2050410, 2050411, 2050412 });
            Execute("update fld_fields set maindatatype = 5, fielddatatype = 50, lookuplayout = 1 where fieldid in (2050304, 2050305)");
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
