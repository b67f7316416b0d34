using LORLANIX.GrouperEngine;
using Xunit;

namespace Grouper.Tests
{
    /// <summary>
    /// Inpatient (CMG) grouping of a DAD abstract for methodology year 2024 through the COM facade, as the DAD module
    /// grouper (028 cModuleGrouperDAD) calls it. Reads the tGrouper_CMG_* tables of the test database (WINRECS_PGDATABASE,
    /// default winrecs): the shipped methodology rows of 2024 (db/seed/52_grouper_methodology.sql).
    /// </summary>
    public class CmgGroupingTests
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_PGDATABASE") ?? "winrecs";

        /// <summary>A man of 70 admitted in June 2024 with pneumonia (J189) as his main diagnosis, staying <paramref name="lengthOfStay"/> days.</summary>
        private static ComInterOpClass PneumoniaAbstract(string lengthOfStay)
        {
            ComInterOpClass grouper = new ComInterOpClass();
            grouper.SetIs30(true);
            grouper.SetServerName("localhost");
            grouper.SetDatabaseName(Database);
            grouper.SetGrouperYear("2024");
            grouper.SetAgeCode("Y");
            grouper.SetAgeUnits("70");
            grouper.SetGender("M");
            grouper.SetLengthOfStay(lengthOfStay);
            grouper.SetAcuteLengthOfStay(lengthOfStay);
            grouper.SetDischargeDisp("04");
            grouper.SetEntryCode("E");
            grouper.SetAdmitDate("20240601");
            grouper.SetInstType("1");
            grouper.SetDiagnosisCode("J189", 1);
            grouper.SetDiagnosisType("M", 1);
            return grouper;
        }

        [Fact]
        public void DadAbstractWithPneumoniaIsGroupedWithItsWeight()
        {
            ComInterOpClass grouper = PneumoniaAbstract("5");

            bool failed = grouper.CalculateCMG();

            Assert.False(failed, grouper.GetGrouperError());
            Assert.Equal("139", grouper.GetCMGValue());
            Assert.Equal("05", grouper.GetMCCValue());
            Assert.Equal("Pneumonia", grouper.GetCMGDescription());
            Assert.Equal("F", grouper.GetAgeCategoryCode());
            Assert.Equal("0001.2345", grouper.GetRIWValue());
            Assert.Equal("006.2", grouper.GetELOS());
            Assert.Equal("021", grouper.GetTRIM());
        }

        [Fact]
        public void SecondaryDiagnosisTypedWithAnApostropheIsLookedUpAsAnUnknownCode()
        {
            ComInterOpClass grouper = PneumoniaAbstract("5");
            grouper.SetDiagnosisCode("I1'0", 2);
            grouper.SetDiagnosisType("1", 2);

            bool failed = grouper.CalculateCMG();

            Assert.False(failed, grouper.GetGrouperError());
            Assert.Equal("139", grouper.GetCMGValue());
            Assert.Equal("0001.2345", grouper.GetRIWValue());
        }

        [Fact]
        public void AbstractWithNonNumericLengthOfStayGetsTheInvalidStayCode()
        {
            ComInterOpClass grouper = PneumoniaAbstract("x");

            bool failed = grouper.CalculateCMG();

            Assert.False(failed, grouper.GetGrouperError());
            Assert.Equal("139", grouper.GetCMGValue());
            Assert.Equal("97", grouper.GetIP_RIW_ATypical_Code());
        }
    }
}
