using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.WinRecs;
using Microsoft.Data.SqlClient;
using Xunit;

namespace WinRecs.Tests
{
    /// <summary>
    /// The region links of a maintenance record as the maintenance screens show them (MaintenanceProfileLink over
    /// the regions of REGN_LookUp, multiple select): "Allow Access to All" and a single region exclude each other,
    /// and Keep marks the ticked regions selected — the links the elements then save (USER_RegionLink, ...).
    /// </summary>
    public class MaintenanceProfileLinkTests
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        private static void AddRegions()
        {
            using (SqlConnection connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Database))
            using (SqlCommand command = new SqlCommand(
                "delete from regn_lookup where recordid in (990801, 990802); " +
                "insert into regn_lookup (recordid, usercode, userdescription) values (990801, 'R1', 'Test Region North'), (990802, 'R2', 'Test Region South');", connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        private static IEnumerable<CheckBox> CheckBoxes(Control control)
        {
            foreach (Control child in control.Controls)
            {
                if (child is CheckBox) yield return (CheckBox)child;
                foreach (CheckBox inner in CheckBoxes(child)) yield return inner;
            }
        }

        [Fact]
        public void TickingARegion_ClearsAll_AndKeepSelectsOnlyThatRegion_TickingAllClearsIt()
        {
            AddRegions();
            cDataAccessFactory.Create(false, eDataSource.MSSQL, "localhost", Database);

            cMaintenanceProfileLinks links = new cMaintenanceProfileLinks(true);
            links.Build(eMaintenanceProfileLink.Region);
            MaintenanceProfileLink profileLink = new MaintenanceProfileLink();

            Assert.True(profileLink.Build(eMaintenanceProfileLink.Region, links));

            CheckBox all = CheckBoxes(profileLink).Single(c => c.Name == "chkAll");
            CheckBox north = CheckBoxes(profileLink).Single(c => c.Tag is cMaintenanceProfileLink && ((cMaintenanceProfileLink)c.Tag).RecordID == 990801);
            Assert.Equal(CheckState.Checked, all.CheckState);

            north.CheckState = CheckState.Checked;
            profileLink.Keep();

            Assert.Equal(CheckState.Unchecked, all.CheckState);
            Assert.True(links[990801].IsSelected);
            Assert.False(links[990802].IsSelected);

            all.CheckState = CheckState.Checked;
            profileLink.Keep();

            Assert.Equal(CheckState.Unchecked, north.CheckState);
            Assert.False(links[990801].IsSelected);
        }

        /// <summary>The single-select list shown from given links (no elements behind it): OK keeps the chosen region.</summary>
        [Fact]
        public void ChoosingOneRegionFromGivenLinks_KeepSelectsIt()
        {
            AddRegions();
            cDataAccessFactory.Create(false, eDataSource.MSSQL, "localhost", Database);

            cMaintenanceProfileLinks links = new cMaintenanceProfileLinks(false);
            links.Build(eMaintenanceProfileLink.Region);
            RecordToolWindowsTests.Sql("delete from regn_lookup where recordid in (990801, 990802);");
            MaintenanceProfileLink profileLink = new MaintenanceProfileLink();
            Assert.True(profileLink.Build(eMaintenanceProfileLink.Region, links));

            RadioButton south = LookUpCodesAndInstitutionTests.All(profileLink).OfType<RadioButton>().Single(r => r.Tag is cMaintenanceProfileLink && ((cMaintenanceProfileLink)r.Tag).RecordID == 990802);
            south.Checked = true;
            profileLink.Keep();

            Assert.True(links[990802].IsSelected);
            Assert.False(links[990801].IsSelected);
        }
    }
}
