using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.ModuleManagement;
using LORLANIX.WinRecs;
using Microsoft.Data.SqlClient;
using Xunit;

namespace WinRecs.Tests
{
    /// <summary>
    /// The DAD institution (facility) submission file screen as the Tools menu's DAD file window hosts it, behind the
    /// licence check: the signed-in main window is up (its login check), FC_DAD_CIHI_Institution is initialized for the
    /// controller, restores the user's last institution, loads its stored file elements, builds the batch settings and
    /// creates the institution file's fixed-width record (saving the elements it was built from). And the DAD submission
    /// file window (fFileCreateSubmitDAD with its FC_DAD_CIHI_Submit settings), whose Create File stops at the batch lock
    /// check when another user holds the batch period.
    /// </summary>
    public class FileCreateScreenTests
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";
        private const int Institution = 990902;

        private static void Execute(string sql)
        {
            using (SqlConnection connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Database))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>A DAD institution (display code <paramref name="code"/>) whose stored file elements report <paramref name="province"/>.</summary>
        private static void SeedInstitution(string code, string province)
        {
            var elements = new Dictionary<string, string>
            {
                ["DFI_ReportingFacilityProvince"] = province, ["FiscalYear"] = "2024",
                ["DFI_SiteStreetAddress1"] = "1 Main St", ["DFI_SiteCity"] = "Ottawa", ["DFI_SiteProvince"] = "ON", ["DFI_SitePostalCode"] = "K1A0B1",
                ["DFI_MailingStreetAddress1"] = "PO Box 5", ["DFI_MailingCity"] = "Ottawa", ["DFI_Mailingprovince"] = "ON", ["DFI_MailingPostalCode"] = "K1A0B1",
                ["DFI_PrimaryContactName"] = "Pat Coder", ["DFI_PrimaryContactPhoneNumber"] = "6135550100", ["DFI_PrimaryContactEmailAddress"] = "pat@example.test",
                ["DFI_BedSize"] = "75", ["DFI_FrenchEditFlag"] = "False", ["DFI_NACRSDSIndicator"] = "False",
            };
            Execute("delete from inst_lookup where recordid = " + Institution + "; delete from inst_elements where recordid = " + Institution + "; " +
                    "delete from inst_settings where recordid = " + Institution + "; " +
                    "insert into inst_lookup (recordid, filterlink, usercode, validatecode, userdescription, validatedescription, validfrom, validto) values (" +
                    Institution + ", '10000', '" + code + "', '" + code + "', 'Test Hospital', 'Test Hospital', '2000-01-01', '2099-12-31'); " +
                    string.Join(" ", elements.Select(e => "insert into inst_elements (recordid, keycode, keyvalue) values (" + Institution + ", '" + e.Key + "', '" + e.Value + "');")));
        }

        /// <summary>The signed-in user's controller behind the licence check, with the main window's set-up (message boxes, login check).</summary>
        private static ICoreController SignedIn(out fWinRecs window)
        {
            var controller = new cCoreController();
            controller.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);
            window = new fWinRecs(eLaunchCode.NORMAL, controller);
            cDockWindowManager.CreateInstance(controller);
            cCheckLogInStatus.CreateInstance(window);
            return controller;
        }

        /// <summary>The DAD institution file screen, which restores the user's last institution.</summary>
        private static FC_DAD_CIHI_Institution OpenScreen(out fWinRecs window)
        {
            ICoreController controller = SignedIn(out window);
            controller.CoreControlDetail.User.UserSettings["fcInstNumDADF"] = Institution.ToString();
            var screen = new FC_DAD_CIHI_Institution();
            screen.Initialize(controller);
            return screen;
        }

        [Fact]
        public void InstitutionFile_IsCreatedFromTheStoredElements_ForTheUsersLastInstitution()
        {
            SeedInstitution("51234", "ON");
            FC_DAD_CIHI_Institution screen = OpenScreen(out fWinRecs window);

            Assert.True(screen.SyncSettings(true));
            string record = screen.Execute();

            Assert.Equal("001", screen.BatchFileSettings.SequenceNumber);
            Assert.StartsWith("ON51234D20241 Main St", record);
            Assert.Contains("Pat Coder", record);
            Assert.Contains("M0044M00440075N", record);
            window.Dispose();
        }

        [Fact]
        public void InstitutionFile_WhoseProvinceDoesNotMatchTheInstitutionNumber_IsRefused()
        {
            SeedInstitution("51234", "AB");
            FC_DAD_CIHI_Institution screen = OpenScreen(out fWinRecs window);
            var messages = new List<string>();
            screen.MaintenanceMessageShow += (control, number, text) => messages.Add(number);
            Form box = null;
            string record;
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // The "until all errors have been corrected" box: note it and close it.
                timer.Tick += (sender, e) => { box = Application.OpenForms.OfType<fMessageBoxScreen>().FirstOrDefault() ?? box; box?.Close(); };
                timer.Start();
                screen.SyncSettings(true);
                record = screen.Execute();
                timer.Stop();
            }

            Assert.Equal("", record);
            Assert.Contains("vProvince_Inst", messages);
            Assert.NotNull(box);
            window.Dispose();
        }

        [Fact]
        public void DadSubmissionFile_ForABatchPeriodLockedByAnotherUser_IsRefused()
        {
            SeedInstitution("51234", "ON");
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "fcdad" + Guid.NewGuid().ToString("N"));
            // The window writes to the institution's folder + "\\DAD\\Submit", as the program builds the path.
            string submitFolder = System.IO.Directory.CreateDirectory(folder + "\\DAD\\Submit").FullName;
            var period = new cFileCreateBatchDates("ON", "2024", "12");
            period.SetBatchPeriodDates();
            Execute("delete from lock_batch where institutionnumber = " + Institution + "; " +
                    "insert into inst_elements (recordid, keycode, keyvalue) values (" + Institution + ", 'CIHIDirectory', '" + folder + "'); " +
                    "insert into inst_settings (recordid, keycode, keyvalue) values (" + Institution + ", 'DAD_FI_2024', '1'); " +
                    "insert into lock_batch (userid, apptype, caretype, institutionnumber, datefrom, dateto) values (3, 10000, 'A', " + Institution + ", '" + period.BatchDateFrom + "', '" + period.BatchDateTo + "');");
            ICoreController controller = SignedIn(out fWinRecs window);
            var settings = new cBatchFileSettings(controller, eModuleType.DAD);
            settings.Build(eFileCreateType.DAD_CIHI_Submit, "DAD_Submit_Sequence_202412", eEditLibrary.System, false, false, false, "A", Institution, "51234",
                "2024", "2024", "12", period.BatchDateFrom, period.BatchDateTo, period.BatchDateFrom, period.BatchDateTo, "", "\\DAD\\Submit", eMaintenanceWorkType.FileDAD_CIHI_Submit, "12");

            var form = new fFileCreateSubmitDAD(controller, settings);
            form.Show();
            var shown = new List<string>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // Each message box the create step shows: note its text and close it.
                timer.Tick += (sender, e) =>
                {
                    foreach (fMessageBoxScreen box in Application.OpenForms.OfType<fMessageBoxScreen>().Where(b => b.Visible).ToList())
                    {
                        shown.Add(string.Join("|", Descendants(box).OfType<Label>().Select(l => l.Text)));
                        box.Close();
                    }
                };
                timer.Start();
                ((ToolStripButton)typeof(fFileCreateSubmitDAD).GetField("tsbFileCreate", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form)).PerformClick();
                timer.Stop();
            }

            Assert.Single(shown);
            Assert.Contains("This process can not proceed because this batch period is already being accessed", shown[0]);
            Assert.Empty(System.IO.Directory.GetFiles(submitFolder));
            form.Dispose();
            window.Dispose();
        }

        private static IEnumerable<Control> Descendants(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
    }
}
