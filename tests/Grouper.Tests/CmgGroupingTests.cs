using LORLANIX.GrouperEngine;
using Microsoft.Data.SqlClient;
using Xunit;

namespace Grouper.Tests
{
    /// <summary>
    /// Inpatient (CMG) grouping of a DAD abstract for methodology year 2024 through the COM facade, as the DAD module
    /// grouper (028 cModuleGrouperDAD) calls it. Reads the tGrouper_CMG_* tables of the test database (WINRECS_PGDATABASE,
    /// default winrecs); the methodology rows a site would load are added here.
    /// </summary>
    public class CmgGroupingTests : IDisposable
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_PGDATABASE") ?? "winrecs";

        private static readonly string[] Tables =
        {
            "tGrouper_CMG_MCC_ASSIGN", "tGrouper_CMG_MCC_LOGIC", "tGrouper_CMG_BRANCH_LOGIC", "tGrouper_CMG_CMG_LOGIC", "tGrouper_CMG_CMG",
            "tGrouper_CMG_CMG_AGE_CATEGORY_ASSIGN", "tGrouper_CMG_BASE_ELOS_RIW",
        };

        private static readonly string[] Rows =
        {
            "insert into tGrouper_CMG_MCC_ASSIGN (methodology_year, classification_code, diag_code, gender_code, mcc_code, mcc_subpartition_code, branch_code) values (@year, '0', 'J189', null, '05', '1', '001')",
            "insert into tGrouper_CMG_MCC_LOGIC (methodology_year, mcc_code, logic_type_code) values (@year, '05', '2')",
            "insert into tGrouper_CMG_BRANCH_LOGIC (methodology_year, mcc_code, mcc_partition_code, mcc_subpartition_code, branch_code, branch_rank, number_of_splits, cmg_split1_code, cmg_split2_code, cmg_split3_code, cmg_split4_code, cmg_split5_code, cmg_split6_code, cmg_split7_code) values (@year, '05', 'D', '1', '001', 1, 0, '000', '000', '000', '000', '000', '000', '000')",
            "insert into tGrouper_CMG_CMG_LOGIC (methodology_year, mcc_code, mcc_subpartition_code, mcc_partition_code, branch_code, cmg_split1_code, cmg_split2_code, cmg_split3_code, cmg_split4_code, cmg_split5_code, cmg_split6_code, cmg_split7_code, cmg_code) values (@year, '05', '1', 'D', '001', '000', '000', '000', '000', '000', '000', '000', @cmg)",
            "insert into tGrouper_CMG_CMG (methodology_year, cmg_code, cmg_long_e_desc, comorbidity_assign_code) values (@year, @cmg, 'Test pneumonia group', 'N')",
            "insert into tGrouper_CMG_CMG_AGE_CATEGORY_ASSIGN (methodology_year, mcc_code, age_code, age_units, cmg_age_category_code) values (@year, '05', 'Y', 70, 'F')",
            "insert into tGrouper_CMG_BASE_ELOS_RIW (methodology_year, cmg_code, cmg_age_category_code, base_elos_days, base_ip_riw, base_opd, base_pd, base_trim_days) values (@year, @cmg, 'F', 6.2, 1.2345, 0, 0, 21)",
        };

        public CmgGroupingTests()
        {
            Dispose();
            foreach (string row in Rows) Execute(row);
        }

        public void Dispose()
        {
            foreach (string table in Tables) Execute("delete from " + table + " where methodology_year = @year");
        }

        private static void Execute(string sql)
        {
            using (SqlConnection connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Database))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                command.Parameters.AddWithValue("@year", 2024);
                command.Parameters.AddWithValue("@cmg", "139");
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        [Fact]
        public void DadAbstractWithPneumoniaIsGroupedWithItsWeight()
        {
            ComInterOpClass grouper = new ComInterOpClass();
            grouper.SetIs30(true);
            grouper.SetServerName("localhost");
            grouper.SetDatabaseName(Database);
            grouper.SetGrouperYear("2024");
            grouper.SetAgeCode("Y");
            grouper.SetAgeUnits("70");
            grouper.SetGender("M");
            grouper.SetLengthOfStay("5");
            grouper.SetAcuteLengthOfStay("5");
            grouper.SetDischargeDisp("04");
            grouper.SetEntryCode("E");
            grouper.SetAdmitDate("20240601");
            grouper.SetInstType("1");
            grouper.SetDiagnosisCode("J189", 1);
            grouper.SetDiagnosisType("M", 1);

            bool failed = grouper.CalculateCMG();

            Assert.False(failed, grouper.GetGrouperError());
            Assert.Equal("139", grouper.GetCMGValue());
            Assert.Equal("05", grouper.GetMCCValue());
            Assert.Equal("Test pneumonia group", grouper.GetCMGDescription());
            Assert.Equal("F", grouper.GetAgeCategoryCode());
            Assert.Equal("0001.2345", grouper.GetRIWValue());
            Assert.Equal("006.2", grouper.GetELOS());
            Assert.Equal("021", grouper.GetTRIM());
        }
    }
}
