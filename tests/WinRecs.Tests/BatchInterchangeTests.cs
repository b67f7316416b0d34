using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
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
    /// Tools > Batch Interchange (cLoadToolsWorkType, BatchInterchange in fMaintenance) for the signed-in user (WINRECS, user 2)
    /// whose profile gives him the batch interface, on the shipped layouts (db/seed 35_batch.sql: 3 "DAD visits out", 4 "Charts
    /// in"). Behind the licence: the hospital licence grants no batch interface, so it is granted on the signed-in profile as a
    /// licence granting it reports it. Message windows are answered OK (Yes), the find picks the chart, and the Batch In file
    /// dialog is answered with the file.
    /// </summary>
    public class BatchInterchangeTests : IDisposable
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        /// <summary>The licence's permissions with the batch interface granted.</summary>
        private class BatchInterfaceGranted : IProfileCDKey
        {
            public long HospitalLink => 1;
            public eCDKeyPermission this[eModuleID key] => eCDKeyPermission.NONE;
            public eCDKeyPermission SubmitIAR => eCDKeyPermission.NONE;
            public eCDKeyPermission BatchInterface => eCDKeyPermission.FULL;
            public eCDKeyPermission ProviderInterface => eCDKeyPermission.NONE;
            public eCDKeyPermission BatchGrouper => eCDKeyPermission.NONE;
            public eCDKeyPermission EditEngine => eCDKeyPermission.NONE;
            public eCDKeyPermission CodeFinder3M => eCDKeyPermission.NONE;
            public eCDKeyPermission CMG_Grouper => eCDKeyPermission.NONE;
            public eCDKeyPermission DPG_Grouper => eCDKeyPermission.NONE;
            public eCDKeyPermission CACS_Grouper => eCDKeyPermission.NONE;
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
        private string chartToPick;
        private string fileToOpen;

        public BatchInterchangeTests()
        {
            // The seeded administrator's shipped profile has Access Batch Interface: Y.
            var coreController = new cCoreController();
            coreController.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);
            controller = coreController;
            BehindTheLicence.Grant(coreController.CoreControlDetail);
            IProfile profile = coreController.CoreControlDetail.Profile;
            profile.GetType().GetProperty(nameof(IProfile.ProfileCDKey)).SetValue(profile, new BatchInterfaceGranted());
            window = new fWinRecs(eLaunchCode.NORMAL, coreController);
            window.Show();
            answering.Tick += (s, e) =>
            {
                foreach (fMessageBoxScreen box in Application.OpenForms.OfType<fMessageBoxScreen>().Where(f => f.Visible).ToList())
                {
                    shown.Add(All(box).OfType<Label>().First().Text);
                    All(box).OfType<Button>().First(b => b.Text.Replace("&", "") == "OK" || b.Text.Replace("&", "") == "Yes").PerformClick();
                }
                fFind find = Application.OpenForms.OfType<fFind>().FirstOrDefault(f => f.Visible);
                if (find != null && chartToPick != null && typeof(fFind).GetProperty("Module", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(find) != null)
                {
                    PickTheChart(find, chartToPick);
                    chartToPick = null;
                }
                // The Batch In file dialog (the platform's own dialog form).
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Namespace == "System.Windows.Forms");
                if (dialog != null && fileToOpen != null && DatabaseUpdateTests.Listed(dialog))
                {
                    All(dialog).OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileToOpen;
                    All(dialog).OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                    fileToOpen = null;
                }
            };
            answering.Start();
        }

        public void Dispose()
        {
            answering.Stop();
            window.Dispose();
        }

        [Fact]
        public void BatchOut_OfTheShippedVisitLayout_WritesTheDadVisitsEnteredThroughTheClient()
        {
            long first = NewDadVisit("A35OUT1", "2026/02/01", "2026/02/03");
            long second = NewDadVisit("A35OUT2", "2026/02/02", "2026/02/05");
            // A DAD Abstract Profile saved through Tools > Abstract Profile is a VH_Record too (IsProfile 1, no chart): not a visit.
            ToolsMenuTests.Open(ToolsMenuTests.Tool(window, eMaintenanceWorkType.AbstractProfile), form =>
            {
                if (!(form is fAbstractProfile)) { return; }
                AbstractProfileTests.Choose(form, eModuleType.DAD);
                AbstractProfileTests.Profiles(form).ContextMenuStrip.Items[0].PerformClick(); // New
                ToolsMenuTests.All(form).OfType<TextBox>().Single().Text = "A35 Profile";
                ToolsMenuTests.All(form).OfType<Button>().Single(b => b.Text == "Save [F7]").PerformClick();
            });
            Assert.Equal("1", Sql("select count(*) from vh_profile where profilename = 'A35 Profile'", true));
            string folder = Path.Combine(Path.GetTempPath(), "batch-out-35");
            if (Directory.Exists(folder)) { Directory.Delete(folder, true); }

            List<string> layouts = null;
            InBatchInterchange(screen =>
            {
                layouts = Items(All(screen).OfType<SmartTreeView>().First().Items).Select(i => i.Text).ToList();
                Layout(screen, "DAD visits out").PerformClick();
                BatchOut batchOut = All(screen).OfType<BatchOut>().Single();
                // The exporter reads the records through a controller of its own (the batch user's sign-in): behind the licence too.
                object exporter = typeof(BatchOut).GetField("exporter", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(batchOut);
                BehindTheLicence.Grant(((ICoreController)exporter.GetType().GetField("coreController", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(exporter)).CoreControlDetail);
                batchOut.FolderName = folder;
                All(batchOut).OfType<MaintenanceInputBox>().Single(b => b.Name == "mibFileName").InputText = "visits.txt";
                All(screen).OfType<Button>().Single(b => b.Text == "Run").PerformClick();
            });

            Assert.Equal(new[] { "Batch In", "Charts in", "Batch Out", "DAD visits out" }, layouts);
            Assert.Equal(new[] { $"The folder: {folder} does not exist. Do you wish to create it?" }, shown);
            // One line per visit of the layout's script: the record's chart number, its admission and discharge dates, its user code.
            string[] lines = File.ReadAllLines(Path.Combine(folder, "visits.txt"));
            Assert.Contains(Sql($"select chartnumber from vh_record where recordid = {first}", true) + ",2026/02/01,2026/02/03,", lines);
            Assert.Contains(Sql($"select chartnumber from vh_record where recordid = {second}", true) + ",2026/02/02,2026/02/05,", lines);
            Assert.DoesNotContain(",,,", lines);
        }

        /// <summary>The chart found by its number is one saved through the client (Actions > New, Save), as a user keeps it.</summary>
        [Fact]
        public void BatchIn_OfTheShippedChartLayout_CreatesTheNewChartAndUpdatesTheOneSavedThroughTheClient()
        {
            Sql("delete from cpi_demographic where recordid in (select recordid from cpi_record where chartnumber in ('A35IN1', 'A35IN2')); " +
                "delete from cpi_record where chartnumber in ('A35IN1', 'A35IN2')");
            long chartKey = NewChart("A35IN1", "OLD");
            // Mono's file dialog opens in the folder it remembers (~/.mono/mwf_config) and refuses every file while that folder is
            // gone (an earlier run's test folder): it starts from the platform's default.
            File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".mono", "mwf_config"));
            fileToOpen = Path.Combine(Path.GetTempPath(), "charts-in-35b.txt");
            File.WriteAllLines(fileToOpen, new[] { "A35IN1,MARTIN,ANN", "A35IN2,ROY,LEO" });

            InBatchInterchange(screen =>
            {
                Layout(screen, "Charts in").PerformClick();
                All(screen).OfType<Button>().Single(b => b.Text == "Run").PerformClick();
            });

            Assert.Equal($"A35IN1 {chartKey} MARTIN ANN|A35IN2 ROY LEO", Sql(
                $"select string_agg(c.chartnumber || ' ' || case when c.recordid = {chartKey} then '{chartKey} ' else '' end || d.lastname || ' ' || d.firstname, '|' order by c.chartnumber) " +
                "from cpi_record c join cpi_demographic d on d.recordid = c.recordid where c.chartnumber in ('A35IN1', 'A35IN2')", true));
        }

        /// <summary>A press (mouse down and up) beside "Batch In", where a tree shows a node's plus sign, expands it.</summary>
        [Fact]
        public void BatchIn_PressedBesideItsName_Expands()
        {
            bool expanded = false;
            InBatchInterchange(screen =>
            {
                SmartTreeView tree = All(screen).OfType<SmartTreeView>().First();
                tree.Refresh(); // painted (and laid out) as it shows
                Node batchIn = Layout(screen, "Batch In");
                int at = ((batchIn.Bounds.Top + batchIn.Bounds.Height / 2) << 16) | 10;
                LookUpCodesAndInstitutionTests.Send(tree, 0x201, 1, at); // WM_LBUTTONDOWN, WM_LBUTTONUP
                LookUpCodesAndInstitutionTests.Send(tree, 0x202, 0, at);
                expanded = batchIn.Expanded;
            });
            Assert.True(expanded);
        }

        /// <summary>Tools > Batch Interchange; whileOpen runs once its window is up, then the window is closed.</summary>
        private void InBatchInterchange(Action<Form> whileOpen)
        {
            MenuItem item = Items(window.mnuTools.Items).OfType<MenuItem>().Single(i => i.Tag is eMaintenanceWorkType && (eMaintenanceWorkType)i.Tag == eMaintenanceWorkType.BatchInterchange);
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
                    try { whileOpen(maintenance); } catch (Exception ex) { failure = ex; }
                    maintenance.Close();
                };
                timer.Start();
                item.PerformClick();
            }
            if (failure != null) { throw new Exception("while the batch interchange window was open", failure); }
            Assert.True(opened);
        }

        private static Node Layout(Form screen, string name) => Items(All(screen).OfType<SmartTreeView>().First().Items).OfType<Node>().Single(n => n.Text == name);

        /// <summary>A chart kept from the patient index module (Actions > New, number and last name typed, Save); its record key.</summary>
        private long NewChart(string chartNumber, string lastName)
        {
            Sql($"update cpi_record set chartnumber = null where chartnumber = '{chartNumber}'");
            IModule patientIndex = OpenFromModulesMenu(eModuleID.CentralPatientIndex);
            window.mnuActionsNew.PerformClick();
            Type(patientIndex, FieldKeysCPI.ChartNumber, chartNumber);
            Type(patientIndex, FieldKeysCPI.LastName, lastName);
            window.mnuActionsSave.PerformClick();
            return long.Parse(Sql($"select recordid from cpi_record where chartnumber = '{chartNumber}'", true));
        }

        /// <summary>A DAD abstract of a new chart (Actions > New, the chart picked in the find, dates typed, Save); its record key.</summary>
        private long NewDadVisit(string chartNumber, string admitted, string discharged)
        {
            Sql($"update vh_record set isdelete = 1 where chartnumber = '{chartNumber}'");
            NewChart(chartNumber, "BATCH");
            IModule dad = OpenFromModulesMenu(eModuleID.CurrentDAD);
            var settings = controller.CoreControlDetail.User.UserSettings;
            string key = eModuleID.CentralPatientIndex + "findCriteriaInput1";
            settings["FK" + key] = FieldKeysCPI.ChartNumber;
            settings["Exact" + key] = "True";
            settings["Show" + key] = "True";
            settings["Val" + key] = chartNumber;
            chartToPick = chartNumber;
            window.mnuActionsNew.PerformClick();
            Assert.Null(chartToPick);
            for (int i = 0; i < RecordSaveTests.CompleteDad.Length; i += 2) { Type(dad, RecordSaveTests.CompleteDad[i], RecordSaveTests.CompleteDad[i + 1]); }
            Type(dad, FieldKeysDAD.AdmissionDate, admitted);
            Type(dad, FieldKeysDAD.DischargeDate, discharged);
            window.mnuActionsSave.PerformClick();
            return dad.ModuleDataAccess.RecordKey;
        }

        /// <summary>The find's search run for its criteria, its one row picked as the results list hands it back (as in RecordCommandsTests).</summary>
        private static void PickTheChart(fFind find, string chartNumber)
        {
            var searcher = (cRecordSearcher)typeof(fFind).GetMethod("SetUpRecordSearch", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(find, null);
            DataRow row = searcher.Query().Tables[0].Select().Single();
            var result = new cSearchResult(Convert.ToInt64(row[0]), cCommonMethods.ParseEnum<eModuleID>(Convert.ToString(row[1]), eModuleID.None),
                cCommonMethods.ParseLong(Convert.ToString(row[2])), cCommonMethods.ParseLong(Convert.ToString(row[3])));
            typeof(fFind).GetProperty("SearchResult").SetValue(find, result);
            find.Close();
        }

        /// <summary>Modules > (module): stops at the record grid's licence key; the module taken from the controller as
        /// cModuleCreate takes it becomes the dock manager's active module (as in RecordCommandsTests).</summary>
        private IModule OpenFromModulesMenu(eModuleID moduleID)
        {
            SmartItem item = Items(window.mnuModules.Items).First(i => moduleID.Equals(i.Tag));
            SystemException error = Assert.Throws<SystemException>(() => item.PerformClick());
            Assert.IsType<LicenseException>(error.InnerException);
            IModule module = controller.GetModule(eModuleOwner.Module, moduleID);
            typeof(cDockWindowManager).GetProperty("ActiveModule").SetValue(cDockWindowManager.GetInstance(), module);
            return module;
        }

        /// <summary>A value typed into the record grid, as the grid commits free text.</summary>
        private static void Type(IModule module, string fieldKey, string text) => module.GetFieldElement(fieldKey)[eFieldValueKey.Input] = text;

        private static IEnumerable<Control> All(Control control) => control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        private static IEnumerable<SmartItem> Items(IEnumerable items)
        {
            foreach (SmartItem item in items)
            {
                yield return item;
                foreach (SmartItem child in Items(item.Items)) { yield return child; }
            }
        }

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
    }
}
