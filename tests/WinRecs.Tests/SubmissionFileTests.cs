using System;
using System.Collections.Generic;
using System.IO;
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
    /// Create File of the CIHI submission file windows (fFileCreateSubmitDAD, fFileCreateSubmitNACRS0) behind the licence
    /// check, as the Tools menu opens them for a batch period: the window loads the period's records through the load
    /// procedure, verifies them, writes one abstract per record from the CIHI procedure's element columns, marks the records
    /// submitted and releases its batch lock; an empty period makes the "No Separation File" (a control header only).
    /// </summary>
    public class SubmissionFileTests : IDisposable
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";
        private const int Institution = 990912;
        private const int InstitutionNACRS = 990913;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "fcsubmit" + Guid.NewGuid().ToString("N"));

        public SubmissionFileTests()
        {
            // The institution a site sets up: its display number, submission folder and institution file sent for 2024.
            Execute("delete from inst_lookup where recordid = " + Institution + "; delete from inst_elements where recordid = " + Institution + "; " +
                    "delete from inst_settings where recordid = " + Institution + "; delete from lock_batch where institutionnumber = " + Institution + "; " +
                    "delete from w3_filecreaterecordlist where institutionnumber in (" + Institution + ", " + InstitutionNACRS + "); " +
                    "delete from inst_lookup where recordid = " + InstitutionNACRS + "; delete from inst_elements where recordid = " + InstitutionNACRS + "; " +
                    "delete from inst_settings where recordid = " + InstitutionNACRS + "; delete from lock_batch where institutionnumber = " + InstitutionNACRS + "; " +
                    "insert into inst_lookup (recordid, filterlink, usercode, validatecode, userdescription, validatedescription, validfrom, validto) values (" +
                    Institution + ", '10000', '51299', '51299', 'Test Hospital', 'Test Hospital', '2000-01-01', '2099-12-31'); " +
                    "insert into inst_elements (recordid, keycode, keyvalue) values (" + Institution + ", 'CIHIDirectory', '" + folder + "'); " +
                    "insert into inst_settings (recordid, keycode, keyvalue) values (" + Institution + ", 'DAD_FI_2024', '1'); " +
                    "insert into inst_lookup (recordid, filterlink, usercode, validatecode, userdescription, validatedescription, validfrom, validto) values (" +
                    InstitutionNACRS + ", '30000', '51298', '51298', 'Test Clinic', 'Test Clinic', '2000-01-01', '2099-12-31'); " +
                    "insert into inst_elements (recordid, keycode, keyvalue) values (" + InstitutionNACRS + ", 'CIHIDirectory', '" + folder + "'); " +
                    "insert into inst_settings (recordid, keycode, keyvalue) values (" + InstitutionNACRS + ", 'NACRS_FI_2024', '1');");
        }

        public void Dispose()
        {
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }

        private static void Execute(string sql)
        {
            using (SqlConnection connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Database))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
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

        /// <summary>The signed-in user's controller behind the licence check, with the main window's set-up.</summary>
        private static ICoreController SignedIn(out fWinRecs window)
        {
            var controller = new cCoreController();
            controller.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);
            BehindTheLicence.Grant(controller.CoreControlDetail);
            window = new fWinRecs(eLaunchCode.NORMAL, controller);
            cDockWindowManager.CreateInstance(controller);
            cCheckLogInStatus.CreateInstance(window);
            return controller;
        }

        /// <summary>
        /// Runs <paramref name="action"/> (a click on the window), answering each question box by its text with
        /// <paramref name="answer"/> and closing each information box; returns the boxes' texts.
        /// </summary>
        private static List<string> Answering(Func<string, eMessageResponse> answer, Action action, Action tick = null)
        {
            var shown = new List<string>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    tick?.Invoke();
                    foreach (fMessageBoxScreen box in Application.OpenForms.OfType<fMessageBoxScreen>().Where(b => b.Visible).ToList())
                    {
                        shown.Add(string.Join("|", Descendants(box).OfType<Label>().Select(l => l.Text)));
                        Button button = Descendants(box).OfType<Button>().FirstOrDefault(b => Equals(b.Tag, answer(shown.Last())));
                        if (button != null) button.PerformClick(); else box.Close();
                    }
                };
                timer.Start();
                action();
                timer.Stop();
            }
            return shown;
        }

        /// <summary>Clicks the window's Create File button.</summary>
        private static List<string> CreateFile(Form form, Func<string, eMessageResponse> answer, Action tick = null) =>
            Answering(answer, () => ((ToolStripButton)form.GetType().GetField("tsbFileCreate", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form)).PerformClick(), tick);

        private static IEnumerable<Control> Descendants(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

        private fFileCreateSubmitDAD OpenDad(string period, out fWinRecs window, out string submitFolder)
        {
            submitFolder = Directory.CreateDirectory(folder + "\\DAD\\Submit").FullName;
            var dates = new cFileCreateBatchDates("ON", "2024", period);
            dates.SetBatchPeriodDates();
            ICoreController controller = SignedIn(out window);
            var settings = new cBatchFileSettings(controller, eModuleType.DAD);
            settings.Build(eFileCreateType.DAD_CIHI_Submit, "DAD_Submit_Sequence_2024" + period, eEditLibrary.System, false, false, false, "A", Institution, "51299",
                "2024", "2024", period, dates.BatchDateFrom, dates.BatchDateTo, dates.BatchDateFrom, dates.BatchDateTo, "", "\\DAD\\Submit", eMaintenanceWorkType.FileDAD_CIHI_Submit, period);
            var form = new fFileCreateSubmitDAD(controller, settings);
            form.Show();
            return form;
        }

        /// <summary>
        /// A patient's visit as the module saves it (record, visit, status, demographics, abstract); <paramref name="isValid"/> is
        /// the verify status the module saved (null: not verified yet).
        /// </summary>
        private static void SaveVisit(long recordID, int appType, int appID, int institution, string lastName, string firstName, string admitDate, string dischargeDate, string isValid = "null")
        {
            Execute($"delete from vh_record where recordid = {recordID}; delete from vh_visit where recordid = {recordID}; delete from vh_status where recordid = {recordID}; " +
                    $"delete from vh_demographic where recordid = {recordID}; delete from cpi_record where recordid = {recordID + 1000}; " +
                    $"delete from dad_abstract where recordid = {recordID}; delete from nacrs_abstract where recordid = {recordID}; " +
                    $"insert into cpi_record (recordid, chartnumber) values ({recordID + 1000}, 'C{recordID}'); " +
                    $"insert into vh_record (recordid, patientid, apptype, appid, regionid, hospitalid, chartnumber) values ({recordID}, {recordID + 1000}, {appType}, {appID}, 1, 1, 'C{recordID}'); " +
                    $"insert into vh_visit (recordid, institutionnumber, visitdate, admitdate, dischargedate) values ({recordID}, {institution}, '{admitDate}', '{admitDate}', " + (dischargeDate == null ? "null" : "'" + dischargeDate + "'") + "); " +
                    $"insert into vh_status (recordid, isvalid, islitesubmit) values ({recordID}, {isValid}, " + (appID == 30003 ? "4550" : "null") + "); " +
                    $"insert into vh_demographic (recordid, lastname, firstname, birthdate) values ({recordID}, '{lastName}', '{firstName}', '1950/02/03'); " +
                    (appType == 10000 ? $"insert into dad_abstract (recordid) values ({recordID});" : $"insert into nacrs_abstract (recordid) values ({recordID});"));
        }

        [Fact]
        public void DadPeriodWithDischarges_IsSubmittedOneAbstractPerRecord()
        {
            // Two abstracts verified clean in the module (2061) and one still incomplete, which the batch verify finds in error.
            SaveVisit(990921, 10000, 10000, Institution, "Tremblay", "Anne", "2024/10/01", "2024/10/04", "2061");
            SaveVisit(990922, 10000, 10000, Institution, "Roy", "Marc", "2024/10/02", "2024/10/06", "2061");
            SaveVisit(990925, 10000, 10000, Institution, "Morin", "Luc", "2024/10/03", "2024/10/05");
            fFileCreateSubmitDAD form = OpenDad("07", out fWinRecs window, out string submitFolder);

            long locks = 0;
            List<string> shown = CreateFile(form, text => text.Contains("review") ? eMessageResponse.NO : eMessageResponse.Yes,
                () => locks = Math.Max(locks, Convert.ToInt64(Scalar("select count(*) from lock_batch where institutionnumber = " + Institution))));

            Assert.Contains(shown, s => s.Contains("There are messages in this batch. Would you like to review?"));
            Assert.True(Directory.GetFiles(submitFolder).Length == 1, string.Join(" // ", shown));
            string[] lines = File.ReadAllLines(Directory.GetFiles(submitFolder)[0]);
            Assert.Equal(3, lines.Length);
            Assert.StartsWith("5129920240701000L002B", lines[0]);
            Assert.Contains("Tremblay", lines[1]);
            Assert.Contains("Anne", lines[1]);
            Assert.Contains("2024/10/04", lines[1]);
            Assert.Contains("Roy", lines[2]);
            Assert.DoesNotContain(lines, l => l.Contains("Morin"));
            Assert.Equal(1L, locks);
            Assert.Equal(2L, Convert.ToInt64(Scalar("select count(*) from vh_status where recordid in (990921, 990922, 990925) and isfilecreate = 2082")));
            Assert.Equal(2L, Convert.ToInt64(Scalar("select count(*) from dad_abstract where recordid in (990921, 990922) and batchnumber = 1")));
            Assert.Equal(0L, Convert.ToInt64(Scalar("select count(*) from lock_batch where institutionnumber = " + Institution)));
            form.Dispose();
            window.Dispose();
        }

        [Fact]
        public void NacrsLevel0PeriodWithVisits_IsSubmittedOneAbstractPerVisit()
        {
            // Level 0 visits verified clean in the module (3981), so the batch verify keeps them as they are.
            SaveVisit(990923, 30000, 30003, InstitutionNACRS, "Gagnon", "Lise", "2024/10/03", null, "3981");
            SaveVisit(990924, 30000, 30003, InstitutionNACRS, "Cote", "Paul", "2024/10/09", null, "3981");
            string submitFolder = Directory.CreateDirectory(folder + "\\NACRS0\\Submit").FullName;
            var dates = new cFileCreateBatchDates("ON", "2024", "07");
            dates.SetBatchPeriodDates();
            ICoreController controller = SignedIn(out fWinRecs window);
            var settings = new cBatchFileSettings(controller, eModuleType.NACRS);
            settings.Build(eFileCreateType.NACRS0_CIHI_Submit, "NACRS_Submit_Sequence_202407", eEditLibrary.System, false, false, false, "", InstitutionNACRS, "51298",
                "2024", "2024", "07", dates.BatchDateFrom, dates.BatchDateTo, dates.BatchDateFrom, dates.BatchDateTo, "", "\\NACRS0\\Submit", eMaintenanceWorkType.FileNACRS0_CIHI_Submit, "07");
            var form = new fFileCreateSubmitNACRS0(controller, settings);
            form.Show();

            List<string> shown = CreateFile(form, text => text.Contains("review") ? eMessageResponse.NO : eMessageResponse.Yes);

            Assert.True(Directory.GetFiles(submitFolder).Length == 1, string.Join(" // ", shown));
            string[] lines = File.ReadAllLines(Directory.GetFiles(submitFolder)[0]);
            Assert.Equal(3, lines.Length);
            Assert.StartsWith("051298M004407", lines[0]);
            Assert.Contains("Gagnon", lines[1]);
            Assert.Contains("Cote", lines[2]);
            Assert.Equal(2L, Convert.ToInt64(Scalar("select count(*) from vh_status where recordid in (990923, 990924) and isfilecreate = 4002 and islitesubmit = 4551")));
            Assert.Equal(0L, Convert.ToInt64(Scalar("select count(*) from lock_batch where institutionnumber = " + InstitutionNACRS)));
            form.Dispose();
            window.Dispose();
        }

        [Fact]
        public void DadPeriodWithoutDischarges_MakesTheNoSeparationFile()
        {
            fFileCreateSubmitDAD form = OpenDad("11", out fWinRecs window, out string submitFolder);

            List<string> shown = CreateFile(form, text => eMessageResponse.Yes);

            Assert.Contains(shown, s => s.Contains("There are zero discharges in the selected batch period. Would you like to create a No Separation File?"));
            string file = Assert.Single(Directory.GetFiles(submitFolder));
            string[] lines = File.ReadAllLines(file);
            Assert.Single(lines);
            Assert.StartsWith("5129920241101000L000B", lines[0]);
            Answering(text => eMessageResponse.Yes, form.Close);
            Assert.Equal(0L, Convert.ToInt64(Scalar("select count(*) from lock_batch where institutionnumber = " + Institution)));
            form.Dispose();
            window.Dispose();
        }
    }
}
