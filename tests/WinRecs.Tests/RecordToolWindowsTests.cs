using System;
using System.Collections.Generic;
using System.Data;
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

        public RecordToolWindowsTests()
        {
            // The institution a site sets up (its row in INST_LookUp), and the visits an earlier run entered for it.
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

        private static fWinRecs SignedIn(out ICoreController coreController)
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
        private static IModule OpenModule(fWinRecs window, ICoreController controller, eModuleID moduleID, bool toolWindows = true)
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

        /// <summary>A chart kept from the patient index module (Actions > New, its number typed, Save).</summary>
        private static void NewChart(fWinRecs window, ICoreController controller, string chartNumber)
        {
            Sql($"update cpi_record set chartnumber = null where chartnumber = '{chartNumber}'");
            IModule patientIndex = OpenModule(window, controller, eModuleID.CentralPatientIndex, false);
            window.mnuActionsNew.PerformClick();
            patientIndex.GetFieldElement(FieldKeysCPI.ChartNumber)[eFieldValueKey.Input] = chartNumber;
            window.mnuActionsSave.PerformClick();
        }

        /// <summary>Actions > New on the chart, the values typed as the record grid commits them, Actions > Save; the record's key.</summary>
        private static long EnterVisit(fWinRecs window, IModule module, string chartNumber, params string[] keysAndValues)
        {
            typeof(cDockWindowManager).GetProperty("ActiveModule").SetValue(cDockWindowManager.GetInstance(), module);
            var settings = window.CoreController.CoreControlDetail.User.UserSettings;
            string criteria = eModuleID.CentralPatientIndex + "findCriteriaInput1";
            settings["FK" + criteria] = FieldKeysCPI.ChartNumber;
            settings["Exact" + criteria] = "True";
            settings["Show" + criteria] = "True";
            settings["Val" + criteria] = chartNumber;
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
                    if (find == null || typeof(fFind).GetProperty("Module", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(find) == null) { return; }
                    try
                    {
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
                window.mnuActionsNew.PerformClick();
                for (int i = 0; i < keysAndValues.Length; i += 2)
                {
                    module.GetFieldElement(keysAndValues[i])[eFieldValueKey.Input] = keysAndValues[i + 1];
                }
                window.mnuActionsSave.PerformClick();
                answering.Stop();
            }
            if (failure != null) { throw new Exception("while the find was open", failure); }
            long key = module.ModuleDataAccess.RecordKey;
            Assert.True(1L == Convert.ToInt64(Scalar("select count(*) from vh_visit where recordid = " + key)), string.Join(" // ", shown) + " :: " + string.Join(", ", module.Messages.Select(m => m.MessageType + " " + m.MessageKey)));
            return key;
        }

        /// <summary>The fields a coder fills on every DAD abstract beside the patient's name and dates: an Ontario patient
        /// (health card, postal code, gender, birth date), the admission (register number, category, entry, ambulance, times),
        /// the most responsible provider and diagnosis (ICD-10-CA J189), the coder; then the given ones.</summary>
        private static string[] Dad(params string[] keysAndValues) => new[] {
            FieldKeysDAD.Gender, "F", FieldKeysDAD.HCNProvince, "ON", FieldKeysDAD.HealthCareNumber, "1234567897", FieldKeysDAD.PostalCode, "K1A0B1",
            FieldKeysDAD.ResponsibleForPayment, "01", FieldKeysDAD.BirthDate, "1950/05/05", FieldKeysDAD.RegisterNumber, "123456",
            FieldKeysDAD.AdmissionTime, "0800", FieldKeysDAD.DischargeTime, "1200", FieldKeysDAD.AdmitCategory, "U", FieldKeysDAD.EntryCode, "E",
            FieldKeysDAD.AdmitAmbulance, "N", FieldKeysDAD.ProviderType, "M", FieldKeysDAD.ProviderNumber, "12345", FieldKeysDAD.ProviderService, "10",
            FieldKeysDAD.DiagnosisCode, "J189", FieldKeysDAD.DiagnosisType, "M", FieldKeysDAD.CoderNumber, "001" }.Concat(keysAndValues).ToArray();

        private static object Scalar(string sql)
        {
            using (var connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Database))
            using (var command = new SqlCommand(sql, connection)) { connection.Open(); return command.ExecuteScalar(); }
        }

        private static IEnumerable<Control> Descendants(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

        private static object Private(object owner, string name) =>
            owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        private static IEnumerable<SmartItem> Items(System.Collections.IEnumerable items)
        {
            foreach (SmartItem item in items)
            {
                yield return item;
                foreach (SmartItem child in Items(item.Items)) { yield return child; }
            }
        }

        private static void Sql(string sql)
        {
            using (var connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Database))
            using (var command = new SqlCommand(sql, connection)) { connection.Open(); command.ExecuteNonQuery(); }
        }
    }
}
