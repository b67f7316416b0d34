using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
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
    /// Maintenance > Report Maintenance from the main window for the signed-in user (WINRECS, user 2) behind the licence
    /// check: the maintenance window opens on the report's Information page (ReportInformation, whose designer reads its
    /// own resources). The window is modal: the test looks at it from a timer on the UI thread, then closes it.
    /// </summary>
    public class ReportMaintenanceTests
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        private static IEnumerable<Control> All(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        [Fact]
        public void ReportMaintenance_OpensOnTheReportInformationPage()
        {
            // Report Maintenance is offered to a user with report functions and look-up maintenance access: the shipped
            // profile of the seeded administrator.
            var controller = new cCoreController();
            controller.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);
            BehindTheLicence.Grant(controller.CoreControlDetail);
            fWinRecs window = new fWinRecs(eLaunchCode.NORMAL, controller);
            cCheckLogInStatus.CreateInstance(window);
            new cWinRecsScreenMaintenanceMenu(window);
            MenuItem reports = window.mnuMaintenance.Items.OfType<MenuItem>().Single(i => eMaintenanceWorkType.Reports.Equals(i.Tag));

            string[] pages = null;
            Exception failure = null;
            ThreadExceptionEventHandler record = (s, e) => failure = e.Exception;
            Application.ThreadException += record;
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    fMaintenance maintenance = Application.OpenForms.OfType<fMaintenance>().FirstOrDefault(f => f.Visible);
                    if (maintenance == null || pages != null) { return; }
                    pages = All(All(maintenance).OfType<MaintenanceWorkArea>().Single()).OfType<IMaintenanceWorkAreaType>().Select(p => p.GetType().Name).ToArray();
                    maintenance.BeginInvoke(new Action(maintenance.Close));
                };
                timer.Start();
                reports.PerformClick();
            }
            Application.ThreadException -= record;
            window.Dispose();

            Assert.Null(failure);
            Assert.Equal(new[] { nameof(ReportInformation) }, pages);
        }

        private static object Scalar(string sql)
        {
            using (SqlConnection connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Database))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                connection.Open();
                return command.ExecuteScalar();
            }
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

        private static void GridButton(fMaintenance maintenance, string handler)
        {
            typeof(MaintenanceMultipleGrid).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(All(maintenance).OfType<MaintenanceMultipleGrid>().Single(), null);
        }

        private static long RecordID(fMaintenance maintenance)
        {
            MaintenanceWorkType workType = All(maintenance).OfType<MaintenanceWorkType>().Single();
            return ((IMaintenanceElements)typeof(MaintenanceWorkType).GetProperty("MaintenanceElements", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(workType)).RecordID;
        }

        [Fact]
        public void AReportMadeWithNew_IsChangedOnEditAndSaved_AndItsNeverRunScheduleRowStaysUnrun()
        {
            Scalar("delete from lu_reportdistribution where recordid in (select recordid from lu_reports where usercode = 'WARD'); delete from lu_reports where usercode = 'WARD'");
            var controller = new cCoreController();
            controller.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);
            BehindTheLicence.Grant(controller.CoreControlDetail);
            fWinRecs window = new fWinRecs(eLaunchCode.NORMAL, controller);
            cCheckLogInStatus.CreateInstance(window);
            new cWinRecsScreenMaintenanceMenu(window);
            MenuItem reports = window.mnuMaintenance.Items.OfType<MenuItem>().Single(i => eMaintenanceWorkType.Reports.Equals(i.Tag));

            long recordID = 0;
            bool[] enabledOnEdit = null;
            var shown = new List<string>();
            Exception failure = null;
            bool opened = false;
            // Windows an earlier test left open are not this test's message boxes.
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    Form other = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !(f is fMaintenance) && f != window && !before.Contains(f));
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
                        try
                        {
                            // New: the report as the user types it, with a row mailed daily at 06:00 that has never run.
                            Tool(maintenance, "tbNew");
                            Input(maintenance, "mibUserDisplayCode").InputText = "WARD";
                            Input(maintenance, "mibUserDescription").InputText = "Ward census";
                            Input(maintenance, "mibValidFrom").InputText = "2020/01/01";
                            Input(maintenance, "mibValidTo").InputText = "2199/12/31";
                            Input(maintenance, "mibModule").InputText = "851";
                            All(maintenance).OfType<TextBox>().Single(t => t.Name == "txtReportName").Text = @"C:\Reports\WardCensus.rpt";
                            Node(maintenance, eMaintenanceWorkAreaType.ReportSchedule);
                            GridButton(maintenance, "OnInsertRow");
                            Input(maintenance, "mibEmail").InputText = "ward@example.test";
                            Input(maintenance, "mibSchedule").InputText = "730";
                            Input(maintenance, "mibTime").InputText = "06:00";
                            GridButton(maintenance, "OnKeepRow");
                            Tool(maintenance, "tbSave");
                            recordID = RecordID(maintenance);

                            // Edit: the user's report takes a new description and module (NACRS, 853).
                            Node(maintenance, eMaintenanceWorkAreaType.ReportInformation);
                            Tool(maintenance, "tbEdit");
                            enabledOnEdit = new[] { Input(maintenance, "mibUserDescription").Enabled, Input(maintenance, "mibModule").Enabled };
                            Input(maintenance, "mibUserDescription").InputText = "Ward census by day";
                            Input(maintenance, "mibModule").InputText = "853";
                            Tool(maintenance, "tbSave");
                            Tool(maintenance, "tbCancel");
                        }
                        catch (Exception ex) { failure = ex; }
                        finally { maintenance.Close(); }
                    }));
                };
                timer.Start();
                reports.PerformClick();
            }
            window.Dispose();

            Assert.Null(failure);
            Assert.True(opened);
            Assert.Empty(shown);
            Assert.True(recordID >= 100000, "a user's report takes an id of 100000 or more: " + recordID);
            Assert.Equal(new[] { true, true }, enabledOnEdit);
            Assert.Equal("Ward census by day 853", Scalar($"select userdescription || ' ' || appid from lu_reports where recordid = {recordID}"));
            Assert.Equal("ward@example.test 730 1", Scalar($"select emailaddress || ' ' || frequencyschedule || ' ' || (lastprintdate is null)::int from lu_reportdistribution where recordid = {recordID}"));
        }
    }
}
