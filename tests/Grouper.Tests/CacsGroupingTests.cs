using LORLANIX.GrouperEngine;
using Xunit;

namespace Grouper.Tests
{
    /// <summary>
    /// Ambulatory (CACS) grouping for methodology year 2019 through the COM facade, as the NACRS/SDS module groupers call it.
    /// Reads the tGrouper_CACS_* tables of the test database (WINRECS_PGDATABASE, default winrecs): the shipped methodology rows of
    /// 2019 (db/seed/52_grouper_methodology.sql).
    /// </summary>
    public class CacsGroupingTests
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_PGDATABASE") ?? "winrecs";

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
            Assert.Equal("Visit disposition 61", grouper.GetCACSDescription());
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
