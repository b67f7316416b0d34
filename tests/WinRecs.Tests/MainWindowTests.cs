using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.ModuleManagement;
using LORLANIX.WinRecs;
using Microsoft.Data.SqlClient;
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

        /// <summary>
        /// The user's texts (language 1) for three of the window's menus.
        /// </summary>
        private static void AddMenuTexts()
        {
            using (SqlConnection connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Database))
            using (SqlCommand command = new SqlCommand(
                "delete from w3_stringresource where languageid = 1 and recordid in (1001, 1006, 1018); " +
                "insert into w3_stringresource values (1, 1001, 'Fichier'), (1, 1006, 'Fermer la session'), (1, 1018, 'Préférences');", connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        private static fWinRecs SignedInWindow(out ICoreController coreController)
        {
            AddMenuTexts();
            var controller = new cCoreController();
            controller.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);
            coreController = controller;
            return new fWinRecs(eLaunchCode.NORMAL, controller);
        }

        [Fact]
        public void MainWindow_ForTheSignedInUser_TakesItsMenuCaptionsFromTheUsersTexts()
        {
            fWinRecs window = SignedInWindow(out ICoreController coreController);

            Assert.Equal("Fichier", window.mnuFile.Text);
            Assert.Equal("Fermer la session", window.mnuLogOff.Text);
            Assert.Equal("Préférences", window.mnuOptions.Text);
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
    }
}
