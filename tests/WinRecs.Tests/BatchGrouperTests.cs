using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.ModuleManagement;
using LORLANIX.Utility;
using LORLANIX.WinRecs;
using LORLANIX.WinRecs.EditEngineControls;
using Microsoft.Data.SqlClient;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;
using Xunit;
using MenuItem = Xceed.SmartUI.Controls.MenuBar.MenuItem;

namespace WinRecs.Tests
{
    /// <summary>
    /// Tools > Batch Grouper (cLoadToolsWorkType, cBatchGrouperElements) for the signed-in user (WINRECS, user 2) whose profile
    /// gives him the batch grouper: a DAD abstract and a NACRS visit entered with Actions > New / Save are grouped for their
    /// period on the shipped methodology rows (CMG 2024, CACS 2019); the results are stored and each run's end is shown.
    /// Behind the licence: the hospital licence grants no grouper, so the grouper permissions are granted on the signed-in
    /// profile as a licence granting them reports them; the user's grouper system (ThreeM_System 5) is his profile's, as GrouperWindowTests
    /// sets it. Every message window is answered OK and its text noted.
    /// </summary>
    public class BatchGrouperTests : IDisposable
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        private static string Sql(string sql, bool scalar = false)
        {
            using (SqlConnection connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Database))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                connection.Open();
                if (scalar) { return Convert.ToString(command.ExecuteScalar()); }
                command.ExecuteNonQuery();
                return null;
            }
        }

        /// <summary>The licence's permissions with the batch grouper and the CMG and CACS groupers granted.</summary>
        private class GroupersGranted : IProfileCDKey
        {
            public long HospitalLink => 1;
            public eCDKeyPermission this[eModuleID key] => eCDKeyPermission.NONE;
            public eCDKeyPermission SubmitIAR => eCDKeyPermission.NONE;
            public eCDKeyPermission BatchInterface => eCDKeyPermission.NONE;
            public eCDKeyPermission ProviderInterface => eCDKeyPermission.NONE;
            public eCDKeyPermission BatchGrouper => eCDKeyPermission.FULL;
            public eCDKeyPermission EditEngine => eCDKeyPermission.NONE;
            public eCDKeyPermission CodeFinder3M => eCDKeyPermission.NONE;
            public eCDKeyPermission CMG_Grouper => eCDKeyPermission.FULL;
            public eCDKeyPermission DPG_Grouper => eCDKeyPermission.NONE;
            public eCDKeyPermission CACS_Grouper => eCDKeyPermission.FULL;
            public eCDKeyPermission VALREFEN_Grouper => eCDKeyPermission.NONE;
            public eCDKeyPermission MHRS_Grouper => eCDKeyPermission.NONE;
            public eCDKeyPermission MDS_Grouper => eCDKeyPermission.NONE;
            public eCDKeyPermission HIG_Grouper => eCDKeyPermission.NONE;
            public eCDKeyPermission CACSON_Grouper => eCDKeyPermission.NONE;
            public eCDKeyPermission CheckEditEngine(long hospitalLink) => eCDKeyPermission.NONE;
        }

        private readonly List<string> shown = new List<string>();
        private readonly System.Windows.Forms.Timer answering = new System.Windows.Forms.Timer { Interval = 50 };
        private readonly fWinRecs window;
        private readonly ICoreController controller;
        private const long Chart = 937001;

        public BatchGrouperTests()
        {
            // The user's grouper system (his profile's; Access Batch Grouper: Y ships) and the site's institutions (inpatient 9371, emergency 9372), as maintenance saves them.
            Sql("delete from user_elements where recordid = 2 and keycode = 'ThreeM_System'; insert into user_elements values (2, 'ThreeM_System', '5'); " +
                "delete from inst_lookup where recordid in (9371, 9372); insert into inst_lookup (recordid, regionid, hospitalid, filterlink, usercode, validatecode, userdescription, validatedescription, validfrom, validto) " +
                "values (9371, 0, 0, '10000', '9371', '9371', 'General Hospital', 'General Hospital', '2000-01-01', '2099-12-31'), " +
                "(9372, 0, 0, '30000', '9372', '9372', 'General Hospital ED', 'General Hospital ED', '2000-01-01', '2099-12-31'); " +
                "delete from cpi_record where recordid = " + Chart + "; insert into cpi_record (recordid, chartnumber, userdescription, ismerge) values (" + Chart + ", 'G937001', 'PATIENT, ANN', 0);");
            var coreController = new cCoreController();
            coreController.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);
            controller = coreController;
            BehindTheLicence.Grant(coreController.CoreControlDetail);
            IProfile profile = coreController.CoreControlDetail.Profile;
            profile.GetType().GetProperty(nameof(IProfile.ProfileCDKey)).SetValue(profile, new GroupersGranted());
            window = new fWinRecs(eLaunchCode.NORMAL, coreController);
            window.Show();
            answering.Tick += (s, e) =>
            {
                foreach (fMessageBoxScreen box in Application.OpenForms.OfType<fMessageBoxScreen>().Where(f => f.Visible).ToList())
                {
                    shown.Add(All(box).OfType<Label>().First().Text);
                    All(box).OfType<Button>().First(b => b.Text.Replace("&", "") == "OK" || b.Text.Replace("&", "") == "Yes").PerformClick();
                }
                // New asks for the patient's chart (the find): the chart is picked as the results list hands it back.
                fFind find = Application.OpenForms.OfType<fFind>().FirstOrDefault(f => f.Visible);
                if (find != null && typeof(fFind).GetProperty("Module", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(find) != null)
                {
                    typeof(fFind).GetProperty("SearchResult").SetValue(find, new cSearchResult(Chart, eModuleID.CentralPatientIndex, 0, 0));
                    find.Close();
                }
            };
            answering.Start();
        }

        public void Dispose()
        {
            answering.Stop();
            window.Dispose();
            Sql("delete from user_elements where recordid = 2 and keycode = 'ThreeM_System'; delete from inst_lookup where recordid in (9371, 9372); delete from cpi_record where recordid = " + Chart + ";");
        }

        private static IEnumerable<Control> All(Control control) => control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        private static IEnumerable<SmartItem> Items(IEnumerable items)
        {
            foreach (SmartItem item in items)
            {
                yield return item;
                foreach (SmartItem child in Items(item.Items)) { yield return child; }
            }
        }

        /// <summary>Modules > (module): stops at the record grid's licence key; the module taken from the controller as
        /// cModuleCreate takes it becomes the dock manager's active module (as in RecordCommandsTests).</summary>
        private IModule OpenFromModulesMenu(eModuleID moduleID)
        {
            SmartItem item = Items(window.mnuModules.Items).First(i => moduleID.Equals(i.Tag));
            SystemException error = Assert.Throws<SystemException>(() => item.PerformClick());
            Assert.IsType<LicenseException>(error.InnerException);
            IModule module = controller.GetModule(eModuleOwner.System, moduleID);
            typeof(cDockWindowManager).GetProperty("ActiveModule").SetValue(cDockWindowManager.GetInstance(), module);
            return module;
        }

        /// <summary>A value typed into the record grid, as the grid commits free text.</summary>
        private static void Type(IModule module, string fieldKey, string text) => module.GetFieldElement(fieldKey)[eFieldValueKey.Input] = text;

        /// <summary>Tools > Batch Grouper, the module's entry picked in its tree, institution and dates entered, then Execute.</summary>
        private void BatchGroup(eMaintenanceWorkAreaType workAreaType, string institution, string from, string to)
        {
            MenuItem item = Items(window.mnuTools.Items).OfType<MenuItem>().Single(i => i.Tag is eMaintenanceWorkType && (eMaintenanceWorkType)i.Tag == eMaintenanceWorkType.BatchGrouper);
            Exception failure = null;
            bool opened = false;
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    fMaintenance maintenance = Application.OpenForms.OfType<fMaintenance>().FirstOrDefault(f => f.Visible);
                    if (maintenance == null) { return; }
                    timer.Stop();
                    opened = true;
                    try
                    {
                        Node node = Items(All(maintenance).OfType<SmartTreeView>().Single().Items).OfType<Node>().Single(n => n.Tag is eMaintenanceWorkAreaType && (eMaintenanceWorkAreaType)n.Tag == workAreaType);
                        node.PerformClick();
                        MaintenanceWorkAreaUserControl workArea = All(maintenance).OfType<MaintenanceWorkAreaUserControl>().Single();
                        Pick(Input(workArea, "mibInstitutionNumber"), institution);
                        Input(workArea, "mibDateFrom").InputText = from;
                        Input(workArea, "mibDateTo").InputText = to;
                        MaintenanceToolbar toolbar = All(maintenance).OfType<MaintenanceToolbar>().Single();
                        ((SmartItem)typeof(MaintenanceToolbar).GetField("tbExecute", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(toolbar)).PerformClick();
                    }
                    catch (Exception ex) { failure = ex; }
                    maintenance.Close();
                };
                timer.Start();
                item.PerformClick();
            }
            if (failure != null) { throw new Exception("while the maintenance window was open", failure); }
            Assert.True(opened);
        }

        /// <summary>The institution picked in the combo's drop-down list: its row (shown by its code) becomes the selected item.</summary>
        private static void Pick(MaintenanceInputBox box, string code)
        {
            Control combo = (Control)typeof(MaintenanceInputBox).GetField("maintenanceInputCombo1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
            var list = (Xceed.Editors.WinComboBox)combo.GetType().GetField("inputValue", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(combo);
            list.SelectedIndex = list.DropDownControl.DataRows.Cast<Xceed.Grid.DataRow>().Single(r => Convert.ToString(r.Cells["usercode"].Value) == code).Index;
        }

        private static MaintenanceInputBox Input(Control workArea, string name) =>
            (MaintenanceInputBox)workArea.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(workArea);

        [Fact]
        public void BatchGrouper_GroupsTheDadAbstractAndNacrsVisitOfTheirPeriod_AndStoresAndShowsTheirResults()
        {
            IModule dad = OpenFromModulesMenu(eModuleID.CurrentDAD);
            window.mnuActionsNew.PerformClick();
            Type(dad, FieldKeysDAD.InstitutionNumber, "9371");
            Type(dad, "FK10109", "1954/01/01");
            Type(dad, "FK10302", "2024/06/01");
            Type(dad, "FK10402", "2024/06/06");
            Type(dad, "FK10405", "04");
            Type(dad, "FK10306", "E");
            Type(dad, "FK11104", "J189");
            window.mnuActionsSave.PerformClick();
            long abstractKey = dad.ModuleDataAccess.RecordKey;

            IModule nacrs = OpenFromModulesMenu(eModuleID.CurrentNACRS3);
            window.mnuActionsNew.PerformClick();
            Type(nacrs, "FK30015", "9372");
            Type(nacrs, "FK30210", "2019/06/01");
            Type(nacrs, "FK30109", "1979/01/01");
            Type(nacrs, "FK30108", "F");
            Type(nacrs, "FK30409", "61");
            Type(nacrs, "FK30704", "R51");
            window.mnuActionsSave.PerformClick();
            long visitKey = nacrs.ModuleDataAccess.RecordKey;

            BatchGroup(eMaintenanceWorkAreaType.CtrlFileDAD, "9371", "2024/06/01", "2024/06/30");
            BatchGroup(eMaintenanceWorkAreaType.CtrlFileNACRS3, "9372", "2019/06/01", "2019/06/30");

            Assert.Equal("139 05 Pneumonia", Sql($"select cmg || ' ' || mcc || ' ' || cmg_description from dad_groupercmg where recordid = {abstractKey} and grouperyear = 2024", true));
            Assert.Equal("Q901 Visit disposition 61", Sql($"select cacscell || ' ' || cacsdescription from nacrs_groupercacs where recordid = {visitKey} and grouperyear = 2019", true));
            Assert.Equal(2, shown.Count(m => m.StartsWith(" - Duration:")));
        }
    }
}
