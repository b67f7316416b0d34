using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.ModuleManagement;
using LORLANIX.WinRecs;
using Microsoft.Data.SqlClient;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using Xunit;
using MenuItem = Xceed.SmartUI.Controls.MenuBar.MenuItem;

namespace WinRecs.Tests
{
    /// <summary>
    /// The Tools, Options and Maintenance menus of the main window for the signed-in user (WINRECS, user 2, the seeded
    /// administrator): the entries cToolsMenu, cOptionsMenu and cMaintenanceMenu give follow the user's shipped profile elements. Each entry's Tag is
    /// the work type its click opens; an entry the profile does not grant is a null slot.
    /// </summary>
    public class MainMenusTests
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

        private static ICoreController SignIn()
        {
            var controller = new cCoreController();
            controller.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);
            return controller;
        }

        private static eMaintenanceWorkType[] WorkTypes(List<MenuItem> items)
        {
            return items.Where(i => i != null && i.Tag is eMaintenanceWorkType).Select(i => (eMaintenanceWorkType)i.Tag).ToArray();
        }

        [Fact]
        public void ToolsMenu_ListsTheToolsTheSeededAdministratorsProfileAllows()
        {
            // The shipped access elements of the seeded administrator (db/seed): every tool Y.
            ICoreController coreController = SignIn();

            List<MenuItem> items = new cToolsMenu(coreController).Execute(null);

            eMaintenanceWorkType[] tools = WorkTypes(items);
            Assert.Contains(eMaintenanceWorkType.AbstractProfile, tools);
            Assert.Contains(eMaintenanceWorkType.DatabaseUpdate, tools);
            Assert.Contains(eMaintenanceWorkType.PurgeRecover, tools);
        }

        [Fact]
        public void OptionsMenu_OffersTheSeededAdministratorEveryProfile()
        {
            ICoreController coreController = SignIn();

            List<MenuItem> items = new cOptionsMenu(coreController.CoreControlDetail.Profile).Execute(null);

            Assert.Equal(new[] { eMaintenanceWorkType.UserProfile, eMaintenanceWorkType.ControlFile, eMaintenanceWorkType.RegionProfile,
                eMaintenanceWorkType.HospitalProfile, eMaintenanceWorkType.InstitutionProfile }, WorkTypes(items));
        }

        [Fact]
        public void MaintenanceMenu_OffersTheSeededAdministratorEveryMaintenance()
        {
            // Report Maintenance needs ReportFunctions Y and look-up security R or F, both shipped for the administrator.
            ICoreController coreController = SignIn();

            List<MenuItem> items = new cMaintenanceMenu(coreController.CoreControlDetail.Profile).Execute(null);

            Assert.Equal(new[] { eMaintenanceWorkType.LookUp, eMaintenanceWorkType.Provider, eMaintenanceWorkType.Project,
                eMaintenanceWorkType.Reports, eMaintenanceWorkType.AutoBatch }, WorkTypes(items));
        }
    
        /// <summary>
        /// Sign-in user 9201 (region 9202, hospital 9203 whose licence key row holds no valid key) with a
        /// USER_ModuleOperations row, read access, for every module, as the user profile screen keeps them.
        /// </summary>
        private static void AddUserWithEveryModule()
        {
            var sql = new System.Text.StringBuilder(
                "delete from user_authenticate where recordid = 9201; delete from user_profile where recordid = 9201; " +
                "delete from user_moduleoperations where recordid = 9201; delete from user_regionlink where recordid = 9201; " +
                "delete from user_hospitallink where recordid = 9201; delete from regn_lookup where recordid = 9202; " +
                "delete from hosp_lookup where recordid = 9203; delete from hosp_cdkey where recordid = 9203; " +
                "insert into user_authenticate (recordid, username, passwordattempt) values (9201, 'menus9201', 0); " +
                "insert into user_profile (recordid, lastname, firstname, roleid, regionid, hospitalid) values (9201, 'Menus', 'Test', 0, 9202, 9203); " +
                "insert into user_regionlink values (9201, 9202); insert into user_hospitallink values (9201, 9203); " +
                "insert into regn_lookup (recordid, usercode, userdescription) values (9202, 'R9', 'Region nine'); " +
                "insert into hosp_lookup (recordid, regionid, usercode, userdescription) values (9203, 9202, 'H9', 'Hospital nine'); " +
                "insert into hosp_cdkey (recordid, cdkey, productkey) values (9203, 'ABCD-EFGH', 'P-1'); " +
                "insert into user_moduleoperations (recordid, appid, read, new, edit, delete, purge, print, submit, correct) values ");
            int[] modules = System.Enum.GetValues(typeof(eModuleID)).Cast<int>().Where(id => id > 0).Distinct().ToArray();
            sql.Append(string.Join(", ", modules.Select(id => "(9201, " + id + ", 1, 0, 0, 0, 0, 0, 0, 0)")));
            Execute(sql.ToString());
        }

        [Fact]
        public void ModulesMenu_WithNoLicensedModule_OffersNoModuleToOpen()
        {
            // The user may read every module, but the hospital's licence key is not valid, so sign-in
            // leaves no module operation open and the Modules menu has nothing to offer.
            AddUserWithEveryModule();
            var coreController = new cCoreController();
            coreController.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 9201L);
            var modules = new cModuleMenuItems(coreController);

            List<SmartItem> groups = modules.Menu(null);

            Assert.Equal(4, groups.Count);
            Assert.All(groups, group => Assert.Null(group));
            Assert.Equal(0, modules.Count);
            Assert.Equal(eModuleID.None, modules.ModuleID);
        }

        [Fact]
        public void RecentRecords_OfTwoModulesWhoseNumberAndKeyRunTogetherAlike_KeepTheirOwnRecords()
        {
            // DAD (10000) record 15 and VALREFEN discharge (100001) record 5 both read 1000015 when written together.
            var recent = new cRecentMenuItems();
            recent.Include(new cRecentMenuItem(2, eModuleID.CurrentDAD, 15, "DAD 15", 0));
            recent.Include(new cRecentMenuItem(2, eModuleID.CurrentVALREFEN_Disch, 5, "VALREFEN 5", 0));

            Assert.Equal(new[] { "CurrentVALREFEN_Disch 5 VALREFEN 5", "CurrentDAD 15 DAD 15" },
                recent.Select(i => i.ModuleID + " " + i.RecordKey + " " + i.MenuCaption).ToArray());
        }

        /// <summary>A left click at the middle of the bounds, as the message loop hands the button messages to the control.</summary>
        internal static void Click(Control control, System.Drawing.Rectangle bounds)
        {
            IntPtr at = (IntPtr)((bounds.Y + bounds.Height / 2) << 16 | (bounds.X + bounds.Width / 2));
            foreach (Message m in new[] { Message.Create(control.Handle, 0x201, (IntPtr)1, at), Message.Create(control.Handle, 0x202, IntPtr.Zero, at) })
            {
                typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(control, new object[] { m });
            }
        }

        [Fact]
        public void MenuBar_AClickOnMaintenanceOpensItsDropDown_AndAClickOnLookUpOpensItsWindow()
        {
            // The main window as the sign-in shows it, behind the licence check.
            ICoreController controller = SignIn();
            BehindTheLicence.Grant(controller.CoreControlDetail);
            fWinRecs window = new fWinRecs(eLaunchCode.NORMAL, controller);
            window.Show();
            Application.DoEvents(); // painted, so the bar's items are laid out

            Click(window.Controls.OfType<SmartMenuBar>().Single(), window.mnuMaintenance.Bounds);

            Application.DoEvents();
            Assert.True(window.mnuMaintenance.IsDropDownOpen);
            SmartItem lookUp = window.mnuMaintenance.Items.Cast<SmartItem>().Single(i => eMaintenanceWorkType.LookUp.Equals(i.Tag));
            var opened = new List<Form>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList()) { opened.Add(f); f.Close(); } };
                timer.Start();
                Click(window.mnuMaintenance.DropDownForm.SmartControl, lookUp.Bounds);
            }
            Assert.Equal("WinRecs Maintenance - Look Up", Assert.IsAssignableFrom<fMaintenance>(Assert.Single(opened)).Text);
            Assert.False(window.mnuMaintenance.IsDropDownOpen);
            window.Close();
        }
    }
}
