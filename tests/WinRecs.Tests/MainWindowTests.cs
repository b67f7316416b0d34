using System;
using System.IO;
using System.Reflection;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.ModuleManagement;
using LORLANIX.WinRecs;
using Microsoft.Data.SqlClient;
using Xceed.DockingWindows;
using Xunit;

namespace WinRecs.Tests
{
    /// <summary>
    /// The main window as cDynamicLoad.Run builds it once the licence keys are set: a cCoreController
    /// initialized for the signed-in user (WINRECS, user 2 of db/schema.sql), then
    /// new fWinRecs(launch code, core controller). File > Log Off and File > Exit decide whether
    /// Run returns LogOff (sign-in again) or ends the program.
    /// </summary>
    public class MainWindowTests
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        private static fWinRecs SignedInWindow(out ICoreController coreController)
        {
            var controller = new cCoreController();
            controller.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);
            coreController = controller;
            return new fWinRecs(eLaunchCode.NORMAL, controller);
        }

        [Fact]
        public void MainWindow_ForTheSignedInUser_TakesItsMenuCaptionsFromTheUsersTexts()
        {
            fWinRecs window = SignedInWindow(out ICoreController coreController);

            // The shipped texts of the user's language (db/seed/30_strings.sql).
            Assert.Equal("&File", window.mnuFile.Text);
            Assert.Equal("Log Off", window.mnuLogOff.Text);
            Assert.Equal("&Options", window.mnuOptions.Text);
            Assert.Same(coreController, window.CoreController);
            Assert.False(window.LogOff);
            window.Dispose();
        }

        [Fact]
        public void FileLogOff_ClosesTheWindow_AndAsksForSignInAgain()
        {
            fWinRecs window = SignedInWindow(out _);
            window.Show();

            window.mnuLogOff.PerformClick();

            Assert.True(window.LogOff);
            Assert.True(window.IsDisposed);
        }

        [Fact]
        public void FileExit_ClosesTheWindow_AndEndsTheProgram()
        {
            fWinRecs window = SignedInWindow(out _);
            window.Show();

            window.mnuExit.PerformClick();

            Assert.False(window.LogOff);
            Assert.True(window.IsDisposed);
        }

        [Fact]
        public void FileExit_AfterAToolWindowWasPinnedToAutoHide_ClosesTheWindow()
        {
            // The layout saved on exit goes to a folder of the test's own, not to the user's.
            string configHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "autohide-" + Guid.NewGuid().ToString("N")));
            try
            {
                fWinRecs window = SignedInWindow(out _);
                window.Show();
                DockLayoutManager docking = cDockWindowManager.GetInstance().DockLayoutManager;
                ToolWindow chartList = docking.ToolWindows["chartList"];
                chartList.State = ToolWindowState.AutoHide; // the pin in its caption
                chartList.Activate(); // a click on its tab shows it
                // The pointer leaves it (AutoHideMessageFilter): it hides into its parking control.
                typeof(DockLayoutManager).GetMethod("SetCurrentVisibleAutoHideWindow", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(docking, new object[] { null, false });

                window.mnuExit.PerformClick();

                Assert.True(window.IsDisposed);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configHome);
            }
        }
    }
}
