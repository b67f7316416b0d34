using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.ModuleManagement;
using LORLANIX.WinRecs;
using Xceed.SmartUI;
using Xunit;
using MenuItem = Xceed.SmartUI.Controls.MenuBar.MenuItem;

namespace WinRecs.Tests
{
    /// <summary>
    /// The main window's Tools menu as cWinRecsScreenToolsMenu builds it for the signed-in user (WINRECS,
    /// user 2): a click opens the tool through cLoadToolsWorkType. The tools are modal windows, so each
    /// test closes every modal window that opens (after noting it) from a timer on the UI thread.
    /// </summary>
    public class ToolsMenuTests
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        /// <summary>
        /// The main window with its Tools menu for user 2, whose shipped profile (the seeded administrator) grants every tool.
        /// </summary>
        internal static fWinRecs WindowWithTools()
        {
            var controller = new cCoreController();
            controller.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);
            // Behind the licence check: the module operations it hands on when the licence grants the modules.
            BehindTheLicence.Grant(controller.CoreControlDetail);
            fWinRecs window = new fWinRecs(eLaunchCode.NORMAL, controller);
            // As the window's load does (its dock windows and the other menus are not needed here).
            cCheckLogInStatus.CreateInstance(window);
            new cWinRecsScreenToolsMenu(window);
            return window;
        }

        /// <summary>
        /// The menu entry that opens the work type, in the Tools menu or one of its submenus.
        /// </summary>
        internal static MenuItem Tool(fWinRecs window, eMaintenanceWorkType workType)
        {
            return Items(window.mnuTools).OfType<MenuItem>().Single(i => i.Tag is eMaintenanceWorkType && (eMaintenanceWorkType)i.Tag == workType);
        }

        private static IEnumerable<SmartItem> Items(SmartItem item)
        {
            return item.Items.Cast<SmartItem>().SelectMany(i => new[] { i }.Concat(Items(i)));
        }

        /// <summary>
        /// Clicks the menu item. Each modal window that opens is noted and handed to onOpen (posted, so
        /// the windows it opens in turn are handled too); once it is on top again it is closed.
        /// </summary>
        internal static List<Form> Open(MenuItem item, Action<Form> onOpen = null)
        {
            var opened = new List<Form>();
            var before = Application.OpenForms.Cast<Form>().ToList();
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !before.Contains(f));
                    if (top == null) { return; }
                    if (opened.Contains(top)) { top.Close(); return; }
                    opened.Add(top);
                    if (onOpen != null) { top.BeginInvoke(new Action(() => onOpen(top))); }
                };
                timer.Start();
                item.PerformClick();
            }
            return opened;
        }

        internal static IEnumerable<Control> All(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        [Fact]
        public void EditsManagement_OpensWithItsModules_AndClosesWithTheMainWindow()
        {
            // The main window as the sign-in shows it (its dock windows built), behind the licence check: Tools > Edits Management.
            var controller = new cCoreController();
            controller.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);
            BehindTheLicence.Grant(controller.CoreControlDetail);
            IProfile profile = controller.CoreControlDetail.Profile;
            BehindTheLicence.GrantKeys(profile, nameof(IProfileCDKey.EditEngine));
            fWinRecs window = new fWinRecs(eLaunchCode.NORMAL, controller);
            window.Show();
            int modules = 0;

            List<Form> opened = Open(Tool(window, eMaintenanceWorkType.EditEngine), form => modules = All(form).OfType<ComboBox>().Sum(c => c.Items.Count));

            Assert.IsType<fEMTEditMaint>(Assert.Single(opened));
            Assert.True(modules > 0);
            window.Close();
            Assert.True(window.IsDisposed);
        }

        [Fact]
        public void FileCreationErrorFile_OpensTheFileManagementWindowOnItsErrorImportWorkArea()
        {
            fWinRecs window = WindowWithTools();
            Assert.True(window.mnuTools.Visible);

            List<Form> opened = Open(Tool(window, eMaintenanceWorkType.FileDAD_CIHI_Error));

            Form maintenance = Assert.Single(opened);
            Assert.IsAssignableFrom<fMaintenance>(maintenance);
            Assert.Single(All(maintenance).OfType<FileImportErrorCIHI_DAD>());
            window.Dispose();
        }

        [Fact]
        public void FileManagement_SdsSubmission_FileReSetFileCreateStatus_PutsThePeriodsSentVisitsBackToNotSent()
        {
            // The shipped SDS institution (51002, key 2): its submission folder as the user types it in the institution profile. The
            // rows the test adds go when it ends (tests/Shared/ShippedDatabase.cs).
            const string visits = "(select recordid from vh_visit where institutionnumber = 2)";
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "fcreset" + Guid.NewGuid().ToString("N"));
            RecordSaveTests.Sql("insert into inst_elements (recordid, keycode, keyvalue) values (2, 'CIHIDirectory', '" + folder + "')");
            fWinRecs window = RecordSaveTests.SignedInWindow(out ICoreController controller);
            BehindTheLicence.GrantKeys(controller.CoreControlDetail.Profile, nameof(IProfileCDKey.DPG_Grouper), nameof(IProfileCDKey.CACS_Grouper));
            // Two day surgeries of October 2024 typed and saved (as RecordComputedValuesTests does), then the institution file and the
            // period's submission file made from the Tools menu (as SubmissionFileTests does): both visits are sent.
            foreach (var (chart, date) in new[] { ("C121S1", "2024/10/01"), ("C121S2", "2024/10/08") })
            {
                RecordSaveTests.NewChart(window, controller, chart);
                IModule sds = RecordSaveTests.OpenFromModulesMenu(window, controller, eModuleID.CurrentSDS);
                RecordSaveTests.WithFind(controller, chart, window.mnuActionsNew, RecordSaveTests.PickTheChart);
                string[] typed = RecordComputedValuesTests.CompleteSds.Concat(new[] { FieldKeysSDS.InstitutionNumber, "51002", FieldKeysSDS.RegisterNumber, "123456",
                    FieldKeysSDS.IntervAnaesthetist, "12345", FieldKeysSDS.BirthDate, "1950/05/05", FieldKeysSDS.AdmissionDate, date, FieldKeysSDS.AdmissionTime, "0800",
                    FieldKeysSDS.DischargeDate, date, FieldKeysSDS.DischargeTime, "1500" }).ToArray();
                for (int i = 0; i < typed.Length; i += 2) { RecordSaveTests.Type(sds, typed[i], typed[i + 1]); }
                window.mnuActionsSave.PerformClick();
                sds.Close(); // the user's own record stays locked while open
            }
            RecordSaveTests.Answering.Stop();
            SubmissionFileTests.InstitutionFile(window, eMaintenanceWorkType.FileSDS_CIHI_Institution, "51002", 2, "SDS");
            SubmissionFileTests.SubmitOctober2024(window, eMaintenanceWorkType.FileSDS_CIHI_Submit, "51002");
            Assert.Equal("2", RecordSaveTests.Scalar("select count(*) from vh_status where isfilecreate = 16082 and recordid in " + visits));

            // File Management (Tools > SDS > CIHI Detailed Error File), its SDS submission work area: a click on the institution and Down
            // (its year and next period, 2024 08, come up), a click on the period and Up (07); then File > Re-set File Create Status, clicked.
            Exception failure = null;
            List<string> shown = SubmissionFileTests.UseTool(window, eMaintenanceWorkType.FileSDS_CIHI_Error, form =>
            {
                try
                {
                    LookUpCodesAndInstitutionTests.Nodes(All(All(form).OfType<MaintenanceTreeView>().Single()).OfType<SmartControl>().Single().Items).Single(n => Equals(n.Tag, eMaintenanceWorkAreaType.FileSDS_CIHI_Submit)).PerformClick();
                    foreach (var (name, key) in new[] { ("wcboInstitutionNumber", Keys.Down), ("wcboBatchPeriod", Keys.Up) })
                    {
                        Control box = ((Xceed.Editors.WinComboBox)All(form).Single(c => c.Name == name)).TextBoxArea;
                        MainMenusTests.Click(box, new System.Drawing.Rectangle(0, 0, 4, 4));
                        LookUpCodesAndInstitutionTests.Send(All(form).Single(c => c.Focused), 0x100, (int)key);
                    }
                    MaintenanceMenubar menu = All(form).OfType<MaintenanceMenubar>().Single(m => m.Visible);
                    Application.DoEvents(); // painted, so the bar's items are laid out
                    MainMenusTests.Click(All(menu).OfType<SmartControl>().Single(), menu.mnuFile.Bounds);
                    Application.DoEvents();
                    MainMenusTests.Click(menu.mnuFile.DropDownForm.SmartControl, menu.mnuResetStatus.Bounds);
                }
                catch (Exception ex) { failure = ex; }
            }, text => eMessageResponse.Yes);

            Assert.Null(failure);
            Assert.Equal(new[] { "File Reset Complete" }, shown);
            Assert.Equal("16081 16081", RecordSaveTests.Scalar("select string_agg(isfilecreate::text, ' ') from vh_status where recordid in " + visits));
            Assert.Equal("1 2 51002 2024 07 2024/10/01 2024/10/31", RecordSaveTests.Scalar("select concat_ws(' ', isreset, instsystem, instnumber, batchyear, batchperiod, datefrom, dateto) " +
                "from aud_filecreate where instsystem = 2 and isreset = 1"));
            window.Dispose();
            System.IO.Directory.Delete(folder, true);
        }

        [Fact]
        public void FileCreationInstitutionFile_RefusesToCreateAFileWithoutAnInstitution()
        {
            fWinRecs window = WindowWithTools();

            List<Form> opened = Open(Tool(window, eMaintenanceWorkType.FileDAD_CIHI_Institution), form =>
            {
                if (form is fFileCreateInstitutionDAD)
                {
                    All(form).OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolStripButton>()).Single(b => b.Text == "Create File [F12]").PerformClick();
                }
            });

            Assert.IsType<fFileCreateInstitutionDAD>(opened[0]);
            Form message = Assert.Single(opened.Skip(1));
            Assert.Contains("Cannot create CIHI DAD institution file without Institution Number", All(message).OfType<Label>().Select(l => l.Text));
            Assert.DoesNotContain(All(opened[0]).OfType<ListBox>().SelectMany(l => l.Items.Cast<object>()), m => m.ToString().StartsWith("File created"));
            window.Dispose();
        }
    }
}
