using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.ModuleManagement;
using LORLANIX.WinRecs;
using Xceed.SmartUI;
using Xunit;

namespace WinRecs.Tests
{
    /// <summary>
    /// The main window's Modules menu opens a module for the signed-in user (WINRECS, user 2): its item
    /// runs cModuleCreate, which takes the module from the core controller and adds its tool window
    /// (ModuleToolWindow -> ModuleSubToolWindow -> WinRecsGrid -> InputGrid) to the dock. The test starts
    /// behind the sign-in's licence check (the module operations a granting licence hands on); the
    /// record grid sets its own Xceed licence keys, which are refused by design, so the window stops there.
    /// </summary>
    public class ModuleWindowTests
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        private static IEnumerable<SmartItem> AllItems(IEnumerable items)
        {
            foreach (SmartItem item in items)
            {
                yield return item;
                foreach (SmartItem child in AllItems(item.Items)) { yield return child; }
            }
        }

        [Fact]
        public void ModulesMenu_OpensTheModuleForTheUser_AndItsRecordGridStopsAtItsLicenceKey()
        {
            var controller = new cCoreController();
            controller.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);
            ICoreControlDetail detail = controller.CoreControlDetail;
            BehindTheLicence.Grant(detail);
            fWinRecs window = new fWinRecs(eLaunchCode.NORMAL, controller);
            window.Show();

            SmartItem patientIndex = AllItems(window.mnuModules.Items).First(i => eModuleID.CentralPatientIndex.Equals(i.Tag));
            SystemException error = Assert.Throws<SystemException>(() => patientIndex.PerformClick());

            Assert.IsType<LicenseException>(error.InnerException);
            Assert.Contains("<XCEED_GRID_LICENSE_KEY>", error.InnerException.Message);
            Assert.False(cDockWindowManager.GetInstance().CheckModuleToolWindow(eModuleType.CPI));
        }
    }
}
