using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;
using LORLANIX.WinRecs;
using Microsoft.Data.SqlClient;
using Xunit;

namespace WinRecs.Tests
{
    /// <summary>
    /// The grouper tool window (View > Grouper: GrouperToolWindow -> GrouperSubToolWindow -> GrouperCACS_NACRS) over a
    /// level-3 NACRS visit of the signed-in user (WINRECS, user 2): entering the diagnosis fires the module's grouper
    /// trigger, the CACS grouper (024, the shipped methodology rows of 2019) groups the visit and the window shows the result.
    /// Behind the licence: the hospital licence grants no grouper, so the CACS grouper permission is granted on the
    /// signed-in profile; the NACRS3 fields are those db/seed ships, the problem code set to trigger the grouper.
    /// </summary>
    public class GrouperWindowTests : IDisposable
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        private static void Execute(string sql)
        {
            using (SqlConnection connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Database))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        public GrouperWindowTests()
        {
            Dispose();
            // The problem code triggers the grouper (a site's field setup: FLD_Fields.FieldTrigger of the shipped NACRS field).
            Execute(
                $"update fld_fields set fieldtrigger = {(int)eFieldTrigger.Green} where fieldid = 30704; " +
                "insert into user_elements values (2, 'ThreeM_System', '5');");
        }

        public void Dispose()
        {
            Execute(
                "update fld_fields set fieldtrigger = 0 where fieldid = 30704; " +
                "delete from user_elements where recordid = 2 and keycode in ('ThreeM_System', 'ProvinceNumber');");
        }

        /// <summary>The licence's grouper permissions with the grouper and the CACS groupers granted (as a licence granting them reports them).</summary>
        private class CacsGranted : IProfileCDKey
        {
            public long HospitalLink => 1;
            public eCDKeyPermission this[eModuleID key] => eCDKeyPermission.NONE;
            public eCDKeyPermission SubmitIAR => eCDKeyPermission.NONE;
            public eCDKeyPermission BatchInterface => eCDKeyPermission.NONE;
            public eCDKeyPermission ProviderInterface => eCDKeyPermission.NONE;
            public eCDKeyPermission BatchGrouper => eCDKeyPermission.FULL;
            public eCDKeyPermission EditEngine => eCDKeyPermission.NONE;
            public eCDKeyPermission CodeFinder3M => eCDKeyPermission.NONE;
            public eCDKeyPermission CMG_Grouper => eCDKeyPermission.NONE;
            public eCDKeyPermission DPG_Grouper => eCDKeyPermission.NONE;
            public eCDKeyPermission CACS_Grouper => eCDKeyPermission.READ;
            public eCDKeyPermission VALREFEN_Grouper => eCDKeyPermission.NONE;
            public eCDKeyPermission MHRS_Grouper => eCDKeyPermission.NONE;
            public eCDKeyPermission MDS_Grouper => eCDKeyPermission.NONE;
            public eCDKeyPermission HIG_Grouper => eCDKeyPermission.NONE;
            public eCDKeyPermission CACSON_Grouper => eCDKeyPermission.READ;
            public eCDKeyPermission CheckEditEngine(long hospitalLink) => eCDKeyPermission.NONE;
        }

        /// <summary>A new level-3 NACRS visit open in the grouper window, as View > Grouper shows it for the active module.</summary>
        private static GrouperToolWindow GrouperWindowOnNewVisit(out IModule module)
        {
            var coreController = new cCoreController();
            coreController.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);
            IProfile profile = coreController.CoreControlDetail.Profile;
            profile.GetType().GetProperty(nameof(IProfile.ProfileCDKey)).SetValue(profile, new CacsGranted());

            module = coreController.GetModule(eModuleOwner.Module, eModuleID.CurrentNACRS3);
            var window = new GrouperToolWindow("grouper", coreController);
            window.CreateSubTool(module);
            window.ActivateSubTool(module);
            module.New();
            window.ShowSubTool(module);
            return window;
        }

        /// <summary>The visit's fields as the coder enters them (FK30704, the diagnosis, last: it carries the grouper trigger).</summary>
        private static void EnterVisit(IModule module)
        {
            module.ModuleElement.RecordElement.FiscalYear = 2019;
            module.Fields["FK30109"].FieldElements[1][eFieldValueKey.NoRule] = "1979/01/01";
            module.Fields["FK30122"].FieldElements[1][eFieldValueKey.NoRule] = "Y";
            module.Fields["FK30123"].FieldElements[1][eFieldValueKey.NoRule] = "40";
            module.Fields["FK30108"].FieldElements[1][eFieldValueKey.NoRule] = "F";
            module.Fields["FK30409"].FieldElements[1][eFieldValueKey.NoRule] = "61";
            module.Fields["FK30704"].FieldElements[1][eFieldValueKey.NoRule] = "R51";
        }

        private static Dictionary<string, string> Shown(Control window)
        {
            Xceed.Grid.GridControl grid = Controls(window).OfType<Xceed.Grid.GridControl>().Single();
            return grid.DataRows.Cast<Xceed.Grid.DataRow>().ToDictionary(row => ((IFieldElement)row.Tag).FieldDetail.FieldKey, row => (string)row.Cells[1].Value);
        }

        private static IEnumerable<Control> Controls(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control inner in Controls(child)) yield return inner;
            }
        }

        [Fact]
        public void EnteringTheDiagnosis_GroupsTheVisit_AndTheGrouperWindowShowsItsCacs()
        {
            GrouperToolWindow window = GrouperWindowOnNewVisit(out IModule module);

            EnterVisit(module);

            Dictionary<string, string> shown = Shown(window);
            Assert.Equal("Q901", shown["FK38005"]);
            Assert.Equal("Visit disposition 61", shown["FK38006"]);
            Assert.Equal("99", shown["FK38007"]);
            Assert.Equal("0.0512", shown["FK38008"]);
            window.Dispose();
        }

        [Theory]
        [InlineData("ON", true)]
        [InlineData("BC", false)]
        public void HbamWeightRow_IsShownForOntarioOnly(string province, bool shown)
        {
            Execute("insert into user_elements values (2, 'ProvinceNumber', '" + province + "');");
            GrouperToolWindow window = GrouperWindowOnNewVisit(out IModule module);

            EnterVisit(module);

            Assert.Equal(shown, Shown(window).ContainsKey("FK38009"));
            Assert.True(Shown(window).ContainsKey("FK38005"));
            window.Dispose();
        }
    }
}
