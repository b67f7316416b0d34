using System;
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
using Xunit;
using static WinRecs.Tests.RecordSaveTests;

namespace WinRecs.Tests
{
    /// <summary>
    /// The record find as the quick search runs it (cRecordFind over the patient index module of the main
    /// window's core controller, user WINRECS 2): the find window restores its first criteria input from the
    /// user's settings (chart number field, exact match, the number) and searches the charts for it.
    /// </summary>
    public class FindTests
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";
        private const long ChartRecordID = 990901;

        private static void Execute(string sql)
        {
            using (SqlConnection connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Database))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// One chart (the patient index fields are those db/seed ships; user 2's
        /// USER_ModuleOperations rows for every module, which the find's module list reads, are seeded by the schema).
        /// </summary>
        private static void AddChart()
        {
            Execute($"delete from cpi_record where recordid = {ChartRecordID}; " +
                $"insert into cpi_record (recordid, chartnumber, regionid, hospitalid, isdelete) values ({ChartRecordID}, 'T990901', 1, 1, 0);");
        }

        private static T Private<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static void Call(object owner, string name)
        {
            owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, null);
        }

        /// <summary>
        /// Opens the find as the quick search does, its first input restored from the user's settings to search the
        /// chart number exactly; whileOpen runs once the window is up, then the window is closed.
        /// </summary>
        private static cSearchResult RecordFind(string chartNumber, Action<fFind> whileOpen)
        {
            AddChart();
            var controller = new cCoreController();
            controller.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);
            fWinRecs window = new fWinRecs(eLaunchCode.NORMAL, controller);
            cCheckLogInStatus.CreateInstance(window); // as the window's OnLoad (BuildDockWindows) does; the dock windows are not needed here
            IModule patientIndex = controller.GetModule(eModuleOwner.Module, eModuleID.CentralPatientIndex);
            var settings = controller.CoreControlDetail.User.UserSettings;
            string key = eModuleID.CentralPatientIndex + "findCriteriaInput1";
            settings["FK" + key] = "FK1016";
            settings["Exact" + key] = "True";
            settings["Show" + key] = "True";
            settings["Val" + key] = chartNumber;

            Exception failure = null;
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                fFind find = Application.OpenForms.OfType<fFind>().FirstOrDefault(f => f.Visible);
                if (find == null) { return; }
                timer.Stop();
                try { whileOpen(find); } catch (Exception ex) { failure = ex; }
                find.Close();
            };
            timer.Start();
            cSearchResult result = cRecordFind.Execute(controller, patientIndex);
            timer.Dispose();
            window.Dispose();
            if (failure != null) { throw new Exception("while the find was open", failure); }
            return result;
        }

        [Fact]
        public void QuickSearch_FindsTheChartByItsNumber()
        {
            // The search the window runs for its criteria (the results window that would list it cannot open
            // here: its grid's licence key is refused by design).
            DataRow[] rows = null;

            cSearchResult result = RecordFind("T990901", find =>
            {
                var searcher = (cRecordSearcher)typeof(fFind).GetMethod("SetUpRecordSearch", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(find, null);
                rows = searcher.Query().Tables[0].Select();
            });

            Assert.Single(rows);
            Assert.Equal(ChartRecordID, Convert.ToInt64(rows[0][0]));
            Assert.Equal("T990901", rows[0][4]);
            Assert.Equal(0L, result.RecordKey); // nothing picked
        }

        [Fact]
        public void QuickSearch_WithNoMatchingChart_MarksTheInputAndReturnsNoRecord()
        {
            Color inputColor = Color.Empty;

            cSearchResult result = RecordFind("T990999", find =>
            {
                Call(find, "FindRecord"); // Find: no results window opens, the window stays
                inputColor = Private<FieldInputBox>(Private<FindCriteriaInput>(find, "findCriteriaInput1"), "fieldEntryBox1").BackColor;
            });

            Assert.Equal(Color.Salmon, inputColor);
            Assert.Equal(0L, result.RecordKey);
        }

        [Fact]
        public void ActionsFind_SelectSearchFieldClicked_OpensTheFieldList_AndThePickedFieldsBoxTakesTypedText()
        {
            // The second criteria input, as a user uses it: its button clicked, a field picked with Down and Enter, a chart typed.
            fWinRecs window = SignedInWindow(out ICoreController controller);
            OpenFromModulesMenu(window, controller, eModuleID.CentralPatientIndex);
            bool listShown = false;
            string[] picked = null;
            string typed = null;
            WithFind(controller, "", window.mnuActionsFind, find =>
            {
                FindCriteriaInput input = Private<FindCriteriaInput>(find, "findCriteriaInput2");
                Control button = Private<Control>(input, "wbtnSearch");
                foreach (int message in new[] { 0x201, 0x202 }) { LookUpCodesAndInstitutionTests.Send(button, message, message == 0x201 ? 1 : 0, 5 << 16 | 5); }
                ListView list = Private<ListView>(Private<FindFieldList>(find, "findFieldList"), "lvFieldList");
                listShown = list.Visible && list.Focused;
                LookUpCodesAndInstitutionTests.Send(list, 0x100, (int)Keys.Down);
                string selected = list.SelectedItems[0].Text;
                LookUpCodesAndInstitutionTests.Send(list, 0x100, (int)Keys.Return);
                picked = new[] { selected, button.Text };
                TextBox box = Controls(Private<FieldInputBox>(input, "fieldEntryBox1")).OfType<TextBox>().Single();
                foreach (char c in "T990901") { LookUpCodesAndInstitutionTests.Send(box, 0x100, c); LookUpCodesAndInstitutionTests.Send(box, 0x102, c); }
                typed = box.Text;
            });
            window.Dispose();
            Answering.Stop();
            Assert.True(listShown);
            Assert.Equal(picked[0], picked[1]);
            Assert.Equal("T990901", typed);
        }

        [Fact]
        public void Find_ADadAbstractSavedWithLevelHigh_IsFoundByAUserGivenHigh_AndNotByAUserWithNoLevel()
        {
            // Saved with the sensitivity level High typed (its code 4) by WINRECS, who has no level; then WINRECS given High.
            fWinRecs window = SignedInWindow(out ICoreController controller);
            NewChart(window, controller, "A86SL");
            IModule dad = OpenFromModulesMenu(window, controller, eModuleID.CurrentDAD);
            WithFind(controller, "A86SL", window.mnuActionsNew, PickTheChart);
            for (int i = 0; i < CompleteDad.Length; i += 2) { Type(dad, CompleteDad[i], CompleteDad[i + 1]); }
            Type(dad, FieldKeysDAD.SensitivityLevel, "4");
            window.mnuActionsSave.PerformClick();
            Assert.Empty(Shown);
            Func<bool, int> found = viewSensitive =>
            {
                int rows = -1;
                WithFind(controller, "A86SL", window.mnuActionsFind, find =>
                {
                    if (viewSensitive) { Private<ToolStripMenuItem>(find, "viewSensitiveFlagRecordsToolStripMenuItem").PerformClick(); }
                    rows = ((cRecordSearcher)typeof(fFind).GetMethod("SetUpRecordSearch", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(find, null)).Query().Tables[0].Rows.Count;
                }, eModuleID.CurrentDAD, FieldKeysDAD.ChartNumber);
                return rows;
            };
            Assert.Equal(0, found(true));
            window.Dispose();
            try
            {
                Sql("update user_profile set sensitvitylevel = '4' where recordid = 2"); // High, as User Profile keeps the level's code
                window = SignedInWindow(out controller);
                OpenFromModulesMenu(window, controller, eModuleID.CurrentDAD);
                Assert.Equal(new[] { 0, 1 }, new[] { found(false), found(true) });
            }
            finally
            {
                Sql("update user_profile set sensitvitylevel = null where recordid = 2");
                window.Dispose();
                Answering.Stop();
            }
        }

        [Fact]
        public void Find_ByAChartAsTypedInThePatientIndex_ListsItInDadAndThePatientIndex()
        {
            // Charts typed with leading zeros, letters then zeros, lower case and a dash; a DAD abstract on the last.
            fWinRecs window = SignedInWindow(out ICoreController controller);
            string[] typed = { "RXC001", "000123", "ab-120" };
            foreach (string chart in typed) { NewChart(window, controller, chart); }
            IModule dad = OpenFromModulesMenu(window, controller, eModuleID.CurrentDAD);
            WithFind(controller, "ab-120", window.mnuActionsNew, PickTheChart);
            for (int i = 0; i < CompleteDad.Length; i += 2) { Type(dad, CompleteDad[i], CompleteDad[i + 1]); }
            window.mnuActionsSave.PerformClick();
            Assert.Equal("AB120 AB120", Scalar("select c.chartnumber || ' ' || r.chartnumber from vh_record r join cpi_record c on c.recordid = r.patientid " +
                $"where r.recordid = {dad.ModuleDataAccess.RecordKey}"));
            Func<string, eModuleID, string, int> found = (chart, module, field) =>
            {
                int rows = -1;
                WithFind(controller, chart, window.mnuActionsFind, find => rows = ((cRecordSearcher)typeof(fFind).GetMethod("SetUpRecordSearch",
                    BindingFlags.Instance | BindingFlags.NonPublic).Invoke(find, null)).Query().Tables[0].Rows.Count, module, field);
                return rows;
            };
            Assert.Equal(1, found("ab-120", eModuleID.CurrentDAD, FieldKeysDAD.ChartNumber));
            OpenFromModulesMenu(window, controller, eModuleID.CentralPatientIndex);
            Assert.Equal(new[] { 1, 1, 1 }, typed.Select(chart => found(chart, eModuleID.CentralPatientIndex, FieldKeysCPI.ChartNumber)));
            window.Dispose();
            Answering.Stop();
        }
    }
}
