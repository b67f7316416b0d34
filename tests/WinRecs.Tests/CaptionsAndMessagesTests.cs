using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.ModuleManagement;
using LORLANIX.WinRecs;
using Microsoft.Data.SqlClient;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using Xunit;

namespace WinRecs.Tests
{
    /// <summary>
    /// The shipped texts (db/seed/30_strings.sql) and message master list (db/seed/31_messages.sql) as the main window shows
    /// them, for the signed-in user (WINRECS, user 2) behind the licence check, the window built as cDynamicLoad.Run builds it.
    /// </summary>
    public class CaptionsAndMessagesTests : IDisposable
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        private static fWinRecs SignedInWindow(out ICoreController coreController)
        {
            var controller = new cCoreController();
            controller.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);
            BehindTheLicence.Grant(controller.CoreControlDetail);
            coreController = controller;
            fWinRecs window = new fWinRecs(eLaunchCode.NORMAL, controller);
            window.Show();
            Answering.Start();
            return window;
        }

        [Fact]
        public void MainWindowMenus_ShowACaptionOnEveryItem()
        {
            // The user's shipped access to tools, look-ups and profiles (the seeded administrator).
            fWinRecs window = SignedInWindow(out _);

            List<SmartItem> shown = Visible(window.Controls.OfType<SmartMenuBar>().Single().Items).ToList();

            Assert.Empty(shown.Where(i => string.IsNullOrWhiteSpace(i.Text)).Select(i => i.Name));
            Assert.Equal(new[] { "Log Off", "Exit" }, window.mnuFile.Items.Cast<SmartItem>().Select(i => i.Text).ToArray());
            Assert.Contains(shown, i => i.Text == "Tool Abstract Profile" && i.Tag is eMaintenanceWorkType);
            Assert.Contains(window.mnuMaintenance, shown);
            Assert.Contains(window.mnuOptions, shown);
            window.Dispose();
        }

        [Fact]
        public void Verify_OfADadRecordWithTheCoderNumberPlaceholder_GivesTheRulesMessageFromTheMasterList()
        {
            fWinRecs window = SignedInWindow(out ICoreController controller);
            IModule dad = OpenFromModulesMenu(window, controller, eModuleID.CurrentDAD);

            cRecordNew.Execute(controller, dad, false); // a new record without the chart prompt of Actions > New
            dad.GetFieldElement(FieldKeysDAD.CoderNumber)[eFieldValueKey.Input] = "ZZ";
            window.mnuActionsVerify.PerformClick();

            // Rule 01 08 05 (016 DAD_EditMethods2013.CoderNumber_01_08_05) raises its master key; the master gives type and text.
            IMessage message = Assert.Single(dad.Messages, m => m.MessageKey == "01 08 05");
            Assert.Equal(eMessageType.Error, message.MessageType);
            Assert.Equal("01 08 05", message.MessageText);
            window.Dispose();
        }

        /// <summary>Modules > (module): stops at the record grid's licence key (by design); the module taken from the controller
        /// as cModuleCreate takes it becomes the dock manager's active module, as showing its window would make it.</summary>
        private static IModule OpenFromModulesMenu(fWinRecs window, ICoreController controller, eModuleID moduleID)
        {
            SmartItem item = All(window.mnuModules.Items).First(i => moduleID.Equals(i.Tag));
            SystemException error = Assert.Throws<SystemException>(() => item.PerformClick());
            Assert.IsType<LicenseException>(error.InnerException);

            IModule module = controller.GetModule(eModuleOwner.Module, moduleID);
            typeof(cDockWindowManager).GetProperty("ActiveModule").SetValue(cDockWindowManager.GetInstance(), module);
            return module;
        }

        /// <summary>A message box an action shows is answered OK.</summary>
        private static readonly System.Windows.Forms.Timer Answering = new System.Windows.Forms.Timer { Interval = 50 };

        static CaptionsAndMessagesTests()
        {
            Answering.Tick += (s, e) =>
            {
                foreach (fMessageBoxScreen box in Application.OpenForms.OfType<fMessageBoxScreen>().Where(f => f.Visible).ToList())
                {
                    Controls(box).OfType<Button>().First(b => b.Text.Replace("&", "") == "OK").PerformClick();
                }
            };
        }

        public void Dispose() => Answering.Stop();

        private static IEnumerable<SmartItem> All(IEnumerable items) =>
            items.Cast<SmartItem>().SelectMany(i => new[] { i }.Concat(All(i.Items)));

        private static IEnumerable<SmartItem> Visible(IEnumerable items) =>
            items.Cast<SmartItem>().Where(i => i.Visible).SelectMany(i => new[] { i }.Concat(Visible(i.Items)));

        private static IEnumerable<Control> Controls(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));

        private static void Sql(string sql)
        {
            using (var connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Database))
            using (var command = new SqlCommand(sql, connection)) { connection.Open(); command.ExecuteNonQuery(); }
        }
    }
}
