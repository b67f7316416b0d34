using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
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
    /// The main window's Actions menu (Find, New, Edit, Save, Cancel, Delete, Verify) on the active module, for the signed-in
    /// user (WINRECS, user 2) behind the licence check, the window built as cDynamicLoad.Run builds it. A module opened from the
    /// Modules menu stops at its record grid's Xceed licence key (refused by design); the test goes on from just behind that
    /// stop: the module the menu takes from the controller becomes the active module (as the dock manager does when the
    /// module window shows), and a value typed into the record grid goes in as the grid commits it (the field's Input).
    /// The find's results list stops at its grid's key the same way: the search it runs is run, and the row is picked as
    /// the list hands it back. Message boxes are answered with the button named Answer (a question without it: No).
    /// </summary>
    public class RecordCommandsTests : IDisposable
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        [Fact]
        public void ActionsMenu_KeepsAChartAndItsDadVisit_FoundEditedVerifiedAndDeleted()
        {
            // The user's Show Quick Search option, as Options > User Profile saves it.
            Sql("delete from cpi_record where chartnumber like 'A26%'; delete from user_elements where recordid = 2 and keycode = 'ShowQuickSearch'; " +
                "insert into user_elements (recordid, keycode, keyvalue) values (2, 'ShowQuickSearch', 'True')");
            fWinRecs window = SignedInWindow(out ICoreController controller);
            IModule patientIndex = OpenFromModulesMenu(window, controller, eModuleID.CentralPatientIndex);

            window.mnuActionsNew.PerformClick();
            Type(patientIndex, FieldKeysCPI.ChartNumber, "A26CMD");
            Type(patientIndex, FieldKeysCPI.LastName, "Tremblay");
            window.mnuActionsSave.PerformClick();
            long chartKey = long.Parse(Scalar("select recordid from cpi_record where chartnumber = 'A26CMD'"));
            Assert.Equal("Tremblay", Scalar($"select lastname from cpi_demographic where recordid = {chartKey}"));

            Color mark = Color.Empty;
            WithFind(controller, "A26NONE", window.mnuActionsFind, find =>
            {
                Call(find, "FindRecord");
                mark = Private<FieldInputBox>(Private<FindCriteriaInput>(find, "findCriteriaInput1"), "fieldEntryBox1").BackColor;
            });
            Assert.Equal(Color.Salmon, mark);

            WithFind(controller, "A26CMD", window.mnuActionsFind, PickTheChart);
            Assert.Equal(chartKey, patientIndex.ModuleDataAccess.RecordKey);
            window.mnuActionsEdit.PerformClick();
            Type(patientIndex, FieldKeysCPI.LastName, "Gagnon");
            window.mnuActionsSave.PerformClick();
            Assert.Equal("Gagnon", Scalar($"select lastname from cpi_demographic where recordid = {chartKey}"));

            IModule dad = OpenFromModulesMenu(window, controller, eModuleID.CurrentDAD);
            WithFind(controller, "A26CMD", window.mnuActionsNew, PickTheChart);
            TypeComplete(dad);
            Type(dad, FieldKeysDAD.CoderNumber, "4711");
            window.mnuActionsSave.PerformClick();
            long visitKey = dad.ModuleDataAccess.RecordKey;
            Assert.Equal("10000", Scalar($"select appid from vh_record where recordid = {visitKey}"));
            Assert.Equal("4711", Scalar($"select codernumber from dad_abstract where recordid = {visitKey}"));

            window.mnuActionsEdit.PerformClick();
            Type(dad, FieldKeysDAD.CoderNumber, "zz");
            window.mnuActionsVerify.PerformClick();
            Assert.Contains(dad.Messages, m => m.MessageKey == "01 08 05");

            Answer = "Yes";
            Shown.Clear();
            window.mnuActionsDelete.PerformClick();
            Assert.Equal(new[] { "Are you sure you would like to delete this record?" }, Shown);
            Assert.Equal("1", Scalar($"select isdelete from vh_record where recordid = {visitKey}"));
            window.Dispose();
        }

        [Fact]
        public void ActionsMenu_NewKneeRecordWithNoSurgeryDate_IsSavedAndReadBackEmpty()
        {
            // A DAD abstract with no discharge date fails the edits the save runs (05 01 01) and is not kept; a knee record
            // (CJRR) with no surgery date (VH_Visit.VisitDate) is.
            fWinRecs window = SignedInWindow(out ICoreController controller);
            NewChart(window, controller, "A33EMPTY");
            IModule knee = OpenFromModulesMenu(window, controller, eModuleID.CurrentCJRRK);

            WithFind(controller, "A33EMPTY", window.mnuActionsNew, PickTheChart);
            Type(knee, FieldKeysCJRRK.SurgeryDate, "");
            Answer = "No"; // is this abstract complete?
            window.mnuActionsSave.PerformClick();
            long visitKey = knee.ModuleDataAccess.RecordKey;
            Assert.Equal("50000", Scalar($"select appid from vh_record where recordid = {visitKey}"));

            window.Dispose();

            // Read back in a new session, as the find loads a record (cRecordLoad: the record key, then the module's fill).
            window = SignedInWindow(out controller);
            knee = OpenFromModulesMenu(window, controller, eModuleID.CurrentCJRRK);
            knee.ModuleDataAccess.RecordKey = visitKey;
            knee.Fill();
            Assert.Equal("", knee.GetFieldElement(FieldKeysCJRRK.SurgeryDate)[eFieldValueKey.System]);
            window.Dispose();
        }

        [Fact]
        public void ActionsMenu_NewDadAndNacrsRecords_AreLinkedToTheChartPickedByFind()
        {
            fWinRecs window = SignedInWindow(out ICoreController controller);
            long chartKey = NewChart(window, controller, "A33LINK");

            IModule dad = OpenFromModulesMenu(window, controller, eModuleID.CurrentDAD);
            WithFind(controller, "A33LINK", window.mnuActionsNew, PickTheChart);
            TypeComplete(dad);
            window.mnuActionsSave.PerformClick();
            Assert.Equal($"{chartKey} A33LINK", Scalar($"select patientid || ' ' || chartnumber from vh_record where recordid = {dad.ModuleDataAccess.RecordKey}"));

            IModule nacrs = OpenFromModulesMenu(window, controller, eModuleID.CurrentNACRS3);
            WithFind(controller, "A33LINK", window.mnuActionsNew, PickTheChart);
            TypeComplete(nacrs);
            window.mnuActionsSave.PerformClick();
            Assert.Equal($"{chartKey} A33LINK", Scalar($"select patientid || ' ' || chartnumber from vh_record where recordid = {nacrs.ModuleDataAccess.RecordKey}"));
            window.Dispose();
        }

        [Fact]
        public void ActionsMenu_FindsADadAbstractByItsChartNumber_AndLoadsIt()
        {
            Sql("delete from user_elements where recordid = 2 and keycode = 'ShowQuickSearch'; " +
                "insert into user_elements (recordid, keycode, keyvalue) values (2, 'ShowQuickSearch', 'True')");
            fWinRecs window = SignedInWindow(out ICoreController controller);
            NewChart(window, controller, "A33FIND");
            IModule dad = OpenFromModulesMenu(window, controller, eModuleID.CurrentDAD);
            WithFind(controller, "A33FIND", window.mnuActionsNew, PickTheChart);
            TypeComplete(dad);
            Type(dad, FieldKeysDAD.AdmissionDate, "2024/10/01");
            Type(dad, FieldKeysDAD.DischargeDate, "2024/10/03"); // the DAD find lists discharged visits
            window.mnuActionsSave.PerformClick();
            long visitKey = dad.ModuleDataAccess.RecordKey;
            window.Dispose();

            window = SignedInWindow(out controller);
            dad = OpenFromModulesMenu(window, controller, eModuleID.CurrentDAD);
            WithFind(controller, "A33FIND", window.mnuActionsFind, PickTheChart, eModuleID.CurrentDAD, FieldKeysDAD.ChartNumber);
            Assert.Equal(visitKey, dad.ModuleDataAccess.RecordKey);
            Assert.Equal("A33FIND", dad.GetFieldElement(FieldKeysDAD.ChartNumber)[eFieldValueKey.Display]);
            window.Dispose();
        }

        /// <summary>A chart open for Edit in one session is the session's (LOCK_Record, Edit): another user's session, which finds
        /// it, is warned on the load (and holds a read lock of its own) and is refused the Edit. Cancel turns the lock back into
        /// the read lock of the record still shown, and leaving the record (New) removes it: the other user then edits it.</summary>
        [Fact]
        public void ActionsMenu_EditOfAChartOpenForEditInAnotherSession_IsRefusedUntilTheChartIsLeft()
        {
            const string locked = "This record has been locked out by another User, you will not be able save it";
            fWinRecs window = SignedInWindow(out ICoreController controller);
            long chartKey = NewChart(window, controller, "A52LOCK");
            IModule patientIndex = (IModule)typeof(cDockWindowManager).GetProperty("ActiveModule").GetValue(cDockWindowManager.GetInstance());
            window.mnuActionsEdit.PerformClick();
            Assert.Equal("2 3", Scalar($"select string_agg(userid || ' ' || state, ', ' order by userid) from lock_record where recordid = {chartKey}"));

            // The HL7 queue worker's user (6) signed in on the same chart.
            fWinRecs other = SignedInWindow(out ICoreController otherController, 6L);
            IModule otherIndex = OpenFromModulesMenu(other, otherController, eModuleID.CentralPatientIndex);
            WithFind(otherController, "A52LOCK", other.mnuActionsFind, PickTheChart);
            other.mnuActionsEdit.PerformClick();
            Assert.Equal(new[] { locked, locked }, Shown);
            Assert.Equal(eRecordState.Read, otherIndex.ModuleElement.RecordElement.RecordState);

            typeof(cDockWindowManager).GetProperty("ActiveModule").SetValue(cDockWindowManager.GetInstance(), patientIndex);
            Answer = "Yes"; // undo the changes?
            window.mnuActionsCancel.PerformClick();
            Assert.Equal("2 2, 6 2", Scalar($"select string_agg(userid || ' ' || state, ', ' order by userid) from lock_record where recordid = {chartKey}"));
            window.mnuActionsNew.PerformClick();
            Assert.Equal("6 2", Scalar($"select string_agg(userid || ' ' || state, ', ' order by userid) from lock_record where recordid = {chartKey}"));

            typeof(cDockWindowManager).GetProperty("ActiveModule").SetValue(cDockWindowManager.GetInstance(), otherIndex);
            Shown.Clear();
            other.mnuActionsEdit.PerformClick();
            Assert.Empty(Shown);
            Assert.Equal("6 3", Scalar($"select string_agg(userid || ' ' || state, ', ' order by userid) from lock_record where recordid = {chartKey}"));
            other.Dispose();
            window.Dispose();
        }

        /// <summary>User A edits a chart that user B only views (B's find: a read lock, with the warning): B's Edit is refused
        /// while A edits, and A's Save is kept.</summary>
        [Fact]
        public void ActionsMenu_SaveOfAChartAnotherUserOnlyViews_IsKept()
        {
            const string locked = "This record has been locked out by another User, you will not be able save it";
            fWinRecs window = SignedInWindow(out ICoreController controller);
            long chartKey = NewChart(window, controller, "A63LOCK");
            IModule patientIndex = (IModule)typeof(cDockWindowManager).GetProperty("ActiveModule").GetValue(cDockWindowManager.GetInstance());
            window.mnuActionsEdit.PerformClick();

            fWinRecs other = SignedInWindow(out ICoreController otherController, 6L);
            OpenFromModulesMenu(other, otherController, eModuleID.CentralPatientIndex);
            WithFind(otherController, "A63LOCK", other.mnuActionsFind, PickTheChart);
            other.mnuActionsEdit.PerformClick();
            Assert.Equal(new[] { locked, locked }, Shown);

            typeof(cDockWindowManager).GetProperty("ActiveModule").SetValue(cDockWindowManager.GetInstance(), patientIndex);
            Shown.Clear();
            Type(patientIndex, FieldKeysCPI.LastName, "Roy");
            window.mnuActionsSave.PerformClick();
            Assert.Empty(Shown);
            Assert.Equal("Roy", Scalar($"select lastname from cpi_demographic where recordid = {chartKey}"));
            other.Dispose();
            window.Dispose();
        }

        /// <summary>Two MR (NACRS2) records of a chart saved (AppType 30000, the NACRS module type), both listed by the module's
        /// Actions > Find by the chart's number.</summary>
        [Fact]
        public void ActionsMenu_FindOfMrRecords_ListsTheModulesOwnRecords()
        {
            fWinRecs window = SignedInWindow(out ICoreController controller);
            NewChart(window, controller, "A63MR");
            IModule mr = OpenFromModulesMenu(window, controller, eModuleID.CurrentNACRS2);
            var saved = new List<long>();
            for (int i = 0; i < 2; i++)
            {
                WithFind(controller, "A63MR", window.mnuActionsNew, PickTheChart);
                TypeComplete(mr);
                window.mnuActionsSave.PerformClick();
                saved.Add(mr.ModuleDataAccess.RecordKey);
                Assert.Equal("30000", Scalar($"select apptype from vh_record where recordid = {saved[i]}"));
            }

            var found = new List<long>();
            WithFind(controller, "A63MR", window.mnuActionsFind, find =>
            {
                var searcher = (cRecordSearcher)typeof(fFind).GetMethod("SetUpRecordSearch", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(find, null);
                found.AddRange(searcher.Query().Tables[0].Select().Select(r => Convert.ToInt64(r[0])));
            }, eModuleID.CurrentNACRS2, FieldKeysNACRS.ChartNumber);
            Assert.Equal(saved, found.OrderBy(k => k));
            window.Dispose();
        }

        /// <summary>In one session a DAD abstract is saved twice and another chart's abstract once; Actions > Find loads the first
        /// again, and View > Record Update History lists its two saves: the user's, by whom, when, newest first.</summary>
        [Fact]
        public void ActionsMenu_AbstractFoundAfterAnotherWasSaved_IsLoadedWithItsUpdateHistory()
        {
            fWinRecs window = SignedInWindow(out ICoreController controller);
            NewChart(window, controller, "A52HIST");
            NewChart(window, controller, "A52HIS2");
            IModule dad = OpenFromModulesMenu(window, controller, eModuleID.CurrentDAD);
            // The record update history's panel for the module, as the dock manager adds it after the record grid.
            typeof(cDockWindowManager).GetMethod("CreateRecordHistorySubToolWindow", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cDockWindowManager.GetInstance(), new object[] { dad });
            foreach (string chartNumber in new[] { "A52HIST", "A52HIS2" })
            {
                WithFind(controller, chartNumber, window.mnuActionsNew, PickTheChart);
                TypeComplete(dad);
                Type(dad, FieldKeysDAD.DischargeDate, "2024/10/03"); // the DAD find lists discharged visits
                window.mnuActionsSave.PerformClick();
                if (chartNumber == "A52HIS2") { break; }
                window.mnuActionsEdit.PerformClick();
                Type(dad, FieldKeysDAD.CoderNumber, "4711");
                window.mnuActionsSave.PerformClick();
            }
            long first = long.Parse(Scalar("select r.recordid from vh_record r join cpi_record c on c.recordid = r.patientid where c.chartnumber = 'A52HIST'"));

            Shown.Clear();
            WithFind(controller, "A52HIST", window.mnuActionsFind, PickTheChart, eModuleID.CurrentDAD, FieldKeysDAD.ChartNumber);
            Assert.Empty(Shown);
            Assert.Equal(first, dad.ModuleDataAccess.RecordKey);

            Private<SmartItem>(window, "mnuViewRecordUpdateHistory").PerformClick();
            var tool = (Control)Private<object>(cDockWindowManager.GetInstance(), "recordHistoryToolWindow");
            RecordHistorySubToolWindow history = tool.Controls.OfType<RecordHistorySubToolWindow>().Single(h => h.Module == dad);
            var rows = Private<Xceed.Grid.GridControl>(history, "gridControl").DataRows.Cast<Xceed.Grid.DataRow>()
                .Select(r => r.Cells.Cast<Xceed.Grid.Cell>().Select(c => Convert.ToString(c.Value)).ToArray()).ToList();
            string today = DateTime.Now.ToString("yyyy/MM/dd");
            Assert.Equal(2, rows.Count);
            Assert.All(rows, r => Assert.Equal(new[] { "WinRecs User", today, "Module" }, new[] { r[0], r[1].Substring(0, 10), r[2] }));
            window.Dispose();
        }

        /// <summary>A chart kept from the patient index module (Actions > New, its number typed, Save); its record key.</summary>
        private static long NewChart(fWinRecs window, ICoreController controller, string chartNumber)
        {
            Sql($"update cpi_record set chartnumber = null where chartnumber = '{chartNumber}'");
            IModule patientIndex = OpenFromModulesMenu(window, controller, eModuleID.CentralPatientIndex);
            window.mnuActionsNew.PerformClick();
            Type(patientIndex, FieldKeysCPI.ChartNumber, chartNumber);
            window.mnuActionsSave.PerformClick();
            return long.Parse(Scalar($"select recordid from cpi_record where chartnumber = '{chartNumber}'"));
        }

        private static fWinRecs SignedInWindow(out ICoreController coreController, long userID = 2L)
        {
            var controller = new cCoreController();
            controller.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, userID);
            coreController = controller;
            BehindTheLicence.Grant(controller.CoreControlDetail);
            fWinRecs window = new fWinRecs(eLaunchCode.NORMAL, controller);
            window.Show();
            Answer = "OK";
            Shown.Clear();
            Answering.Start();
            return window;
        }

        /// <summary>Modules > (module): stops at the record grid's licence key; the module taken from the controller as
        /// cModuleCreate takes it becomes the dock manager's active module, as showing its window would make it.</summary>
        private static IModule OpenFromModulesMenu(fWinRecs window, ICoreController controller, eModuleID moduleID)
        {
            SmartItem item = AllItems(window.mnuModules.Items).First(i => moduleID.Equals(i.Tag));
            SystemException error = Assert.Throws<SystemException>(() => item.PerformClick());
            Assert.IsType<LicenseException>(error.InnerException);

            IModule module = controller.GetModule(eModuleOwner.Module, moduleID);
            typeof(cDockWindowManager).GetProperty("ActiveModule").SetValue(cDockWindowManager.GetInstance(), module);
            return module;
        }

        /// <summary>The values a coder types for the edits the save runs (RecordSaveTests.CompleteDad; a NACRS visit: an Ontario
        /// patient, the reporting facility and province, the registration, the visit's MIS, contact and disposition, the coder), so that
        /// Save keeps the record.</summary>
        private static void TypeComplete(IModule module)
        {
            string[] values = module.ModuleElement.ModuleID == eModuleID.CurrentDAD ? RecordSaveTests.CompleteDad : new[] {
                FieldKeysNACRS.Gender, "F", FieldKeysNACRS.HCNProvince, "ON", FieldKeysNACRS.HealthCareNumber, "1234567897", FieldKeysNACRS.PostalCode, "K1A0B1",
                FieldKeysNACRS.ResidenceCode, "12345", FieldKeysNACRS.BirthDate, "1950/05/05", FieldKeysNACRS.ResponsibilityPayment, "01",
                FieldKeysNACRS.AmbulatoryRegistrationNumber, "123456", FieldKeysNACRS.ReportingFacility, "51003", FieldKeysNACRS.ReportingProvince, "ON",
                FieldKeysNACRS.RegistrationDate, "2024/10/03",
                FieldKeysNACRS.RegistrationTime, "0800", FieldKeysNACRS.VisitMIS, "71310", FieldKeysNACRS.VisitContactMode, "1",
                FieldKeysNACRS.VisitDisposition, "01", FieldKeysNACRS.CoderNumber, "001" };
            for (int i = 0; i < values.Length; i += 2) { Type(module, values[i], values[i + 1]); }
        }

        /// <summary>A value typed into the record grid, as the grid commits free text (InputGrid.ProcessInputValue).</summary>
        private static void Type(IModule module, string fieldKey, string text)
        {
            module.GetFieldElement(fieldKey)[eFieldValueKey.Input] = text;
        }

        /// <summary>A command that opens the find (Find, or New asking for the chart): the find opens with the user's last
        /// criteria for the module (its chart number field, exact match, the given value); whileOpen runs once it is up, then
        /// the window is closed if it is still open.</summary>
        private static void WithFind(ICoreController controller, string chartNumber, SmartItem command, Action<fFind> whileOpen,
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
        private static void PickTheChart(fFind find)
        {
            var searcher = (cRecordSearcher)typeof(fFind).GetMethod("SetUpRecordSearch", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(find, null);
            DataRow row = searcher.Query().Tables[0].Select().Single();
            var result = new cSearchResult(Convert.ToInt64(row[0]), cCommonMethods.ParseEnum<eModuleID>(Convert.ToString(row[1]), eModuleID.None),
                cCommonMethods.ParseLong(Convert.ToString(row[2])), cCommonMethods.ParseLong(Convert.ToString(row[3])));
            typeof(fFind).GetProperty("SearchResult").SetValue(find, result);
            find.Close();
        }

        private static string Answer = "OK";
        private static readonly List<string> Shown = new List<string>();
        private static Action<fFind> WhileFindOpen;
        private static Exception Failure;
        private static readonly System.Windows.Forms.Timer Answering = new System.Windows.Forms.Timer { Interval = 50 };

        public void Dispose() => Answering.Stop();

        static RecordCommandsTests()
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

        private static IEnumerable<Control> Controls(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));

        private static T Private<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        private static void Call(object owner, string name) => owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, null);

        private static void Sql(string sql)
        {
            using (var connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Database))
            using (var command = new SqlCommand(sql, connection)) { connection.Open(); command.ExecuteNonQuery(); }
        }

        private static string Scalar(string sql)
        {
            using (var connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Database))
            using (var command = new SqlCommand(sql, connection)) { connection.Open(); return Convert.ToString(command.ExecuteScalar()); }
        }
    }
}
