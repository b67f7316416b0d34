using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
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
    /// The main window's Save (Actions menu) behind the licence check, for the signed-in user (WINRECS, user 2), the window
    /// built as cDynamicLoad.Run builds it: the save's check stops a record its edits fail, and the CJRR knee and hip modules
    /// make their records for the chart New asks for. Modules open from the Modules menu up to their record grid's licence key
    /// (refused by design) and go on from just behind it, values go in as the record grid commits them, and the find's row is
    /// picked as its results list hands it back, as in RecordCommandsTests. Message boxes are answered with the button named
    /// Answer.
    /// </summary>
    public class RecordSaveTests : IDisposable
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        [Fact]
        public void Save_RefusesADadAbstractWithNoAdmissionDate_AndKeepsItOnceCompleted()
        {
            const string refused = "This record cannot be saved because the data entered has caused a system error and/or one or more system required fields have not been entered";
            fWinRecs window = SignedInWindow(out ICoreController controller);
            long chartKey = NewChart(window, controller, "A42SAVE");
            IModule dad = OpenFromModulesMenu(window, controller, eModuleID.CurrentDAD);
            WithFind(controller, "A42SAVE", window.mnuActionsNew, PickTheChart);
            for (int i = 0; i < CompleteDad.Length; i += 2) { Type(dad, CompleteDad[i], CompleteDad[i + 1]); }
            Type(dad, FieldKeysDAD.AdmissionDate, "");
            Shown.Clear();
            window.mnuActionsSave.PerformClick();
            Assert.Equal(new[] { refused }, Shown);
            Assert.Equal("0", Scalar($"select count(*) from vh_record where patientid = {chartKey}"));

            Type(dad, FieldKeysDAD.AdmissionDate, "2024/10/01");
            Shown.Clear();
            window.mnuActionsSave.PerformClick();
            Assert.Empty(Shown);
            Assert.Equal("10000 2024/10/01", Scalar($"select r.appid || ' ' || to_char(v.admitdate, 'YYYY/MM/DD') from vh_record r join vh_visit v on v.recordid = r.recordid where r.patientid = {chartKey}"));
            window.Dispose();
        }

        [Fact]
        public void New_KneeAndHipRecordsForAPickedChart_AreSavedFoundAgainAndWarnOfADuplicate()
        {
            fWinRecs window = SignedInWindow(out ICoreController controller);
            Answer = "No"; // is this abstract complete? / a record with the same key fields: save it?
            long chartKey = NewChart(window, controller, "A42CJRR");
            foreach (var (moduleID, appID, surgeryDate, chartField) in new[] {
                (eModuleID.CurrentCJRRK, 50000, FieldKeysCJRRK.SurgeryDate, FieldKeysCJRRK.HospitalChartNumber),
                (eModuleID.CurrentCJRRH, 40000, FieldKeysCJRRH.SurgeryDate, FieldKeysCJRRH.HospitalChartNumber) })
            {
                IModule cjrr = OpenFromModulesMenu(window, controller, moduleID);
                WithFind(controller, "A42CJRR", window.mnuActionsNew, PickTheChart);
                Type(cjrr, surgeryDate, "2026/03/02");
                window.mnuActionsSave.PerformClick();
                long recordKey = cjrr.ModuleDataAccess.RecordKey;
                Assert.Equal($"{appID} {chartKey} 2026/03/02", Scalar($"select r.appid || ' ' || r.patientid || ' ' || to_char(v.visitdate, 'YYYY/MM/DD') " +
                    $"from vh_record r join vh_visit v on v.recordid = r.recordid where r.recordid = {recordKey}"));

                // The same chart, surgery date, record type, side and replacement again: the save asks first, and No keeps nothing.
                WithFind(controller, "A42CJRR", window.mnuActionsNew, PickTheChart);
                Type(cjrr, surgeryDate, "2026/03/02");
                Shown.Clear();
                window.mnuActionsSave.PerformClick();
                Assert.Equal("There is already a record with the same key fields. Are you sure you would like to save this record?", Shown.First());
                Assert.Equal("1", Scalar($"select count(*) from vh_record where patientid = {chartKey} and appid = {appID}"));
                Answer = "Yes"; // undo the changes since the last save
                window.mnuActionsCancel.PerformClick();
                Answer = "No";

                WithFind(controller, "A42CJRR", window.mnuActionsFind, PickTheChart, moduleID, chartField);
                Assert.Equal(recordKey, cjrr.ModuleDataAccess.RecordKey);
            }
            Answer = "OK";
            window.Dispose();
        }

        [Fact]
        public void Save_ADadAbstractDischargedHomeWithSupport_FoundAgainChangedAndSavedAgain()
        {
            fWinRecs window = SignedInWindow(out ICoreController controller);
            NewChart(window, controller, "A53DISP");
            IModule dad = OpenFromModulesMenu(window, controller, eModuleID.CurrentDAD);
            WithFind(controller, "A53DISP", window.mnuActionsNew, PickTheChart);
            for (int i = 0; i < CompleteDad.Length; i += 2) { Type(dad, CompleteDad[i], CompleteDad[i + 1]); }
            Type(dad, FieldKeysDAD.DischargeDisposition, "04");
            window.mnuActionsSave.PerformClick();
            long visitKey = dad.ModuleDataAccess.RecordKey;
            Assert.Equal("04", Scalar($"select dischargedisposition from dad_abstract where recordid = {visitKey}"));
            window.Dispose();

            // Read back in a new session (Actions > Find), Actions > Edit, the coder changed, Actions > Save.
            window = SignedInWindow(out controller);
            dad = OpenFromModulesMenu(window, controller, eModuleID.CurrentDAD);
            WithFind(controller, "A53DISP", window.mnuActionsFind, PickTheChart, eModuleID.CurrentDAD, FieldKeysDAD.ChartNumber);
            Assert.Equal(visitKey, dad.ModuleDataAccess.RecordKey);
            window.mnuActionsEdit.PerformClick();
            Type(dad, FieldKeysDAD.CoderNumber, "002");
            window.mnuActionsSave.PerformClick();
            Assert.Empty(Shown);
            Assert.DoesNotContain(dad.Messages, m => m.MessageType == eMessageType.Error);
            Assert.Equal("002 04", Scalar($"select codernumber || ' ' || dischargedisposition from dad_abstract where recordid = {visitKey}"));
            window.Dispose();
        }

        /// <summary>What a coder types on a DAD abstract for the edits the save runs: an Ontario patient, the admission and
        /// discharge, the most responsible provider and diagnosis (the shipped code rows, db/seed/53_submission.sql), the coder.</summary>
        internal static readonly string[] CompleteDad = {
            FieldKeysDAD.Gender, "F", FieldKeysDAD.HCNProvince, "ON", FieldKeysDAD.HealthCareNumber, "1234567897", FieldKeysDAD.PostalCode, "K1A0B1",
            FieldKeysDAD.ResponsibleForPayment, "01", FieldKeysDAD.BirthDate, "1950/05/05", FieldKeysDAD.RegisterNumber, "123456",
            FieldKeysDAD.AdmissionDate, "2024/10/01", FieldKeysDAD.AdmissionTime, "0800", FieldKeysDAD.DischargeDate, "2024/10/04", FieldKeysDAD.DischargeTime, "1200",
            FieldKeysDAD.AdmitCategory, "U", FieldKeysDAD.EntryCode, "E", FieldKeysDAD.AdmitAmbulance, "N", FieldKeysDAD.ProviderType, "M",
            FieldKeysDAD.ProviderNumber, "12345", FieldKeysDAD.ProviderService, "10", FieldKeysDAD.DiagnosisCode, "J189", FieldKeysDAD.DiagnosisType, "M", FieldKeysDAD.CoderNumber, "001" };

        /// <summary>A chart kept from the patient index module (Actions > New, its number typed, Save); its record key.</summary>
        internal static long NewChart(fWinRecs window, ICoreController controller, string chartNumber)
        {
            Sql($"update cpi_record set chartnumber = null where chartnumber = '{chartNumber}'");
            IModule patientIndex = OpenFromModulesMenu(window, controller, eModuleID.CentralPatientIndex);
            window.mnuActionsNew.PerformClick();
            Type(patientIndex, FieldKeysCPI.ChartNumber, chartNumber);
            window.mnuActionsSave.PerformClick();
            return patientIndex.ModuleDataAccess.RecordKey;
        }

        internal static fWinRecs SignedInWindow(out ICoreController coreController)
        {
            var controller = new cCoreController();
            controller.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);
            coreController = controller;
            BehindTheLicence.Grant(controller.CoreControlDetail);
            fWinRecs window = new fWinRecs(eLaunchCode.NORMAL, controller);
            window.Show();
            Shown.Clear();
            Answering.Start();
            return window;
        }

        /// <summary>Modules > (module): stops at the record grid's licence key; the module taken from the controller as
        /// cModuleCreate takes it becomes the dock manager's active module, as showing its window would make it.</summary>
        internal static IModule OpenFromModulesMenu(fWinRecs window, ICoreController controller, eModuleID moduleID)
        {
            SmartItem item = AllItems(window.mnuModules.Items).First(i => moduleID.Equals(i.Tag));
            SystemException error = Assert.Throws<SystemException>(() => item.PerformClick());
            Assert.IsType<LicenseException>(error.InnerException);
            IModule module = controller.GetModule(eModuleOwner.Module, moduleID);
            typeof(cDockWindowManager).GetProperty("ActiveModule").SetValue(cDockWindowManager.GetInstance(), module);
            return module;
        }

        /// <summary>A value typed into the record grid, as the grid commits free text (InputGrid.ProcessInputValue).</summary>
        internal static void Type(IModule module, string fieldKey, string text)
        {
            module.GetFieldElement(fieldKey)[eFieldValueKey.Input] = text;
        }

        /// <summary>A command that opens the find: it opens with the user's last criteria for the module (its chart number field,
        /// exact match, the given value); whileOpen runs once it is up, then the window is closed if it is still open.</summary>
        internal static void WithFind(ICoreController controller, string chartNumber, SmartItem command, Action<fFind> whileOpen,
            eModuleID moduleID = eModuleID.CentralPatientIndex, string chartField = FieldKeysCPI.ChartNumber)
        {
            var settings = controller.CoreControlDetail.User.UserSettings;
            string key = moduleID + "findCriteriaInput1";
            settings["FK" + key] = chartField;
            settings["Exact" + key] = "True";
            settings["Show" + key] = "True";
            settings["Val" + key] = chartNumber;
            WhileFindOpen = whileOpen;
            Failure = null;
            command.PerformClick();
            Assert.Null(WhileFindOpen);
            if (Failure != null) { throw new Exception("while the find was open", Failure); }
        }

        /// <summary>The search the find runs for its criteria, its one row picked as the results list hands it back
        /// (ResultsGrid: record, module, link, encounter); the find then closes with it.</summary>
        internal static void PickTheChart(fFind find) => PickTheChart(find, row => true);

        internal static void PickTheChart(fFind find, Func<DataRow, bool> which)
        {
            var searcher = (cRecordSearcher)typeof(fFind).GetMethod("SetUpRecordSearch", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(find, null);
            DataRow row = searcher.Query().Tables[0].Select().Single(which);
            var result = new cSearchResult(Convert.ToInt64(row[0]), cCommonMethods.ParseEnum<eModuleID>(Convert.ToString(row[1]), eModuleID.None),
                cCommonMethods.ParseLong(Convert.ToString(row[2])), cCommonMethods.ParseLong(Convert.ToString(row[3])));
            typeof(fFind).GetProperty("SearchResult").SetValue(find, result);
            find.Close();
        }

        internal static string Answer = "OK";
        internal static readonly List<string> Shown = new List<string>();
        private static Action<fFind> WhileFindOpen;
        private static Exception Failure;
        internal static readonly System.Windows.Forms.Timer Answering = new System.Windows.Forms.Timer { Interval = 50 };

        public void Dispose() => Answering.Stop();

        static RecordSaveTests()
        {
            Answering.Tick += (s, e) =>
            {
                foreach (fMessageBoxScreen box in Application.OpenForms.OfType<fMessageBoxScreen>().Where(f => f.Visible).ToList())
                {
                    Shown.Add(Controls(box).OfType<Label>().First().Text);
                    (Controls(box).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == Answer) ?? Controls(box).OfType<Button>().First()).PerformClick();
                }
                fFind find = Application.OpenForms.OfType<fFind>().FirstOrDefault(f => f.Visible);
                if (find == null || WhileFindOpen == null) { return; }
                // Once shown, the find builds its module and restores its criteria (fFind_Shown); a find not held to one
                // module only selects the active module's node, which the user clicks to set its criteria up.
                if (typeof(fFind).GetProperty("Module", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(find) == null)
                {
                    Private<SmartControl>(Private<ModuleList>(find, "findModuleList1"), "smartTreeView1").SelectedItem?.PerformClick();
                    return;
                }
                Action<fFind> whileOpen = WhileFindOpen;
                WhileFindOpen = null;
                try { whileOpen(find); } catch (Exception ex) { Failure = ex; }
                if (!find.IsDisposed && find.Visible) { find.Close(); }
            };
        }

        private static IEnumerable<SmartItem> AllItems(IEnumerable items)
        {
            foreach (SmartItem item in items)
            {
                yield return item;
                foreach (SmartItem child in AllItems(item.Items)) { yield return child; }
            }
        }

        internal static IEnumerable<Control> Controls(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));

        private static T Private<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        internal static void Sql(string sql)
        {
            using (var connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Database))
            using (var command = new SqlCommand(sql, connection)) { connection.Open(); command.ExecuteNonQuery(); }
        }

        internal static string Scalar(string sql)
        {
            using (var connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Database))
            using (var command = new SqlCommand(sql, connection)) { connection.Open(); return Convert.ToString(command.ExecuteScalar()); }
        }
    }
}
