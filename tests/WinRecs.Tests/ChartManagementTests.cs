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
    /// Tools > Chart Management (cLoadToolsWorkType, cChartManagementElements) for the signed-in user (WINRECS, user 2) whose
    /// profile lets him modify charts: its work areas (ChartManage*) in the maintenance window, run with the toolbar's Execute.
    /// Every message window is answered Yes (or OK) and its text noted.
    /// </summary>
    public class ChartManagementTests : IDisposable
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";
        private const long Source = 930001, Target = 930002;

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

        private readonly List<string> shown = new List<string>();
        private readonly System.Windows.Forms.Timer answering = new System.Windows.Forms.Timer { Interval = 50 };
        private readonly fWinRecs window;

        public ChartManagementTests()
        {
            // Two charts as the site has them, and the user's profile: Modify Charts checked.
            string charts = "(" + Source + ", " + Target + ")";
            Sql("delete from aud_chartmanagevisit where auditid in (select auditid from aud_chartmanagecpi where sourcepatientid in " + charts + "); " +
                "delete from aud_chartmanagecpi where sourcepatientid in " + charts + "; delete from vh_record where patientid in " + charts + "; " +
                "delete from cpi_chartlocked where recordid in " + charts + "; delete from cpi_record where recordid in " + charts + "; " +
                "insert into cpi_record (recordid, chartnumber, userdescription, ismerge) values (" + Source + ", 'M930001', 'SOURCE, ANN', 0), (" + Target + ", 'M930002', 'TARGET, ANN', 0); " +
                "delete from user_elements where recordid = 2 and keycode = 'ModifyCharts'; insert into user_elements values (2, 'ModifyCharts', '1');");

            var controller = new cCoreController();
            controller.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);
            BehindTheLicence.Grant(controller.CoreControlDetail);
            window = new fWinRecs(eLaunchCode.NORMAL, controller);
            cCheckLogInStatus.CreateInstance(window);
            new cWinRecsScreenToolsMenu(window);

            answering.Tick += (s, e) =>
            {
                foreach (fMessageBoxScreen box in Application.OpenForms.OfType<fMessageBoxScreen>().Where(f => f.Visible).ToList())
                {
                    shown.Add(All(box).OfType<Label>().First().Text);
                    All(box).OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes" || b.Text.Replace("&", "") == "OK").PerformClick();
                }
            };
            answering.Start();
        }

        public void Dispose()
        {
            answering.Stop();
            window.Dispose();
            Sql("delete from user_elements where recordid = 2 and keycode = 'ModifyCharts';");
        }

        private static IEnumerable<Control> All(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>Tools > Chart Management; once the maintenance window is up (Visible, and so mapped: on the screen), whileOpen works in it, then it is closed.</summary>
        private void ChartManagement(Action<fMaintenance> whileOpen)
        {
            MenuItem item = window.mnuTools.Items.OfType<MenuItem>().Single(i => i.Tag is eMaintenanceWorkType && (eMaintenanceWorkType)i.Tag == eMaintenanceWorkType.ChartManagement);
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
                    try { Assert.True(Mapped(maintenance), "Visible but not mapped"); whileOpen(maintenance); } catch (Exception ex) { failure = ex; }
                    maintenance.Close();
                };
                timer.Start();
                item.PerformClick();
            }
            if (failure != null) { throw new Exception("while the maintenance window was open", failure); }
            Assert.True(opened);
        }

        /// <summary>Whether Mono has mapped the window's X window (XMapWindow): an unmapped window is not on the screen.</summary>
        private static bool Mapped(Form form)
        {
            object hwnd = typeof(Form).Assembly.GetType("System.Windows.Forms.Hwnd").GetMethod("ObjectFromHandle").Invoke(null, new object[] { form.Handle });
            return (bool)hwnd.GetType().GetField("mapped", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(hwnd);
        }

        /// <summary>A click on the work area's entry in the maintenance window's tree; returns the work area it opens.</summary>
        private static T WorkArea<T>(fMaintenance maintenance, eMaintenanceWorkAreaType workAreaType) where T : Control
        {
            Node node = All(maintenance).OfType<SmartTreeView>().Single().Items.OfType<Node>().Single(n => (eMaintenanceWorkAreaType)n.Tag == workAreaType);
            node.PerformClick();
            return All(maintenance).OfType<T>().Single();
        }

        private static MaintenanceInputBox Input(Control workArea, string name)
        {
            return (MaintenanceInputBox)workArea.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(workArea);
        }

        /// <summary>A click on the maintenance toolbar's Execute.</summary>
        private static void Execute(fMaintenance maintenance)
        {
            MaintenanceToolbar toolbar = All(maintenance).OfType<MaintenanceToolbar>().Single();
            ((SmartItem)typeof(MaintenanceToolbar).GetField("tbExecute", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(toolbar)).PerformClick();
        }

        /// <summary>
        /// In one chart-management window (each work area chosen in its tree, run with Execute): a merge from a locked source
        /// chart is refused with the code's message; unlocked, the merge, unmerge, visit relocation and chart-number change (the
        /// number typed, F12) run.
        /// Its work areas hold MaintenanceInputBoxes, built through their real constructors.
        /// </summary>
        [Fact]
        public void MergeUnmergeRelocateAndChange_AsTheUserDoesThem_ALockedSourceIsRefused()
        {
            // The source patient's visit (visit history), and a lock on the source chart.
            Sql("delete from vh_record where recordid = 930011; delete from vh_visit where recordid = 930011; " +
                "insert into vh_record (recordid, patientid, apptype, appid, chartnumber) values (930011, " + Source + ", 2050000, 2050000, 'M930001'); " +
                "insert into vh_visit (recordid, institutionnumber, visitdate, admitdate, dischargedate) values (930011, 0, '2024-03-01', '2024-03-01', '2024-03-04'); " +
                "insert into cpi_chartlocked (recordid, mergeid, targetid) values (" + Source + ", '" + Guid.NewGuid() + "', 42);");

            ChartManagement(maintenance =>
            {
                ChartManageMerge merge = WorkArea<ChartManageMerge>(maintenance, eMaintenanceWorkAreaType.ChartMerge);
                Input(merge, "mibSource").InputText = Source.ToString();
                Input(merge, "mibTarget").InputText = Target.ToString();
                Execute(maintenance);
                Assert.Equal("0", Sql("select ismerge from cpi_record where recordid = " + Source, true));

                Sql("delete from cpi_chartlocked where recordid = " + Source);
                Input(merge, "mibSource").InputText = Source.ToString();
                Input(merge, "mibTarget").InputText = Target.ToString();
                Execute(maintenance);
                Assert.Equal("1", Sql("select ismerge from cpi_record where recordid = " + Source, true));
                Assert.Equal(Target.ToString(), Sql("select patientid from vh_record where recordid = 930011", true));

                ChartManageUnMerge unmerge = WorkArea<ChartManageUnMerge>(maintenance, eMaintenanceWorkAreaType.ChartUnMerge);
                Input(unmerge, "mibChart").InputText = Target.ToString();
                Execute(maintenance);
                Assert.Equal("0", Sql("select ismerge from cpi_record where recordid = " + Source, true));
                Assert.Equal(Source.ToString(), Sql("select patientid from vh_record where recordid = 930011", true));

                // The visit, ticked in the list of the source's visits, is relocated to the target chart.
                ChartManageRelocateVisit relocate = WorkArea<ChartManageRelocateVisit>(maintenance, eMaintenanceWorkAreaType.ChartRelocateVisit);
                Input(relocate, "mibSource").InputText = Source.ToString();
                Input(relocate, "mibTarget").InputText = Target.ToString();
                VisitList visits = (VisitList)relocate.GetType().GetField("chartManageListRelocate1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(relocate);
                Xceed.Grid.GridControl grid = (Xceed.Grid.GridControl)typeof(VisitList).GetField("gridControl", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(visits);
                Xceed.Grid.Cell tick = grid.DataRows[0].Cells[0];
                tick.EnterEdit();
                ((CheckBox)tick.CellEditorControl).Checked = true;
                Execute(maintenance);
                Assert.Equal(Target.ToString(), Sql("select patientid from vh_record where recordid = 930011", true));

                // The target chart's number is changed: the new number typed into its box, then F12 (Execute) pressed there.
                ChartManageChange change = WorkArea<ChartManageChange>(maintenance, eMaintenanceWorkAreaType.ChartChange);
                Input(change, "mibSource").InputText = Target.ToString();
                TextBoxBase box = All(Input(change, "mibTarget")).OfType<TextBoxBase>().Single(t => t.Visible);
                foreach (char c in "M930099") { LookUpCodesAndInstitutionTests.Send(box, 0x100, c); LookUpCodesAndInstitutionTests.Send(box, 0x102, c); }
                LookUpCodesAndInstitutionTests.Send(box, 0x100, (int)Keys.F12);
            });
            Assert.Equal("M930099", Sql("select chartnumber from cpi_record where recordid = " + Target, true));
            Assert.Equal(Target.ToString(), Sql("select patientid from vh_record where recordid = 930011", true));
            Assert.Equal(new[] { eStringResourceMessages.MergeSourceLocked, eStringResourceMessages.MergeConfirm, eStringResourceMessages.MergeSuccess,
                eStringResourceMessages.UnMergeConfirm, eStringResourceMessages.UnMergeSuccess, eStringResourceMessages.RelocateConfirm,
                eStringResourceMessages.RelocateSuccess, eStringResourceMessages.ChangeConfirm, eStringResourceMessages.ChangeSuccess }
                .Select(m => window.CoreController.CoreControlDetail.StringResource[m]), shown);
        }

        /// <summary>
        /// A chart number typed into the merge's source box and Enter pressed reaches the look-up's search (cShowMaintenanceLookUp),
        /// whose results window stops at its grid's Xceed key (refused by design); behind that stop the search for the typed
        /// chart lists it, and a chart that does not exist lists nothing.
        /// </summary>
        [Fact]
        public void SourceChartTypedWithEnter_StopsAtTheSearchsLicenceKey_AndBehindItListsTheChart()
        {
            Exception stop = null;
            cMaintenanceInputProperty property = null;
            ChartManagement(maintenance =>
            {
                MaintenanceInputBox source = Input(WorkArea<ChartManageMerge>(maintenance, eMaintenanceWorkAreaType.ChartMerge), "mibSource");
                property = source.MaintenanceInputProperty;
                TextBoxBase box = All(source).OfType<TextBoxBase>().Single(t => t.Visible);
                foreach (char c in "M930001") { LookUpCodesAndInstitutionTests.Send(box, 0x100, c); LookUpCodesAndInstitutionTests.Send(box, 0x102, c); }
                stop = Record.Exception(() => LookUpCodesAndInstitutionTests.Send(box, 0x100, (int)Keys.Return));
            });
            Assert.IsType<System.ComponentModel.LicenseException>(stop?.InnerException ?? stop);
            Assert.Contains("fQueryResults", stop.ToString());

            ICoreControlDetail detail = window.CoreController.CoreControlDetail;
            Assert.Equal(new[] { Source.ToString() }, new cMaintenanceInputQuerySearch(detail, property, "M930001").Query().Tables[0].Select().Select(r => r["RecordID"].ToString()));
            Assert.Empty(new cMaintenanceInputQuerySearch(detail, property, "M939999").Query().Tables[0].Rows);
        }
    }
}
