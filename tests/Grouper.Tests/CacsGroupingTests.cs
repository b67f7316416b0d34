using LORLANIX.GrouperEngine;
using Microsoft.Data.SqlClient;
using Xunit;

namespace Grouper.Tests
{
    /// <summary>
    /// Ambulatory (CACS) grouping for methodology year 2019 through the COM facade, as the NACRS/SDS module groupers call it.
    /// Reads the tGrouper_CACS_* tables of the test database (WINRECS_PGDATABASE, default winrecs); the rows are added here.
    /// </summary>
    public class CacsGroupingTests : IDisposable
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_PGDATABASE") ?? "winrecs";

        private static readonly string[] Rows =
        {
            "insert into tGrouper_CACS_Logic (methodology_year, logic_type_code, cacs_partition_code, branch_code, cacs_split1_code, cacs_split2_code, cacs_split3_code, cacs_split4_code, mac_code, cacs_code) values (@year, '0', 'D', '002', '000', '000', '000', '000', @mac, @cacs)",
            "insert into tGrouper_CACS_Age_Category_Assign (methodology_year, age_code, age_num, cacs_age_category_code) values (@year, 'Y', 40, 'A')",
            "insert into tGrouper_CACS_Base_Riw (methodology_year, cacs_code, cacs_age_category_code, cacs_anaesthetic_code, cacs_base_riw) values (@year, @cacs, 'A', '8', 0.0512)",
            "insert into tGrouper_CACS_CACS (methodology_year, cacs_code, cacs_long_e_desc) values (@year, @cacs, 'Test group for disposition 61')",
        };

        public CacsGroupingTests()
        {
            Dispose();
            foreach (string row in Rows) Execute(row);
        }

        public void Dispose()
        {
            Execute("delete from tGrouper_CACS_Logic where methodology_year = @year and cacs_code = @cacs");
            Execute("delete from tGrouper_CACS_Age_Category_Assign where methodology_year = @year and age_code = 'Y' and age_num = 40");
            Execute("delete from tGrouper_CACS_Base_Riw where methodology_year = @year and cacs_code = @cacs");
            Execute("delete from tGrouper_CACS_CACS where methodology_year = @year and cacs_code = @cacs");
        }

        private static void Execute(string sql)
        {
            using (SqlConnection connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Database))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                command.Parameters.AddWithValue("@year", 2019);
                command.Parameters.AddWithValue("@mac", "99");
                command.Parameters.AddWithValue("@cacs", "Q901");
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        internal static ComInterOpClass NewVisit(string levelCode)
        {
            ComInterOpClass grouper = new ComInterOpClass();
            grouper.SetIs30(true);
            grouper.SetServerName("localhost");
            grouper.SetDatabaseName(Database);
            grouper.SetGrouperYear("2019");
            grouper.SetMISCode("");
            grouper.SetLevelCode(levelCode);
            grouper.SetAgeCode("Y");
            grouper.SetAgeUnits("40");
            grouper.SetGender("F");
            grouper.SetDischargeDisp("61");
            grouper.SetDiagnosisCode("R51", 1);
            return grouper;
        }

        [Fact]
        public void Level3VisitWithDisposition61IsGroupedWithItsWeight()
        {
            ComInterOpClass grouper = NewVisit("3");

            bool failed = grouper.CalculateCACS();

            Assert.False(failed);
            Assert.Equal("Q901", grouper.GetCACSValue());
            Assert.Equal("99", grouper.GetMACValue());
            Assert.Equal("A", grouper.GetCACSAgeCategory());
            Assert.Equal("0000.0512", grouper.GetACWValue());
            Assert.Equal("Test group for disposition 61", grouper.GetCACSDescription());
        }
    }

    /// <summary>A visit that is not level 2 or 3 gets no CACS group; no table is read.</summary>
    public class CacsRefusalTests
    {
        [Fact]
        public void Level1VisitIsNotGrouped()
        {
            ComInterOpClass grouper = CacsGroupingTests.NewVisit("1");

            bool failed = grouper.CalculateCACS();

            Assert.False(failed);
            Assert.Equal("", grouper.GetCACSValue());
            Assert.Equal("", grouper.GetACWValue());
        }
    }
}
