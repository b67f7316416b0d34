using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.ModuleManagement;
using LORLANIX.Utility;
using LORLANIX.WinRecs;
using Microsoft.Data.SqlClient;
using Xceed.SmartUI;
using Xunit;

namespace WinRecs.Tests
{
    /// <summary>
    /// Create File of the CIHI submission file windows (fFileCreateSubmitDAD, fFileCreateSubmitNACRS0) behind the licence
    /// check, as the Tools menu opens them for a batch period: the window loads the period's records through the load
    /// procedure, verifies them, writes one abstract per record from the CIHI procedure's element columns, marks the records
    /// submitted, audits the file and releases its batch lock; an empty period makes the "No Separation File" (a control
    /// header only). The records are entered as a user enters them: Modules > (module), Actions > New on the patient's
    /// chart, the fields typed (the institution by its code), Save, Verify.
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
                    "insert into inst_settings (recordid, keycode, keyvalue) values (" + InstitutionNACRS + ", 'NACRS_FI_2024', '1'); " +
                    // The visits an earlier run entered for the two institutions.
                    "delete from vh_record where recordid in (select recordid from vh_visit where institutionnumber in (" + Institution + ", " + InstitutionNACRS + ")); " +
                    "delete from vh_visit where institutionnumber in (" + Institution + ", " + InstitutionNACRS + ");");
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
            window.Show();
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

        private fFileCreateSubmitDAD OpenDad(ICoreController controller, string period, out string submitFolder)
        {
            submitFolder = Directory.CreateDirectory(folder + "\\DAD\\Submit").FullName;
            var dates = new cFileCreateBatchDates("ON", "2024", period);
            dates.SetBatchPeriodDates();
            var settings = new cBatchFileSettings(controller, eModuleType.DAD);
            settings.Build(eFileCreateType.DAD_CIHI_Submit, "DAD_Submit_Sequence_2024" + period, eEditLibrary.System, false, false, false, "A", Institution, "51299",
                "2024", "2024", period, dates.BatchDateFrom, dates.BatchDateTo, dates.BatchDateFrom, dates.BatchDateTo, "", "\\DAD\\Submit", eMaintenanceWorkType.FileDAD_CIHI_Submit, period);
            var form = new fFileCreateSubmitDAD(controller, settings);
            form.Show();
            return form;
        }

        /// <summary>
        /// A visit entered in the module as a user enters it, behind the licence check: Modules > (module) stops at the record
        /// grid's key, and its module becomes the active one (as the module window's showing makes it); Actions > New asks
        /// for the chart (the patient index chart <paramref name="chartNumber"/>, found and picked in the find); the values
        /// are typed as the record grid commits them; Actions > Save, then Actions > Verify unless <paramref name="verify"/>
        /// is false. Message boxes are answered Yes/OK.
        /// </summary>
        private static void EnterVisit(fWinRecs window, ICoreController controller, eModuleID moduleID, string chartNumber, bool verify, params string[] keysAndValues)
        {
            Execute($"delete from cpi_record where chartnumber = '{chartNumber}'; insert into cpi_record (recordid, chartnumber, regionid, hospitalid) " +
                    $"select coalesce(max(recordid), 0) + 1, '{chartNumber}', 1, 1 from cpi_record");
            SmartItem item = Items(window.mnuModules.Items).First(i => moduleID.Equals(i.Tag));
            Assert.IsType<System.ComponentModel.LicenseException>(Assert.Throws<SystemException>(() => item.PerformClick()).InnerException);
            IModule module = controller.GetModule(eModuleOwner.System, moduleID);
            typeof(cDockWindowManager).GetProperty("ActiveModule").SetValue(cDockWindowManager.GetInstance(), module);

            var settings = controller.CoreControlDetail.User.UserSettings;
            string criteria = eModuleID.CentralPatientIndex + "findCriteriaInput1";
            settings["FK" + criteria] = FieldKeysCPI.ChartNumber;
            settings["Exact" + criteria] = "True";
            settings["Show" + criteria] = "True";
            settings["Val" + criteria] = chartNumber;
            Answering(text => eMessageResponse.Yes, () =>
            {
                window.mnuActionsNew.PerformClick();
                for (int i = 0; i < keysAndValues.Length; i += 2)
                {
                    module.GetFieldElement(keysAndValues[i])[eFieldValueKey.Input] = keysAndValues[i + 1];
                }
                window.mnuActionsSave.PerformClick();
                if (verify) { window.mnuActionsVerify.PerformClick(); }
            }, PickTheChart);
            Assert.True(module.ModuleDataAccess.RecordKey > 0);
        }

        /// <summary>The find that New opens, once up (its module built, its criteria restored): the search it runs for the
        /// chart number, its one row picked as the results list hands it back; the find then closes with it.</summary>
        private static void PickTheChart()
        {
            fFind find = Application.OpenForms.OfType<fFind>().FirstOrDefault(f => f.Visible);
            if (find == null || typeof(fFind).GetProperty("Module", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(find) == null) { return; }
            var searcher = (cRecordSearcher)typeof(fFind).GetMethod("SetUpRecordSearch", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(find, null);
            DataRow row = searcher.Query().Tables[0].Select().Single();
            typeof(fFind).GetProperty("SearchResult").SetValue(find, new cSearchResult(Convert.ToInt64(row[0]), cCommonMethods.ParseEnum<eModuleID>(Convert.ToString(row[1]), eModuleID.None),
                cCommonMethods.ParseLong(Convert.ToString(row[2])), cCommonMethods.ParseLong(Convert.ToString(row[3]))));
            find.Close();
        }

        private static IEnumerable<SmartItem> Items(System.Collections.IEnumerable items)
        {
            foreach (SmartItem item in items)
            {
                yield return item;
                foreach (SmartItem child in Items(item.Items)) { yield return child; }
            }
        }

        /// <summary>The file's audit rows (AUD_FileCreate) for the institution.</summary>
        private static long Audits(int institution, string fileName) =>
            Convert.ToInt64(Scalar("select count(*) from aud_filecreate where instsystem = " + institution + " and filename = '" + fileName + "'"));

        /// <summary>The fields a coder fills on every DAD abstract beside the patient's name and dates: an Ontario patient
        /// (health card, postal code, gender, birth date), the admission (register number, category, entry, ambulance, times),
        /// the most responsible provider and diagnosis (ICD-10-CA J189), the coder; then the given ones.</summary>
        private static string[] Dad(params string[] keysAndValues) => new[] {
            FieldKeysDAD.Gender, "F", FieldKeysDAD.HCNProvince, "ON", FieldKeysDAD.HealthCareNumber, "1234567897", FieldKeysDAD.PostalCode, "K1A0B1",
            FieldKeysDAD.ResponsibleForPayment, "01", FieldKeysDAD.BirthDate, "1950/05/05", FieldKeysDAD.RegisterNumber, "123456",
            FieldKeysDAD.AdmissionTime, "0800", FieldKeysDAD.DischargeTime, "1200", FieldKeysDAD.AdmitCategory, "U", FieldKeysDAD.EntryCode, "E",
            FieldKeysDAD.AdmitAmbulance, "N", FieldKeysDAD.ProviderType, "M", FieldKeysDAD.ProviderNumber, "12345", FieldKeysDAD.ProviderService, "10",
            FieldKeysDAD.DiagnosisCode, "J189", FieldKeysDAD.DiagnosisType, "M", FieldKeysDAD.CoderNumber, "001" }.Concat(keysAndValues).ToArray();

        [Fact]
        public void DadPeriodWithDischarges_IsSubmittedOneAbstractPerRecord()
        {
            // Two abstracts verified in the module and one only saved, whose verify the batch runs.
            ICoreController controller = SignedIn(out fWinRecs window);
            EnterVisit(window, controller, eModuleID.CurrentDAD, "C36D1", true, Dad(FieldKeysDAD.InstitutionNumber, "51299", FieldKeysDAD.LastName, "Tremblay",
                FieldKeysDAD.FirstName, "Anne", FieldKeysDAD.AdmissionDate, "2024/10/01", FieldKeysDAD.DischargeDate, "2024/10/04"));
            EnterVisit(window, controller, eModuleID.CurrentDAD, "C36D2", true, Dad(FieldKeysDAD.InstitutionNumber, "51299", FieldKeysDAD.LastName, "Roy",
                FieldKeysDAD.FirstName, "Marc", FieldKeysDAD.AdmissionDate, "2024/10/02", FieldKeysDAD.DischargeDate, "2024/10/06"));
            EnterVisit(window, controller, eModuleID.CurrentDAD, "C36D3", false, Dad(FieldKeysDAD.InstitutionNumber, "51299", FieldKeysDAD.LastName, "Morin",
                FieldKeysDAD.FirstName, "Luc", FieldKeysDAD.AdmissionDate, "2024/10/03", FieldKeysDAD.DischargeDate, "2024/10/05"));
            fFileCreateSubmitDAD form = OpenDad(controller, "07", out string submitFolder);

            long locks = 0;
            List<string> shown = CreateFile(form, text => text.Contains("review") ? eMessageResponse.NO : eMessageResponse.Yes,
                () => locks = Math.Max(locks, Convert.ToInt64(Scalar("select count(*) from lock_batch where institutionnumber = " + Institution))));

            Assert.True(Directory.GetFiles(submitFolder).Length == 1, string.Join(" // ", shown));
            string[] lines = File.ReadAllLines(Directory.GetFiles(submitFolder)[0]);
            Assert.Equal(4, lines.Length);
            Assert.StartsWith("5129920240701000L003B", lines[0]);
            Assert.Contains("Tremblay", lines[1]);
            Assert.Contains("Anne", lines[1]);
            Assert.Contains("2024/10/04", lines[1]);
            Assert.Contains("Roy", lines[2]);
            Assert.Contains("Morin", lines[3]);
            Assert.Equal(1L, locks);
            string records = "select recordid from vh_visit where institutionnumber = " + Institution;
            Assert.Equal(3L, Convert.ToInt64(Scalar("select count(*) from vh_status where recordid in (" + records + ") and isfilecreate = 2082")));
            Assert.Equal(3L, Convert.ToInt64(Scalar("select count(*) from dad_abstract where recordid in (" + records + ") and batchnumber = 1")));
            Assert.Equal(0L, Convert.ToInt64(Scalar("select count(*) from lock_batch where institutionnumber = " + Institution)));
            Assert.Equal(1L, Audits(Institution, Path.GetFileName(Directory.GetFiles(submitFolder)[0])));
            form.Dispose();
            window.Dispose();
        }

        [Fact]
        public void NacrsLevel0PeriodWithVisits_IsSubmittedOneAbstractPerVisit()
        {
            ICoreController controller = SignedIn(out fWinRecs window);
            EnterVisit(window, controller, eModuleID.CurrentNACRS0, "C36N1", true, FieldKeysNACRS.ReportingFacility, "51298", FieldKeysNACRS.LastName, "Gagnon",
                FieldKeysNACRS.FirstName, "Lise", FieldKeysNACRS.RegistrationDate, "2024/10/03");
            EnterVisit(window, controller, eModuleID.CurrentNACRS0, "C36N2", true, FieldKeysNACRS.ReportingFacility, "51298", FieldKeysNACRS.LastName, "Cote",
                FieldKeysNACRS.FirstName, "Paul", FieldKeysNACRS.RegistrationDate, "2024/10/09");
            string submitFolder = Directory.CreateDirectory(folder + "\\NACRS0\\Submit").FullName;
            var dates = new cFileCreateBatchDates("ON", "2024", "07");
            dates.SetBatchPeriodDates();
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
            Assert.Contains("2024/10/03", lines[1]);
            Assert.Contains("Cote", lines[2]);
            Assert.Equal(2L, Convert.ToInt64(Scalar("select count(*) from vh_status where recordid in (select recordid from vh_visit where institutionnumber = " + InstitutionNACRS +
                ") and isfilecreate = 4002 and islitesubmit = 4551")));
            Assert.Equal(0L, Convert.ToInt64(Scalar("select count(*) from lock_batch where institutionnumber = " + InstitutionNACRS)));
            Assert.Equal(1L, Audits(InstitutionNACRS, Path.GetFileName(Directory.GetFiles(submitFolder)[0])));
            form.Dispose();
            window.Dispose();
        }

        [Fact]
        public void DadPeriodWithoutDischarges_MakesTheNoSeparationFile()
        {
            ICoreController controller = SignedIn(out fWinRecs window);
            fFileCreateSubmitDAD form = OpenDad(controller, "11", out string submitFolder);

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
