using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.ModuleManagement;
using LORLANIX.WinRecs;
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
    }
}
