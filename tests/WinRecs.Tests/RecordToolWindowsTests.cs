using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.ModuleManagement;
using LORLANIX.Utility;
using LORLANIX.WinRecs;
using Microsoft.Data.SqlClient;
using Xceed.SmartUI;
using Xunit;

namespace WinRecs.Tests
{
    /// <summary>
    /// The record's tool windows of the View menu on the shipped rows, for the signed-in user (WINRECS, user 2) behind the
    /// licence check. Modules > (module) stops at the record grid's Xceed licence key (refused by design); the test goes on
    /// from just behind that stop with the steps cDockWindowManager.AddModuleToolWindow takes after the grid (the module's sub
    /// tool windows, in its order), and the module becomes the active one as showing its window makes it. Records are entered
    /// as a user enters them: Actions > New on the patient's chart (found and picked in the find), the fields typed (the
    /// institution by its code), Actions > Save.
    /// </summary>
    public class RecordToolWindowsTests
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";
        private const int Institution = 994301;

        private static readonly string[] StepsAfterTheGrid =
        {
            "CreateMessageSubToolWindow", "CreateRecordInfoSubToolWindow", "CreateChartListSubToolWindow", "CreateVisitHistorySubToolWindow",
            "CreateAssessmentLinkSubToolWindow", "CreateRequestHistorySubToolWindow", "CreateDeficiencyHistorySubToolWindow",
            "CreateDeficiencyCompleteSubToolWindow", "CreateDeficiencyListSubToolWindow", "CreateGrouperSubToolWindow",
            "CreateZENVAFENRegisterSubToolWindow", "CreateFieldAuditSubToolWindow", "CreateChartActivitySubToolWindow",
            "CreateChartVolumeSubToolWindow", "CreateRecordHistorySubToolWindow", "CreateInterchangeHistorySubToolWindow",
            "CreateFileCreateHistorySubToolWindow", "CreateFieldDefinitionSubToolWindow", "ShowModuleToolWindow", "OnModuleCreated",
        };

        public RecordToolWindowsTests() => Site();

        /// <summary>The institution a site sets up (its row in INST_LookUp), and the visits an earlier run entered for it.</summary>
        internal static void Site()
        {
            Sql("delete from vh_abstractqueue where recordid in (select recordid from vh_visit where institutionnumber = " + Institution + "); " +
                "delete from vh_record where recordid in (select recordid from vh_visit where institutionnumber = " + Institution + "); " +
                "delete from vh_visit where institutionnumber = " + Institution + "; delete from inst_lookup where recordid = " + Institution + "; " +
                "insert into inst_lookup (recordid, filterlink, usercode, validatecode, userdescription, validatedescription, validfrom, validto) values (" +
                Institution + ", '10000', '51243', '51243', 'Tool Window Hospital', 'Tool Window Hospital', '2000-01-01', '2099-12-31')");
        }

        [Fact]
        public void VisitHistory_ShowsTheChartsVisits_InTheShippedColumns()
        {
            fWinRecs window = SignedIn(out ICoreController controller);
            try
            {
                NewChart(window, controller, "A43VH1");
                NewChart(window, controller, "A43VH2");
                IModule dad = OpenModule(window, controller, eModuleID.CurrentDAD);
                EnterVisit(window, dad, "A43VH2", Dad(FieldKeysDAD.InstitutionNumber, "51243", FieldKeysDAD.AdmissionDate, "2026/02/01",
                    FieldKeysDAD.DischargeDate, "2026/02/02", FieldKeysDAD.LastName, "Roy", FieldKeysDAD.FirstName, "Marc"));
                EnterVisit(window, dad, "A43VH1", Dad(FieldKeysDAD.InstitutionNumber, "51243", FieldKeysDAD.AdmissionDate, "2026/03/01",
                    FieldKeysDAD.DischargeDate, "2026/03/04", FieldKeysDAD.EncounterNumber, "E4301", FieldKeysDAD.LastName, "Tremblay", FieldKeysDAD.FirstName, "Anne"));
                EnterVisit(window, dad, "A43VH1", Dad(FieldKeysDAD.InstitutionNumber, "51243", FieldKeysDAD.AdmissionDate, "2026/03/20",
                    FieldKeysDAD.DischargeDate, "2026/03/22", FieldKeysDAD.EncounterNumber, "E4302", FieldKeysDAD.LastName, "Tremblay", FieldKeysDAD.FirstName, "Anne"));

                ((SmartItem)Private(window, "mnuViewVisitHistory")).PerformClick();
                var tool = (Control)Private(cDockWindowManager.GetInstance(), "visitHistoryToolWindow");
                Assert.True(tool.Visible);
                VisitHistorySubToolWindow history = tool.Controls.OfType<VisitHistorySubToolWindow>().Single(s => s.Module == dad);
                var grid = (Xceed.Grid.GridControl)Private(history, "gridControl");

                // The shipped layout's columns, after the icon and the hidden record, module and validity columns.
                Assert.Equal(new[] { " Hospital", " Institution ", " Encounter", " Visit Date", " Admit Date", " Disch Date" },
                    grid.Columns.Cast<Xceed.Grid.Column>().Where(c => c.Visible).Skip(1).Select(c => c.Title).ToArray());
                // Chart A43VH1's two visits, latest first (module, validity, then the columns).
                List<string[]> rows = grid.DataRows.Cast<Xceed.Grid.DataRow>()
                    .Select(r => r.Cells.Cast<Xceed.Grid.Cell>().Skip(2).Select(c => Convert.ToString(c.Value)).ToArray()).ToList();
                Assert.Equal(2, rows.Count);
                Assert.Equal(new[] { "10000", "", "", "51243", "E4302", "2026/03/22", "2026/03/20", "2026/03/22" }, rows[0]);
                Assert.Equal(new[] { "10000", "", "", "51243", "E4301", "2026/03/04", "2026/03/01", "2026/03/04" }, rows[1]);
            }
            finally
            {
                window.Dispose();
            }
        }

        [Fact]
        public void AbstractingQueue_ListsTheDischargedRecordsQueuedToTheCoder()
        {
            long dadVisit, laterVisit, otherCoders;
            fWinRecs window = SignedIn(out ICoreController controller);
            try
            {
                NewChart(window, controller, "A43AQ1");
                NewChart(window, controller, "A43AQ2");
                IModule dad = OpenModule(window, controller, eModuleID.CurrentDAD);
                dadVisit = EnterVisit(window, dad, "A43AQ1", Dad(FieldKeysDAD.InstitutionNumber, "51243", FieldKeysDAD.AdmissionDate, "2026/03/01",
                    FieldKeysDAD.DischargeDate, "2026/03/04", FieldKeysDAD.EncounterNumber, "E4302", FieldKeysDAD.LastName, "Morin", FieldKeysDAD.FirstName, "Luc"));
                otherCoders = EnterVisit(window, dad, "A43AQ2", Dad(FieldKeysDAD.InstitutionNumber, "51243", FieldKeysDAD.AdmissionDate, "2026/03/02",
                    FieldKeysDAD.DischargeDate, "2026/03/05", FieldKeysDAD.LastName, "Cote", FieldKeysDAD.FirstName, "Paul"));
                laterVisit = EnterVisit(window, dad, "A43AQ2", Dad(FieldKeysDAD.InstitutionNumber, "51243", FieldKeysDAD.AdmissionDate, "2026/03/03",
                    FieldKeysDAD.DischargeDate, "2026/03/06", FieldKeysDAD.LastName, "Cote", FieldKeysDAD.FirstName, "Paul"));
            }
            finally
            {
                window.Dispose();
            }

            // The records the coding supervisor queued: two to this coder, one to the HL7 queue worker's user (6).
            Sql("insert into vh_abstractqueue (recordid, coder, assignedby, assignedtime) values " +
                $"({dadVisit}, 2, 2, '2026-03-07 09:15'), ({laterVisit}, 2, 2, '2026-03-07 09:20'), ({otherCoders}, 6, 2, '2026-03-07 09:25')");

            window = SignedIn(out controller);
            try
            {
                ((SmartItem)Private(window, "mnuViewAbstractQueue")).PerformClick();
                var tool = (Control)Private(cDockWindowManager.GetInstance(), "abstractQueueToolWindow");
                Assert.True(tool.Visible);
                ListView list = tool.Controls.OfType<AbstractQueueSubToolWindow>().Single().Controls.OfType<ListView>().Single();
                var rows = list.Items.Cast<ListViewItem>().Where(i => (long)i.Tag == dadVisit || (long)i.Tag == laterVisit || (long)i.Tag == otherCoders)
                    .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToList();

                // Institution, chart, encounter, service, admitted, discharged, location, disposition, nurse area, provider,
                // assigned: by visit date.
                Assert.Equal(2, rows.Count);
                Assert.Equal(new[] { "51243", "A43AQ1", "E4302", "", "2026/03/01 08:00", "2026/03/04 12:00", "", "", "", "", "2026-03-07 09:15" }, rows[0]);
                Assert.Equal(new[] { "51243", "A43AQ2" }, rows[1].Take(2).ToArray());
                Assert.Equal("2026-03-07 09:20", rows[1][10]);
            }
            finally
            {
                window.Dispose();
            }
        }

        /// <summary>A DAD abstract entered and changed, with a volume of its chart (Modules > Volumes) and a deficiency of the
        /// abstract (Modules > Chart Deficiency) entered as a user enters them, and the abstract submitted in the period's DAD
        /// file (Tools > DAD > CIHI Submission File): the View windows of the abstract list them.</summary>
        [Fact]
        public void ViewWindows_OfADadAbstract_ListTheRowsOfTheAbstractAndItsChart()
        {
            string folder = Path.Combine(Path.GetTempPath(), "view-windows-58");
            fWinRecs window = SignedIn(out ICoreController controller);
            try
            {
                NewChart(window, controller, "A58VW1");
                IModule volumes = OpenModule(window, controller, eModuleID.Volumes, false);
                EnterRecord(window, volumes, "A58VW1", "vol_record", "FK2040108", "V58");
                IModule dad = OpenModule(window, controller, eModuleID.CurrentDAD);
                long visit = EnterVisit(window, dad, "A58VW1", Dad(FieldKeysDAD.InstitutionNumber, "51001", FieldKeysDAD.AdmissionDate, "2024/10/01",
                    FieldKeysDAD.DischargeDate, "2024/10/04", FieldKeysDAD.LastName, "Lavoie", FieldKeysDAD.FirstName, "Ines"));
                IModule deficiency = OpenModule(window, controller, eModuleID.ChartDeficiency, false);
                long deficiencyKey = EnterRecord(window, deficiency, "A58VW1", "def_record", FieldKeysDEF.VisitHistoryLink, visit.ToString(), FieldKeysDEF.ProviderNumber, "12345");

                // The abstract let go (Actions > New, Cancel: a record another user has loaded holds its period), the period's file made
                // for the shipped DAD institution (51001): its submission folder as the user types it in the institution profile, its
                // facility file of fiscal 2024, then Tools > DAD > CIHI Submission File.
                typeof(cDockWindowManager).GetProperty("ActiveModule").SetValue(cDockWindowManager.GetInstance(), dad);
                Picking(window, eModuleID.CentralPatientIndex, FieldKeysCPI.ChartNumber, "A58VW1", () => { window.mnuActionsNew.PerformClick(); window.mnuActionsCancel.PerformClick(); });
                Sql($"insert into inst_elements (recordid, keycode, keyvalue) values (1, 'CIHIDirectory', '{folder}')");
                SubmissionFileTests.InstitutionFile(window);
                SubmissionFileTests.UseTool(window, eMaintenanceWorkType.FileDAD_CIHI_Submit, form =>
                {
                    SubmissionFileTests.Type(form, "cboInstNum", "51001");
                    SubmissionFileTests.Type(form, "txtBatchYear", "2024");
                    SubmissionFileTests.Type(form, "cboBatchPeriod", "07");
                    ((ToolStripButton)Private(form, "tsbFileCreate")).PerformClick();
                }, text => text.Contains("review") ? eMessageResponse.NO : eMessageResponse.Yes);

                // Actions > Find of the abstract, changed (Actions > Edit) and saved.
                typeof(cDockWindowManager).GetProperty("ActiveModule").SetValue(cDockWindowManager.GetInstance(), dad);
                Picking(window, eModuleID.CurrentDAD, FieldKeysDAD.LastName, "Lavoie", () => window.mnuActionsFind.PerformClick());
                Assert.Equal(visit, dad.ModuleDataAccess.RecordKey);
                Answered(() =>
                {
                    window.mnuActionsEdit.PerformClick();
                    dad.GetFieldElement(FieldKeysDAD.FirstName)[eFieldValueKey.Input] = "Agnes";
                    window.mnuActionsSave.PerformClick();
                });

                var chartList = (Xceed.SmartUI.Controls.TreeView.SmartTreeView)Private(Private(View<ChartListSubToolWindow>(window, dad, "mnuViewChartList", "chartListToolWindow"), "chartList1"), "stvChartList");
                Assert.Contains("A58VW1", Items(chartList.Items).Where(i => i.Visible).Select(i => i.Text));
                Assert.Equal(new[] { "V 000058" }, Rows(View<ChartVolumeSubToolWindow>(window, dad, "mnuViewChartVolume", "chartVolumeToolWindow")).Select(r => r[3]));
                Assert.Equal(new[] { deficiencyKey.ToString() }, Rows(View<DeficiencyHistorySubToolWindow>(window, dad, "mnuViewDeficiencyHistory", "deficiencyHistoryToolWindow")).Select(r => r[1]));
                Assert.Equal(new[] { "DAD WinRecs User" }, Rows(View<FileCreateHistorySubToolWindow>(window, dad, "mnuViewFileCreateHistory", "fileCreateHistoryToolWindow")).Select(r => r[0] + " " + r[3]));
                Assert.Equal(new[] { "WinRecs User Module", "WinRecs User Module" }, Rows(View<RecordHistorySubToolWindow>(window, dad, "mnuViewRecordUpdateHistory", "recordHistoryToolWindow")).Select(r => r[0] + " " + r[2]));
            }
            finally
            {
                window.Dispose();
                if (Directory.Exists(folder)) { Directory.Delete(folder, true); }
            }
        }

        /// <summary>A deficiency of each of two charts' DAD abstracts (Modules > Data Audit) entered as a user enters them: each
        /// keeps its chart, its chart's hospital and a number of its own, its days are counted on the save (the second's from its
        /// detail's dates, typed with no header start), Actions > Find lists it by its chart number,
        /// View > Deficiency History shows its number and status, and View > Deficiency List of the abstract lists it with its hospital.</summary>
        [Fact]
        public void Deficiencies_OfTwoCharts_AreNumberedFoundAndListed()
        {
            fWinRecs window = SignedIn(out ICoreController controller);
            try
            {
                IModule dad = OpenModule(window, controller, eModuleID.CurrentDAD);
                IModule deficiency = OpenModule(window, controller, eModuleID.ChartDeficiency);
                var numbers = new List<string>();
                foreach (string chart in new[] { "A63DF1", "A63DF2" })
                {
                    NewChart(window, controller, chart, 1);
                    long visit = EnterVisit(window, dad, chart, Dad(FieldKeysDAD.InstitutionNumber, "51243", FieldKeysDAD.AdmissionDate, "2024/10/01", FieldKeysDAD.DischargeDate, "2024/10/04"));
                    // The second with no header start: its detail's start is taken for it.
                    string[] dates = chart == "A63DF1" ? new[] { FieldKeysDEF.HeaderStartDate, DateTime.Today.AddDays(-3).ToString("yyyy/MM/dd") }
                        : new[] { FieldKeysDEF.DetailStartDate, DateTime.Today.AddDays(-10).ToString("yyyy/MM/dd"), FieldKeysDEF.DetailEndDate, DateTime.Today.AddDays(-3).ToString("yyyy/MM/dd") };
                    long key = EnterRecord(window, deficiency, chart, "def_record", new[] { FieldKeysDEF.ChartNumber, chart, FieldKeysDEF.VisitHistoryLink, visit.ToString(),
                        FieldKeysDEF.ProviderNumber, "12345" }.Concat(dates).ToArray());
                    Assert.Equal(chart == "A63DF1" ? $"{chart} 1 3 " : $"{chart} 1 10 7", Scalar("select c.chartnumber || ' ' || d.hospitalid || ' ' || d.deficiencytotaldays || ' ' || " +
                        $"coalesce((select string_agg(detaildays, ',') from def_detail where recordid = d.recordid), '') from def_record d join cpi_record c on c.recordid = d.patientid where d.recordid = {key}"));

                    Picking(window, eModuleID.ChartDeficiency, FieldKeysDEF.ChartNumber, chart, () => window.mnuActionsFind.PerformClick());
                    Assert.Equal(key, deficiency.ModuleDataAccess.RecordKey);
                    string[] history = Rows(View<DeficiencyHistorySubToolWindow>(window, deficiency, "mnuViewDeficiencyHistory", "deficiencyHistoryToolWindow")).Single();
                    Assert.Equal(new[] { key.ToString(), "N" }, new[] { history[1], history[7] });
                    numbers.Add(history[4]);

                    typeof(cDockWindowManager).GetProperty("ActiveModule").SetValue(cDockWindowManager.GetInstance(), dad);
                    string[] listed = Rows(View<DeficiencyListSubToolWindow>(window, dad, "mnuViewDeficiencyList", "deficiencyListToolWindow")).Single();
                    Assert.Equal(new[] { "H1", history[4] }, new[] { listed[3], listed[4] });
                }
                Assert.True(long.Parse(numbers[1]) > long.Parse(numbers[0]), string.Join(", ", numbers));
            }
            finally { window.Dispose(); }
        }

        /// <summary>A chart of hospital 1 with two volumes (Modules > Synch (Volumes)); Modules > Pending File lists them with their
        /// chart and volume numbers, refuses a request with no location, requests the first to the clinic and loans the second; View >
        /// Chart Activity of each volume (picked in View > Chart Volume) lists its row with the volume's hospital.</summary>
        [Fact]
        public void ChartLocator_RequestAndLoan_AreListedInChartActivity()
        {
            fWinRecs window = SignedIn(out ICoreController controller);
            try
            {
                NewChart(window, controller, "A65LC1", 1);
                IModule volumes = OpenModule(window, controller, eModuleID.Volumes);
                long first = EnterRecord(window, volumes, "A65LC1", "vol_record", "FK2040108", "V1");
                long second = EnterRecord(window, volumes, "A65LC1", "vol_record", "FK2040108", "V2");

                var shown = new List<string>();
                var listed = new List<string>();
                var saved = new List<string>();
                Exception failure = null;
                using (var user = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    user.Tick += (s, e) =>
                    {
                        foreach (fMessageBoxScreen box in Application.OpenForms.OfType<fMessageBoxScreen>().Where(b => b.Visible).ToList())
                        {
                            shown.Add(string.Join("|", Descendants(box).OfType<Label>().Select(l => l.Text)));
                            box.Close();
                        }
                        fChartLocator locator = Application.OpenForms.OfType<fChartLocator>().FirstOrDefault(f => f.Visible);
                        if (locator == null) { return; }
                        user.Stop();
                        try
                        {
                            var grid = (DataGridView)Private(locator, "grdVolumes");
                            locator.ChartNumber = "A65LC1";
                            ((Button)Private(locator, "btnFind")).PerformClick();
                            // The volume list shows each volume's chart and volume number.
                            string[] shownColumns = { "ChartNumber", "Volume" };
                            listed.AddRange(grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>()
                                .Where(c => c.OwningColumn.Visible && shownColumns.Contains(c.OwningColumn.Name, StringComparer.OrdinalIgnoreCase)).Select(c => c.Value))));
                            void Save(long volume, int type, int location)
                            {
                                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt64(r.Cells[0].Value) == volume).Cells["Volume"];
                                ((ComboBox)Private(locator, "cboType")).SelectedValue = (long)type;
                                ((ComboBox)Private(locator, "cboLocation")).SelectedValue = (long)location;
                                ((ComboBox)Private(locator, "cboBorrower")).SelectedValue = 1L;
                                ((Button)Private(locator, "btnSave")).PerformClick();
                            }
                            shown.AddRange(Answered(() => Save(first, 3, 0)));
                            saved.AddRange(Answered(() => { Save(first, 3, 2); Save(second, 1, 2); }));
                        }
                        catch (Exception ex) { failure = ex; }
                        locator.Close();
                    };
                    user.Start();
                    Items(window.mnuModules.Items).First(i => eModuleID.ChartLocator.Equals(i.Tag)).PerformClick();
                }
                if (failure != null) { throw new Exception("in the locator", failure); }
                Assert.Equal(new[] { "A65LC1 V 000002", "A65LC1 V 000001" }, listed);
                Assert.Equal(new[] { "LOC 000004" }, shown);
                Assert.Empty(saved);

                typeof(cDockWindowManager).GetProperty("ActiveModule").SetValue(cDockWindowManager.GetInstance(), volumes);
                ChartVolumeActivitySubToolWindow activity = View<ChartVolumeActivitySubToolWindow>(window, volumes, "mnuViewChartActivity", "chartActivityToolWindow");
                ChartVolumeSubToolWindow chartVolume = View<ChartVolumeSubToolWindow>(window, volumes, "mnuViewChartVolume", "chartVolumeToolWindow");
                var volumeList = (Xceed.Grid.GridControl)Private(chartVolume, "gridControl");
                string Activity(long volume)
                {
                    Xceed.Grid.DataRow row = volumeList.DataRows.Cast<Xceed.Grid.DataRow>().Single(r => Convert.ToString(r.Cells[0].Value) == volume.ToString());
                    typeof(ChartVolumeSubToolWindow).GetMethod("cell_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(chartVolume, new object[] { row.Cells[1], EventArgs.Empty });
                    return string.Join(" // ", Rows(activity).Select(r => r[1] + " " + r[2] + " " + r[3]));
                }
                Assert.Equal("H1 Request Clinic", Activity(first));
                Assert.Equal("H1 Loan Clinic", Activity(second));
            }
            finally
            {
                window.Dispose();
            }
        }

        /// <summary>View > (window): the module's sub tool window in the tool window the dock manager shows.</summary>
        private static T View<T>(fWinRecs window, IModule module, string menu, string toolWindow) where T : Control
        {
            ((SmartItem)Private(window, menu)).PerformClick();
            var tool = (Control)Private(cDockWindowManager.GetInstance(), toolWindow);
            Assert.True(tool.Visible);
            return Descendants(tool).OfType<T>().Single(s => s.GetType().GetProperty("Module").GetValue(s) == module);
        }

        /// <summary>A volume holding a DAD visit, an SDS visit linked to it (the chart volume's visit link, Save): it holds both.</summary>
        [Fact]
        public void VolumeVisitLink_OfAVisitToAVolumeHoldingAnotherCareType_KeepsBothCareTypes()
        {
            Sql("insert into vh_record (recordid, appid, volumeid) values (994311, 10000, 994310), (994312, 20000, 0)");
            new cCoreController().Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);

            cSaveVolumeVisitLink.Execute(994310, "994312", "");

            Assert.Equal("8031 8036", Scalar("select concat_ws(' ', dad, sds) from vol_content where recordid = 994310"));
        }

        /// <summary>The rows of the sub tool window's grid, as the cells' texts.</summary>
        private static List<string[]> Rows(Control subToolWindow) => ((Xceed.Grid.GridControl)Private(subToolWindow, "gridControl")).DataRows.Cast<Xceed.Grid.DataRow>()
            .Select(r => r.Cells.Cast<Xceed.Grid.Cell>().Select(c => Convert.ToString(c.Value)).ToArray()).ToList();

        internal static fWinRecs SignedIn(out ICoreController coreController)
        {
            var controller = new cCoreController();
            controller.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);
            coreController = controller;
            BehindTheLicence.Grant(controller.CoreControlDetail);
            fWinRecs window = new fWinRecs(eLaunchCode.NORMAL, controller);
            window.Show();
            return window;
        }

        /// <summary>Modules > (module): stops at the record grid's licence key; the steps after the grid are taken for the module
        /// cModuleCreate takes from the controller, which becomes the dock manager's active module.</summary>
        internal static IModule OpenModule(fWinRecs window, ICoreController controller, eModuleID moduleID, bool toolWindows = true)
        {
            SmartItem item = Items(window.mnuModules.Items).First(i => moduleID.Equals(i.Tag));
            Assert.IsType<System.ComponentModel.LicenseException>(Assert.Throws<SystemException>(() => item.PerformClick()).InnerException);
            IModule module = controller.GetModule(eModuleOwner.Module, moduleID);
            cDockWindowManager manager = cDockWindowManager.GetInstance();
            foreach (string step in toolWindows ? StepsAfterTheGrid : new string[0])
            {
                typeof(cDockWindowManager).GetMethod(step, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(manager, new object[] { module });
            }
            typeof(cDockWindowManager).GetProperty("ActiveModule").SetValue(manager, module);
            return module;
        }

        /// <summary>A chart kept from the patient index module (Actions > New, its number typed, its hospital picked if given, Save).</summary>
        internal static void NewChart(fWinRecs window, ICoreController controller, string chartNumber, long hospital = 0)
        {
            Sql($"update cpi_record set chartnumber = null where chartnumber = '{chartNumber}'");
            IModule patientIndex = OpenModule(window, controller, eModuleID.CentralPatientIndex, false);
            window.mnuActionsNew.PerformClick();
            patientIndex.GetFieldElement(FieldKeysCPI.ChartNumber)[eFieldValueKey.Input] = chartNumber;
            if (hospital > 0) { patientIndex.GetFieldElement(FieldKeysCPI.HospitalLink)[eFieldValueKey.System] = hospital.ToString(); } // picked in its list
            window.mnuActionsSave.PerformClick();
        }

        /// <summary>Actions > New on the chart, the values typed as the record grid commits them, Actions > Save; the record's key.</summary>
        internal static long EnterVisit(fWinRecs window, IModule module, string chartNumber, params string[] keysAndValues) =>
            EnterRecord(window, module, chartNumber, "vh_visit", keysAndValues);

        /// <summary>As <see cref="EnterVisit"/>, for a record of the module's <paramref name="table"/>.</summary>
        internal static long EnterRecord(fWinRecs window, IModule module, string chartNumber, string table, params string[] keysAndValues)
        {
            typeof(cDockWindowManager).GetProperty("ActiveModule").SetValue(cDockWindowManager.GetInstance(), module);
            List<string> shown = Picking(window, eModuleID.CentralPatientIndex, FieldKeysCPI.ChartNumber, chartNumber, () =>
            {
                window.mnuActionsNew.PerformClick();
                for (int i = 0; i < keysAndValues.Length; i += 2)
                {
                    module.GetFieldElement(keysAndValues[i])[eFieldValueKey.Input] = keysAndValues[i + 1];
                }
                window.mnuActionsSave.PerformClick();
            });
            long key = module.ModuleDataAccess.RecordKey;
            Assert.True(1L == Convert.ToInt64(Scalar($"select count(*) from {table} where recordid = " + key)), string.Join(" // ", shown) + " :: " + string.Join(", ", module.Messages.Select(m => m.MessageType + " " + m.MessageKey)));
            return key;
        }

        /// <summary>Runs the action (a click), closing each message box it shows, and picking in the find it opens the one record
        /// whose <paramref name="fieldKey"/> (the find's first criteria, for <paramref name="findModule"/>) is <paramref name="value"/>;
        /// the boxes' texts.</summary>
        private static List<string> Picking(fWinRecs window, eModuleID findModule, string fieldKey, string value, Action action)
        {
            var settings = window.CoreController.CoreControlDetail.User.UserSettings;
            string criteria = findModule + "findCriteriaInput1";
            settings["FK" + criteria] = fieldKey;
            settings["Exact" + criteria] = "True";
            settings["Show" + criteria] = "True";
            settings["Val" + criteria] = value;
            Exception failure = null;
            var shown = new List<string>();
            using (var answering = new System.Windows.Forms.Timer { Interval = 50 })
            {
                answering.Tick += (s, e) =>
                {
                    foreach (fMessageBoxScreen box in Application.OpenForms.OfType<fMessageBoxScreen>().Where(b => b.Visible).ToList())
                    {
                        shown.Add(string.Join("|", Descendants(box).OfType<Label>().Select(l => l.Text)));
                        box.Close();
                    }
                    fFind find = Application.OpenForms.OfType<fFind>().FirstOrDefault(f => f.Visible);
                    if (find == null) { return; }
                    try
                    {
                        // The module picked in the find's module list (which lists the modules the licence grants: none behind it).
                        if (typeof(fFind).GetProperty("Module", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(find) == null)
                        {
                            typeof(fFind).GetMethod("BuildModule", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(find, new object[] { findModule });
                        }
                        var searcher = (cRecordSearcher)typeof(fFind).GetMethod("SetUpRecordSearch", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(find, null);
                        DataRow row = searcher.Query().Tables[0].Select().Single();
                        typeof(fFind).GetProperty("SearchResult").SetValue(find, new cSearchResult(Convert.ToInt64(row[0]),
                            cCommonMethods.ParseEnum<eModuleID>(Convert.ToString(row[1]), eModuleID.None), cCommonMethods.ParseLong(Convert.ToString(row[2])),
                            cCommonMethods.ParseLong(Convert.ToString(row[3]))));
                    }
                    catch (Exception ex) { failure = ex; }
                    find.Close();
                };
                answering.Start();
                action();
                answering.Stop();
            }
            if (failure != null) { throw new Exception("while the find was open", failure); }
            return shown;
        }

        /// <summary>Runs the action (a click), answering No to each question it asks and closing each other message box; the
        /// boxes' texts.</summary>
        internal static List<string> Answered(Action action)
        {
            var shown = new List<string>();
            using (var answering = new System.Windows.Forms.Timer { Interval = 50 })
            {
                answering.Tick += (s, e) =>
                {
                    foreach (fMessageBoxScreen box in Application.OpenForms.OfType<fMessageBoxScreen>().Where(b => b.Visible).ToList())
                    {
                        shown.Add(string.Join("|", Descendants(box).OfType<Label>().Select(l => l.Text)));
                        Button no = Descendants(box).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "No");
                        if (no != null) { no.PerformClick(); } else { box.Close(); }
                    }
                };
                answering.Start();
                action();
                answering.Stop();
            }
            return shown;
        }

        /// <summary>The fields a coder fills on every DAD abstract beside the patient's name and dates: an Ontario patient
        /// (health card, postal code, gender, birth date), the admission (register number, category, entry, ambulance, times),
        /// the most responsible provider and diagnosis (ICD-10-CA J189), the coder; then the given ones.</summary>
        internal static string[] Dad(params string[] keysAndValues) => new[] {
            FieldKeysDAD.Gender, "F", FieldKeysDAD.HCNProvince, "ON", FieldKeysDAD.HealthCareNumber, "1234567897", FieldKeysDAD.PostalCode, "K1A0B1",
            FieldKeysDAD.ResponsibleForPayment, "01", FieldKeysDAD.BirthDate, "1950/05/05", FieldKeysDAD.RegisterNumber, "123456",
            FieldKeysDAD.AdmissionTime, "0800", FieldKeysDAD.DischargeTime, "1200", FieldKeysDAD.AdmitCategory, "U", FieldKeysDAD.EntryCode, "E",
            FieldKeysDAD.AdmitAmbulance, "N", FieldKeysDAD.ProviderType, "M", FieldKeysDAD.ProviderNumber, "12345", FieldKeysDAD.ProviderService, "10",
            FieldKeysDAD.DiagnosisCode, "J189", FieldKeysDAD.DiagnosisType, "M", FieldKeysDAD.CoderNumber, "001" }.Concat(keysAndValues).ToArray();

        internal static object Scalar(string sql)
        {
            using (var connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Database))
            using (var command = new SqlCommand(sql, connection)) { connection.Open(); return command.ExecuteScalar(); }
        }

        internal static IEnumerable<Control> Descendants(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

        internal static object Private(object owner, string name) =>
            owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        internal static IEnumerable<SmartItem> Items(System.Collections.IEnumerable items)
        {
            foreach (SmartItem item in items)
            {
                yield return item;
                foreach (SmartItem child in Items(item.Items)) { yield return child; }
            }
        }

        internal static void Sql(string sql)
        {
            using (var connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Database))
            using (var command = new SqlCommand(sql, connection)) { connection.Open(); command.ExecuteNonQuery(); }
        }
    }
}
