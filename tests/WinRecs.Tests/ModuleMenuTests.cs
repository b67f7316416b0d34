using System;
using System.Linq;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;
using LORLANIX.WinRecs;
using Microsoft.Data.SqlClient;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using Xunit;

namespace WinRecs.Tests
{
    /// <summary>
    /// The menu bar of a module window (ModuleSubToolWindow.BuildMenuStrip): cModuleSpecifiMenuFactory
    /// picks the module's own menu and GetMenuBar builds it for the signed-in user (WINRECS, user 2);
    /// here for a NACRS Level 3 module, made as cModuleCreate makes it (GetModule, owner System).
    /// </summary>
    public class ModuleMenuTests : System.IDisposable
    {
        private static readonly string Database = System.Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        private static void Execute(string sql)
        {
            using (SqlConnection connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Database))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        public ModuleMenuTests()
        {
            Dispose();
        }

        public void Dispose()
        {
            Execute("delete from user_elements where recordid = 2 and keycode = 'RecordProfileNACRS';");
        }

        private static IModule NacrsLevel3(string recordProfileNACRS)
        {
            Execute("insert into user_elements values (2, 'RecordProfileNACRS', '" + recordProfileNACRS + "');");
            var controller = new cCoreController();
            controller.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);
            return controller.GetModule(eModuleOwner.Module, eModuleID.CurrentNACRS3);
        }

        private static SmartItem Item(SmartItemCollection items, string name)
        {
            return items.Cast<SmartItem>().Single(i => i.Name == name);
        }

        [Fact]
        public void NacrsModuleMenu_ShowsTheItemsTheUsersProfileGrants()
        {
            IModule module = NacrsLevel3("True");

            IModuleSpecificMenu menu = cModuleSpecifiMenuFactory.Create(module.CoreController, module);
            SmartMenuBar menuBar = menu.GetMenuBar();

            Assert.IsType<cMenuNACRS>(menu);
            Assert.Equal(new[] { "mnuFileSettings", "mnuAutoCode", "mnuAction" }, menuBar.Items.Cast<SmartItem>().Select(i => i.Name).ToArray());
            // No re-set/correct element for the user: File Settings is hidden; the profile (not the clone) auto-code is offered.
            Assert.False(Item(menuBar.Items, "mnuFileSettings").Visible);
            SmartItem autoCode = Item(menuBar.Items, "mnuAutoCode");
            Assert.True(autoCode.Visible);
            Assert.True(Item(autoCode.Items, "mnuProfile").Visible);
            Assert.False(Item(autoCode.Items, "mnuClone").Visible);
            // A Level 3 record can only move to Clinic Lite.
            Assert.Equal(new[] { "mnuChangToClinicLite" }, Item(menuBar.Items, "mnuAction").Items.Cast<SmartItem>().Select(i => i.Name).ToArray());
            menu.Dispose();
        }

        [Fact]
        public void ChangeToClinicLite_RefusesARecordNotMarkedUnsubmitted()
        {
            IModule module = NacrsLevel3("False");
            module.New();
            SmartMenuBar menuBar = cModuleSpecifiMenuFactory.Create(module.CoreController, module).GetMenuBar();
            Assert.False(Item(menuBar.Items, "mnuAutoCode").Visible);
            string moduleBefore = module.Fields["FK30003"].FieldElements[1][eFieldValueKey.System];

            // The refusal is an information box: read and close it as the user would, as soon as it waits for the user.
            string shown = null;
            EventHandler answer = (s, e) =>
            {
                Form box = Application.OpenForms.OfType<fMessageBoxScreen>().FirstOrDefault(f => f.Visible);
                if (box == null) return;
                shown = string.Join(" ", Descendants(box).OfType<Label>().Select(l => l.Text));
                box.Close();
            };
            Application.Idle += answer;
            try
            {
                Item(Item(menuBar.Items, "mnuAction").Items, "mnuChangToClinicLite").PerformClick();
            }
            finally
            {
                Application.Idle -= answer;
            }

            Assert.Contains("has been submitted, the NACRS Level can not be changed", shown);
            Assert.Equal(moduleBefore, module.Fields["FK30003"].FieldElements[1][eFieldValueKey.System]);
        }

        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control grandChild in Descendants(child)) yield return grandChild;
            }
        }
    }
}
