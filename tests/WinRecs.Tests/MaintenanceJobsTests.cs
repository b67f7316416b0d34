using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.ModuleManagement;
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
    /// Maintenance and Options screens on the shipped rows (the seeded administrator's access elements, the look-up codes of
    /// LU_Maintenance, the batch layout types), opened from the main window's menus for the signed-in user (WINRECS, user 2)
    /// behind the licence check. The maintenance window is modal: each test works in it from a timer on the UI thread, then
    /// closes it; a message window it shows meanwhile is read and closed, as the user answers it.
    /// </summary>
    public class MaintenanceJobsTests
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        private static object Scalar(string sql)
        {
            using (SqlConnection connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Database))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        private static fWinRecs Window()
        {
            var controller = new cCoreController();
            controller.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);
            BehindTheLicence.Grant(controller.CoreControlDetail);
            fWinRecs window = new fWinRecs(eLaunchCode.NORMAL, controller);
            cCheckLogInStatus.CreateInstance(window);
            new cWinRecsScreenOptionsMenu(window);
            new cWinRecsScreenMaintenanceMenu(window);
            return window;
        }

        private static MenuItem Item(SmartItem menu, eMaintenanceWorkType workType)
        {
            return menu.Items.OfType<MenuItem>().Single(i => i.Tag is eMaintenanceWorkType && (eMaintenanceWorkType)i.Tag == workType);
        }

        private static IEnumerable<Control> All(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>
        /// Clicks the menu item; once the maintenance window is up, whileOpen works in it, then it is closed. The texts of the
        /// other windows that open meanwhile (messages) are collected, and those windows closed.
        /// </summary>
        private static List<string> Open(MenuItem item, Action<fMaintenance> whileOpen)
        {
            Exception failure = null;
            bool opened = false;
            var shown = new List<string>();
            var before = Application.OpenForms.Cast<Form>().ToList();
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    Form other = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !(f is fMaintenance) && !(f is fNotes) && !before.Contains(f));
                    if (other != null)
                    {
                        shown.Add(string.Join(" ", new[] { other.Text }.Concat(All(other).Where(c => c is Label || c is TextBox).Select(c => c.Text))));
                        other.Close();
                        return;
                    }
                    fMaintenance maintenance = Application.OpenForms.OfType<fMaintenance>().FirstOrDefault(f => f.Visible);
                    if (maintenance == null || opened) { return; }
                    opened = true;
                    maintenance.BeginInvoke(new Action(() =>
                    {
                        try { whileOpen(maintenance); } catch (Exception ex) { failure = ex; }
                        Tool(maintenance, "tbCancel");
                        maintenance.Close();
                    }));
                };
                timer.Start();
                item.PerformClick();
            }
            if (failure != null) { throw new Exception("while the maintenance window was open", failure); }
            Assert.True(opened);
            return shown;
        }

        private static MaintenanceWorkType WorkType(fMaintenance maintenance)
        {
            return All(maintenance).OfType<MaintenanceWorkType>().Single();
        }

        private static IMaintenanceElements Elements(fMaintenance maintenance)
        {
            return (IMaintenanceElements)typeof(MaintenanceWorkType).GetProperty("MaintenanceElements", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(WorkType(maintenance));
        }

        /// <summary>The record the Find's results window hands on when a row is picked.</summary>
        private static void Pick(fMaintenance maintenance, long recordID)
        {
            typeof(MaintenanceWorkType).GetMethod("FillRecord", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(WorkType(maintenance), new object[] { recordID });
        }

        private static void Tool(fMaintenance maintenance, string name)
        {
            MaintenanceToolbar toolbar = All(maintenance).OfType<MaintenanceToolbar>().Single();
            ((SmartItem)typeof(MaintenanceToolbar).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(toolbar)).PerformClick();
        }

        private static MaintenanceInputBox Input(fMaintenance maintenance, string name)
        {
            return All(maintenance).OfType<MaintenanceInputBox>().First(b => b.Name == name && b.Visible);
        }

        private static IEnumerable<SmartItem> Nodes(SmartItemCollection items)
        {
            return items.Cast<SmartItem>().SelectMany(i => new[] { i }.Concat(Nodes(i.Items)));
        }

        private static void Node(fMaintenance maintenance, eMaintenanceWorkAreaType workArea)
        {
            Nodes(All(maintenance).OfType<SmartTreeView>().Single().Items)
                .First(n => n.Tag is eMaintenanceWorkAreaType && (eMaintenanceWorkAreaType)n.Tag == workArea).PerformClick();
        }

        /// <summary>
        /// Maintenance > Auto Batch, New: an item as the user types it (description, folder, layout type, schedule, time), saved
        /// with F7 pressed in the description box (Save [F7]), as the message loop hands the key on.
        /// </summary>
        private static void NewAutoBatchItem(fMaintenance maintenance, string description, string schedule, string time)
        {
            Tool(maintenance, "tbNew");
            Input(maintenance, "mibUserDescription").InputText = description;
            Input(maintenance, "mibBatchFolder").InputText = "/tmp/autobatch-in";
            Input(maintenance, "mibLayoutType").InputText = "5";
            Input(maintenance, "mibSchedule").InputText = schedule;
            Input(maintenance, "mibTime").InputText = time;
            TextBoxBase box = All(Input(maintenance, "mibUserDescription")).OfType<TextBoxBase>().Single(t => t.Visible);
            LookUpCodesAndInstitutionTests.Send(box, 0x100, (int)Keys.F7);
        }

        [Fact]
        public void AutoBatch_ADailyItem_IsSavedAndReadBack_WithTheShippedScheduleAndLayoutType()
        {
            Scalar("delete from w3_autobatchlist where userdescription = 'Nightly visits import'");
            fWinRecs window = Window();
            string[] shown = null;
            Open(Item(window.mnuMaintenance, eMaintenanceWorkType.AutoBatch), maintenance =>
            {
                // The boxes take only codes they list: the shipped daily schedule (730) and delimited visit layout type (5).
                NewAutoBatchItem(maintenance, "Nightly visits import", "730", "02:30");
                long recordID = Elements(maintenance).RecordID;
                Pick(maintenance, recordID);
                shown = new[] { Input(maintenance, "mibUserDescription").InputText, Input(maintenance, "mibLayoutType").InputText, Input(maintenance, "mibSchedule").InputText, Input(maintenance, "mibTime").InputText };
            });
            window.Dispose();

            Assert.Equal(new[] { "Nightly visits import", "5", "730", "02:30" }, shown);
            Assert.Equal("730 5", Scalar("select frequencyschedule || ' ' || layouttype from w3_autobatchlist where userdescription = 'Nightly visits import'"));
        }

        private static void GridButton(fMaintenance maintenance, string handler)
        {
            typeof(MaintenanceMultipleGrid).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(All(maintenance).OfType<MaintenanceMultipleGrid>().Single(), null);
        }

        [Fact]
        public void Report_AReportWithADailySchedule_IsSavedAndReadBack()
        {
            Scalar("delete from lu_reportdistribution where recordid in (select recordid from lu_reports where usercode = 'MVIS'); delete from lu_reports where usercode = 'MVIS'");
            fWinRecs window = Window();
            string[] shown = null;
            Open(Item(window.mnuMaintenance, eMaintenanceWorkType.Reports), maintenance =>
            {
                // The report as the user types it (the DAD module, 851; the report file is required), then on the
                // Schedule page a row mailed daily at 06:00 (the shipped daily schedule, 730).
                Tool(maintenance, "tbNew");
                Input(maintenance, "mibUserDisplayCode").InputText = "MVIS";
                Input(maintenance, "mibUserDescription").InputText = "Monthly visits";
                Input(maintenance, "mibValidFrom").InputText = "2020/01/01";
                Input(maintenance, "mibValidTo").InputText = "2199/12/31";
                Input(maintenance, "mibModule").InputText = "851";
                All(maintenance).OfType<TextBox>().Single(t => t.Name == "txtReportName").Text = @"C:\Reports\MonthlyVisits.rpt";
                Node(maintenance, eMaintenanceWorkAreaType.ReportSchedule);
                GridButton(maintenance, "OnInsertRow");
                Input(maintenance, "mibEmail").InputText = "coder@example.test";
                Input(maintenance, "mibSchedule").InputText = "730";
                Input(maintenance, "mibTime").InputText = "06:00";
                GridButton(maintenance, "OnKeepRow");
                Tool(maintenance, "tbSave");
                Pick(maintenance, Elements(maintenance).RecordID);
                Xceed.Grid.DataRow row = All(maintenance).OfType<Xceed.Grid.GridControl>().Single().DataRows.Cast<Xceed.Grid.DataRow>().Single();
                shown = new[] { Elements(maintenance).Label, (string)row.Cells["EMailAddress"].Value, (string)row.Cells["FrequencySchedule"].Value, (string)row.Cells["FrequencyTime"].Value };
            });
            window.Dispose();

            Assert.Equal(new[] { "MVIS: Monthly visits", "coder@example.test", "D", "06:00" }, shown);
            Assert.Equal(@"C:\Reports\MonthlyVisits.rpt 851 730", Scalar("select r.reportpath || ' ' || r.appid || ' ' || d.frequencyschedule from lu_reports r join lu_reportdistribution d on d.recordid = r.recordid where r.usercode = 'MVIS'"));
        }

        [Fact]
        public void AutoBatch_AnItemWithoutASchedule_IsRefusedWithItsMessage_AndNothingIsStored()
        {
            Scalar("delete from w3_autobatchlist where userdescription = 'Unscheduled import'");
            fWinRecs window = Window();
            List<string> messages = Open(Item(window.mnuMaintenance, eMaintenanceWorkType.AutoBatch), maintenance =>
            {
                NewAutoBatchItem(maintenance, "Unscheduled import", "", "02:30");
            });
            window.Dispose();

            Assert.Contains(messages, m => m.Contains("\"Frequency Schedule\" cannot be blank."));
            Assert.Equal(0L, Convert.ToInt64(Scalar("select count(*) from w3_autobatchlist where userdescription = 'Unscheduled import'")));
        }

        /// <summary>A click on Provider's Notes node: the notes window it opens is worked in by keys (as the message loop hands them on), then left.</summary>
        private static void InNotes(fMaintenance maintenance, Action<fNotes> work)
        {
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    fNotes notes = Application.OpenForms.OfType<fNotes>().FirstOrDefault(f => f.Visible);
                    if (notes == null) { return; }
                    timer.Stop();
                    work(notes);
                    LookUpCodesAndInstitutionTests.Send(notes, 0x100, (int)Keys.F10); // Home [F10]
                };
                timer.Start();
                Node(maintenance, eMaintenanceWorkAreaType.ProviderNotes);
            }
        }

        [Fact]
        public void ProviderNotes_ANoteTypedForANewProvider_IsSavedWithF7_AndShownWhenTheProviderIsReadAgain()
        {
            const string Clear = "delete from prvdr_{0} where recordid in (select recordid from prvdr_lookup where usercode = 'ZQP1'); ";
            string clear = string.Concat(new[] { "recordnotes", "interchange", "regionlink", "hospitallink", "elements", "lookup" }.Select(t => string.Format(Clear, t)));
            Scalar(clear);
            fWinRecs window = Window();
            string shown = null;
            List<string> messages = Open(Item(window.mnuMaintenance, eMaintenanceWorkType.Provider), maintenance =>
            {
                // New [F5], the provider typed, then in its notes New [F5] and a note typed; Save [F7].
                LookUpCodesAndInstitutionTests.Send(All(maintenance).OfType<SmartTreeView>().Single(), 0x100, (int)Keys.F5);
                LookUpSeedTests.TypeIn(Input(maintenance, "mibUserDisplayCode"), "ZQP1");
                LookUpSeedTests.TypeIn(Input(maintenance, "mibUserDescription"), "Provider test");
                LookUpSeedTests.TypeIn(Input(maintenance, "mibValidFrom"), "20240101");
                LookUpSeedTests.TypeIn(Input(maintenance, "mibValidTo"), "21991231");
                InNotes(maintenance, notes =>
                {
                    LookUpCodesAndInstitutionTests.Send(notes, 0x100, (int)Keys.F5);
                    LookUpSeedTests.TypeIn(notes.Controls.Find("wtxtNote", true).Single(), "Call before noon");
                });
                LookUpCodesAndInstitutionTests.Send(All(Input(maintenance, "mibUserDescription")).OfType<TextBoxBase>().Single(t => t.Visible), 0x100, (int)Keys.F7);
                // The provider read again, its notes opened.
                Pick(maintenance, Elements(maintenance).RecordID);
                InNotes(maintenance, notes => shown = notes.Controls.Find("wtxtNote", true).Single().Text);
            });
            window.Dispose();

            Assert.Empty(messages);
            Assert.Equal("Call before noon", shown);
            Assert.Equal("1 2 Call before noon", Scalar("select string_agg(n.occurrence || ' ' || n.userid || ' ' || n.note, '; ') from prvdr_recordnotes n join prvdr_lookup l on l.recordid = n.recordid where l.usercode = 'ZQP1'"));
            Scalar(clear);
        }

        [Fact]
        public void UnavailabilityType_TypedAfterNew_IsSavedAsTyped_WhenNewAgainIsAnsweredYes()
        {
            Scalar("delete from lu_maintenance where usercode = 'ZQU1'");
            fWinRecs window = Window();
            // Provider Unavailability's New Type window, as its button opens it.
            var lookUp = new fMaintenanceLookUp(window.CoreController, "DefUnAvailableType", " Provider Unavailability: ");
            lookUp.Show();
            var asked = new List<string>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (fMessageBoxScreen box in Application.OpenForms.OfType<fMessageBoxScreen>().Where(f => f.Visible).ToList())
                    {
                        asked.Add(All(box).OfType<Label>().First().Text);
                        All(box).OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes").PerformClick();
                    }
                };
                timer.Start();
                lookUp.tbNew.PerformClick();
                LookUpSeedTests.TypeIn(lookUp.Controls.Find("mibUserDisplayCode", true).Single(), "ZQU1");
                LookUpSeedTests.TypeIn(lookUp.Controls.Find("mibUserDescription", true).Single(), "Leave");
                lookUp.tbNew.PerformClick(); // New again with the type unsaved: the save prompt, answered Yes
            }
            lookUp.Close();
            window.Dispose();

            Assert.Single(asked);
            Assert.Equal("ZQU1 Leave", Scalar("select usercode || ' ' || userdescription from lu_maintenance where usercode = 'ZQU1'"));
            Scalar("delete from lu_maintenance where usercode = 'ZQU1'");
        }
    }
}
