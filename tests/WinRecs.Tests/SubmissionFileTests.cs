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
    /// The CIHI submission files as a site makes them, behind the licence check, for the shipped institutions (DAD 51001,
    /// NACRS 51003): the institution's (facility) file of the fiscal year is created from its Tools screen (which records it
    /// for the year), the records are entered as a user enters them (Modules > (module), Actions > New on the patient's chart,
    /// the fields typed (the institution by its code), Save, Verify), and the submission window (Tools > DAD/NACRS > CIHI
    /// Submission File) loads the period's records through the load procedure, verifies them, writes one abstract per record
    /// that passes under the chosen edit library from the CIHI procedure's element columns, marks those records submitted,
    /// audits the file and releases its batch lock; an empty period makes the "No Separation File" (a control header only).
    /// </summary>
    public class SubmissionFileTests : IDisposable
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";
        // The shipped institutions (INST_LookUp): DAD 51001, SDS 51002 and NACRS 51003.
        private const int Institution = 1;
        private const int InstitutionSDS = 2;
        private const int InstitutionNACRS = 3;
        // The shipped CJRR institution (51004), of both joints' files, and the VALREFEN one (51005).
        private const int InstitutionCJRR = 4;
        private const int InstitutionVALREFEN = 5;
        // The shipped MHRS institution (51007).
        private const int InstitutionMHRS = 7;
        // The shipped MDS (CCRS) institution (51006).
        private const int InstitutionCCRS = 6;
        // The shipped IRRS institution (51008).
        private const int InstitutionIRRS = 8;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "fcsubmit" + Guid.NewGuid().ToString("N"));

        public SubmissionFileTests()
        {
            // What earlier runs left for the institutions: the files' settings (sequence numbers, facility files sent), the
            // elements the facility screens saved, batch locks, record lists and file audits, the visits entered. Then the institutions'
            // submission folder, as the user types it in the institution profile.
            string institutions = Institution + ", " + InstitutionSDS + ", " + InstitutionNACRS + ", " + InstitutionCJRR + ", " + InstitutionVALREFEN + ", " + InstitutionMHRS + ", " + InstitutionCCRS + ", " + InstitutionIRRS;
            Execute("delete from inst_settings where recordid in (" + institutions + "); " +
                    "delete from inst_elements where recordid in (" + institutions + ") and (keycode like 'DFI%' or keycode like 'NFI%' or keycode in ('FiscalYear', 'CIHIDirectory', 'OrganizationID', 'OrganizationName', 'IARSubmissionID')); " +
                    "delete from lock_batch where institutionnumber in (" + institutions + "); " +
                    "delete from w3_filecreaterecordlist where institutionnumber in (" + institutions + "); delete from w3_filecreatelistccrs where institutionnumber in (" + institutions + "); " +
                    "delete from aud_filecreate where instsystem in (" + institutions + "); " +
                    "delete from sds_groupercacs where recordid in (select recordid from vh_visit where institutionnumber in (" + institutions + ")); " +
                    "delete from mhrs_iar_ccim where recordid in (select recordid from vh_visit where institutionnumber in (" + institutions + ")); " +
                    "delete from vh_record where recordid in (select recordid from vh_visit where institutionnumber in (" + institutions + ")); " +
                    "delete from vh_visit where institutionnumber in (" + institutions + "); " +
                    "insert into inst_elements (recordid, keycode, keyvalue) values (" + Institution + ", 'CIHIDirectory', '" + folder + "'), (" + InstitutionSDS + ", 'CIHIDirectory', '" + folder + "'), (" + InstitutionNACRS + ", 'CIHIDirectory', '" + folder + "'), " +
                    "(" + InstitutionCJRR + ", 'CIHIDirectory', '" + folder + "'), (" + InstitutionVALREFEN + ", 'CIHIDirectory', '" + folder + "'), (" + InstitutionMHRS + ", 'CIHIDirectory', '" + folder + "'), (" + InstitutionCCRS + ", 'CIHIDirectory', '" + folder + "');");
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

        /// <summary>The signed-in user's controller behind the licence check, with the main window shown.</summary>
        private static ICoreController SignedIn(out fWinRecs window)
        {
            var controller = new cCoreController();
            controller.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);
            BehindTheLicence.Grant(controller.CoreControlDetail);
            window = new fWinRecs(eLaunchCode.NORMAL, controller);
            window.Show(); // its load builds the dock window manager (the batch messages window's host) and the log-in status check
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
            Answering(answer, () => PressCreate(form), tick);

        private static IEnumerable<Control> Descendants(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

        private fFileCreateSubmitDAD OpenDad(ICoreController controller, string period, out string submitFolder)
        {
            submitFolder = Directory.CreateDirectory(folder + "\\DAD\\Submit").FullName;
            var dates = new cFileCreateBatchDates("ON", "2024", period);
            dates.SetBatchPeriodDates();
            var settings = new cBatchFileSettings(controller, eModuleType.DAD);
            settings.Build(eFileCreateType.DAD_CIHI_Submit, "DAD_Submit_Sequence_2024" + period, eEditLibrary.System, false, false, false, "A", Institution, "51001",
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
        /// is false, then the module closed. Message boxes are answered Yes/OK, but for the chart locator, deficiency or CJRR records the save offers: No.
        /// </summary>
        private static void EnterVisit(fWinRecs window, ICoreController controller, eModuleID moduleID, string chartNumber, bool verify, params string[] keysAndValues) =>
            EnterVisit(window, controller, moduleID, chartNumber, verify, text => text.StartsWith("Do you want to Create") ? eMessageResponse.NO : eMessageResponse.Yes, null, keysAndValues);

        private static List<string> EnterVisit(fWinRecs window, ICoreController controller, eModuleID moduleID, string chartNumber, bool verify,
            Func<string, eMessageResponse> answer, Action tick, params string[] keysAndValues)
        {
            Execute($"delete from cpi_record where chartnumber = '{chartNumber}'; insert into cpi_record (recordid, chartnumber, regionid, hospitalid) " +
                    $"select coalesce(max(recordid), 0) + 1, '{chartNumber}', 1, 1 from cpi_record");
            IModule module = OpenFromModulesMenu(window, controller, moduleID);
            long records = Convert.ToInt64(Scalar("select count(*) from vh_record"));
            Criteria(controller, eModuleID.CentralPatientIndex, FieldKeysCPI.ChartNumber, chartNumber);
            List<string> shown = Answering(answer, () =>
            {
                window.mnuActionsNew.PerformClick();
                for (int i = 0; i < keysAndValues.Length; i += 2)
                {
                    module.GetFieldElement(keysAndValues[i])[eFieldValueKey.Input] = keysAndValues[i + 1];
                }
                window.mnuActionsSave.PerformClick();
                if (verify) { window.mnuActionsVerify.PerformClick(); }
            }, () => { PickTheChart(); tick?.Invoke(); });
            // A record the save marks ready to send is closed by it (its key back to 0): it was added.
            Assert.True(module.ModuleDataAccess.RecordKey > 0 || Convert.ToInt64(Scalar("select count(*) from vh_record")) > records);
            // The record closed, as the module window closes it: the user's own record is locked while open.
            module.Close();
            return shown;
        }

        /// <summary>Modules > (module): stops at the record grid's key, and its module becomes the active one (as the module
        /// window's showing makes it).</summary>
        private static IModule OpenFromModulesMenu(fWinRecs window, ICoreController controller, eModuleID moduleID)
        {
            SmartItem item = Items(window.mnuModules.Items).First(i => moduleID.Equals(i.Tag));
            Assert.IsType<System.ComponentModel.LicenseException>(Assert.Throws<SystemException>(() => item.PerformClick()).InnerException);
            IModule module = controller.GetModule(eModuleOwner.Module, moduleID);
            typeof(cDockWindowManager).GetProperty("ActiveModule").SetValue(cDockWindowManager.GetInstance(), module);
            return module;
        }

        /// <summary>The user's last find criteria for the module: its chart number field, exact match, the given value.</summary>
        private static void Criteria(ICoreController controller, eModuleID moduleID, string chartField, string chartNumber)
        {
            var settings = controller.CoreControlDetail.User.UserSettings;
            string criteria = moduleID + "findCriteriaInput1";
            settings["FK" + criteria] = chartField;
            settings["Exact" + criteria] = "True";
            settings["Show" + criteria] = "True";
            settings["Val" + criteria] = chartNumber;
        }

        /// <summary>The find that New or Find opens, once up (its module built, its criteria restored): the search it runs for the
        /// chart number, its one row picked as the results list hands it back; the find then closes with it.</summary>
        private static void PickTheChart()
        {
            fFind find = Application.OpenForms.OfType<fFind>().FirstOrDefault(f => f.Visible);
            if (find == null) { return; }
            // A find not held to one module (Find) only selects the active module's node, which the user clicks to set its criteria up.
            if (typeof(fFind).GetProperty("Module", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(find) == null)
            {
                object moduleList = typeof(fFind).GetField("findModuleList1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(find);
                ((SmartControl)moduleList.GetType().GetField("smartTreeView1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(moduleList)).SelectedItem?.PerformClick();
                return;
            }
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

        /// <summary>
        /// Opens the Tools menu entry of <paramref name="workType"/> (a modal window, as cLoadToolsWorkType shows it), lets
        /// <paramref name="use"/> work in it as a user does, then closes it; message boxes are answered by their text with
        /// <paramref name="answer"/> (or closed); returns their texts.
        /// </summary>
        internal static List<string> UseTool(fWinRecs window, eMaintenanceWorkType workType, Action<Form> use, Func<string, eMessageResponse> answer)
        {
            if (window.mnuTools.Items.Count == 0) { new cWinRecsScreenToolsMenu(window); }
            SmartItem item = Items(window.mnuTools.Items).Single(i => Equals(i.Tag, workType));
            Form tool = null;
            bool used = false;
            return Answering(answer, () => item.PerformClick(), () =>
            {
                if (tool == null)
                {
                    tool = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !(f is fMessageBoxScreen));
                    if (tool != null) { Form opened = tool; opened.BeginInvoke(new Action(() => { try { use(opened); } finally { used = true; } })); }
                }
                // Closed outside this tick, so that a question the closing asks is answered by the next ticks.
                else if (used && tool.Visible && !Application.OpenForms.OfType<fMessageBoxScreen>().Any(b => b.Visible)) { used = false; tool.BeginInvoke(new Action(() => { tool.Close(); used = true; })); }
            });
        }

        /// <summary>Types <paramref name="value"/> into the window's control <paramref name="name"/>: a list's entry of that
        /// code, a check box (Y), or the text.</summary>
        internal static void Type(Control form, string name, string value)
        {
            Control control = Descendants(form).First(c => c.Name == name);
            if (control is ComboBox combo) { combo.SelectedItem = combo.Items.Cast<WRComboBoxItem>().First(i => i.Code == value); }
            else if (control is CheckBox check) { check.Checked = value == "Y"; }
            else { control.Text = value; }
        }

        private static void Press(Form form, string button) =>
            Descendants(form).OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolStripButton>()).Single(b => b.Text == button).PerformClick();

        /// <summary>Clicks the window's Create File button (or its <paramref name="button"/>).</summary>
        private static void PressCreate(Form form, string button = "tsbFileCreate") =>
            ((ToolStripButton)form.GetType().GetField(button, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();

        private static List<string> Listed(Form form) =>
            Descendants(form).OfType<ListBox>().SelectMany(l => l.Items.Cast<object>()).Select(o => o.ToString()).ToList();

        /// <summary>
        /// The institution's (facility) file of fiscal 2024 from its Tools screen: the institution picked, Create File once
        /// with the screen's fields still blank (refused: the list shows what is missing), then the fields typed and Create
        /// File again. Returns the listed messages after each try.
        /// </summary>
        private static (List<string> refused, List<string> created) FacilityFile(fWinRecs window, eMaintenanceWorkType workType, string institution, params string[] namesAndValues)
        {
            var refused = new List<string>();
            var created = new List<string>();
            UseTool(window, workType, form =>
            {
                Type(form, "cboInstNum", institution);
                Press(form, "Create File [F12]");
                refused.AddRange(Listed(form));
                for (int i = 0; i < namesAndValues.Length; i += 2) { Type(form, namesAndValues[i], namesAndValues[i + 1]); }
                Press(form, "Create File [F12]");
                created.AddRange(Listed(form));
            }, text => eMessageResponse.Yes);
            return (refused, created);
        }

        /// <summary>Tools > VALREFEN > CIHI Contact Information File of the shipped VALREFEN institution for the year (see FacilityFile).</summary>
        private static (List<string> refused, List<string> created) ValrefenContactFile(fWinRecs window, string year) =>
            FacilityFile(window, eMaintenanceWorkType.FileVALREFEN_CIHI_Contact, "51005", "txtBatchYear", year, "cboFacilityType", "1",
                "txtFacilityName", "Hospital one", "txtFacilityAdmin", "Dana Chief", "txtBedsAprove", "75", "txtBedsOperate", "70", "txtFacilityAddress1", "1 Main St",
                "txtFacilityCity", "Ottawa", "cboFacilityProvince", "ON", "txtFacilityPostal", "K1A0B1", "txtFacilityPhoneP", "6135550100",
                "txtSiteContact", "Sam Site", "txtSitePhone", "6135550102", "txtSiteEmail", "sam@example.test",
                "txtPrimaryContact", "Pat Coder", "txtPrimaryPhone", "6135550100", "txtPrimaryEmail", "pat@example.test");

        /// <summary>The Tools menu's CIHI Submission File window of the module: the institution, 2024 and period 07 (October) picked,
        /// Create File (the question to review the records first answered No); the boxes' texts.</summary>
        internal static List<string> SubmitOctober2024(fWinRecs window, eMaintenanceWorkType workType, string institution) => UseTool(window, workType, form =>
        {
            Type(form, "cboInstNum", institution);
            Type(form, "txtBatchYear", "2024");
            Type(form, "cboBatchPeriod", "07");
            ((ToolStripButton)form.GetType().GetField("tsbFileCreate", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();
        }, text => text.Contains("review") ? eMessageResponse.NO : eMessageResponse.Yes);

        /// <summary>The Tools menu's CIHI Submission File window of the NACRS level, used with the keyboard: its institution, care type and
        /// edit library lists read as shown (each entry's code, the selected one starred), Down on the institution list, 2024 typed
        /// as the year, Down seven times on the period list (07, October), F12 (Create File), its questions answered Yes; the boxes' texts.</summary>
        private static List<string> SubmitOctober2024ByKeys(fWinRecs window, eMaintenanceWorkType workType, List<string> lists) => UseTool(window, workType, form =>
        {
            ComboBox List(string name) => (ComboBox)Descendants(form).First(c => c.Name == name);
            void Keys(Control control, params int[] keys) { foreach (int key in keys) { LookUpCodesAndInstitutionTests.Send(control, 0x100, key); if (key >= '0' && key <= '9') { LookUpCodesAndInstitutionTests.Send(control, 0x102, key); } } }
            lists.AddRange(new[] { "cboInstNum", "cboCareType", "cboEditLibrary" }.Select(name => string.Join(" ", List(name).Items.Cast<WRComboBoxItem>().Select(i => (i == List(name).SelectedItem ? "*" : "") + i.Code))));
            Keys(List("cboInstNum"), (int)System.Windows.Forms.Keys.Down);
            Keys(Descendants(form).First(c => c.Name == "txtBatchYear"), '2', '0', '2', '4');
            Keys(List("cboBatchPeriod"), Enumerable.Repeat((int)System.Windows.Forms.Keys.Down, 7).ToArray());
            Keys(List("cboBatchPeriod"), (int)System.Windows.Forms.Keys.F12);
        }, text => eMessageResponse.Yes);

        /// <summary>Tools > NACRS > CIHI Facility Information File of the shipped NACRS institution for 2024 (see FacilityFile).</summary>
        private static void NacrsFacilityFile(fWinRecs window)
        {
            var (refused, created) = FacilityFile(window, eMaintenanceWorkType.FileNACRS_CIHI_Facility, "51003", "txtBatchYear", "2024", "cboReportProvince", "ON",
                "txtAcuteCareNum", "51001", "txtFacilityName", "Hospital one", "txtFacilitySiteName", "Emergency", "txtSiteAddress1", "1 Main St",
                "txtSiteCity", "Ottawa", "txtSitePostal", "K1A0B1", "txtContactNameP", "Pat Coder", "txtContactPhoneP", "6135550100",
                "txtContactEMailP", "pat@example.test", "txtFax", "6135550101", "chkEmergFlag", "Y", "cboReportLevel", "D");
            Assert.NotEmpty(refused);
            Assert.True(created.Any(m => m.StartsWith("File created")), string.Join(" // ", created));
            Assert.Equal("1", Scalar("select keyvalue from inst_settings where recordid = " + InstitutionNACRS + " and keycode = 'NACRS_FI_2024'"));
        }

        internal static void InstitutionFile(fWinRecs window, eMaintenanceWorkType workType = eMaintenanceWorkType.FileDAD_CIHI_Institution, string institution = "51001", int institutionKey = Institution, string module = "DAD")
        {
            var (refused, created) = FacilityFile(window, workType, institution, "txtBatchYear", "2024", "cboReportProvince", "ON",
                "txtSiteAddress1", "1 Main St", "txtSiteCity", "Ottawa", "cboSiteProvince", "ON", "txtSitePostal", "K1A0B1",
                "txtMailAddress1", "PO Box 5", "txtMailCity", "Ottawa", "cboMailProvince", "ON", "txtMailPostal", "K1A0B1",
                "txtContactNameP", "Pat Coder", "txtContactPhoneP", "6135550100", "txtContactEMailP", "pat@example.test", "txtBedSize", "75");
            Assert.Contains("Site street address 1 must not be blank", refused);
            Assert.True(created.Any(m => m.StartsWith("File created")), string.Join(" // ", created));
            Assert.Equal("1", Scalar("select keyvalue from inst_settings where recordid = " + institutionKey + " and keycode = '" + module + "_FI_2024'"));
        }

        /// <summary>The fields a clerk fills on every NACRS visit beside the patient's name, sex, health card province and
        /// registration: an Ontario patient (health card, postal code, residence, birth date, payment), the visit (registration
        /// number, functional centre, contact mode, disposition), the coder; then the given ones.</summary>
        internal static string[] Nacrs(params string[] keysAndValues) => new[] {
            FieldKeysNACRS.HealthCareNumber, "1234567897", FieldKeysNACRS.PostalCode, "K1A0B1", FieldKeysNACRS.ResidenceCode, "12345",
            FieldKeysNACRS.BirthDate, "1950/05/05", FieldKeysNACRS.ResponsibilityPayment, "01", FieldKeysNACRS.AmbulatoryRegistrationNumber, "123456",
            FieldKeysNACRS.VisitMIS, "71310", FieldKeysNACRS.VisitContactMode, "1", FieldKeysNACRS.VisitDisposition, "01",
            FieldKeysNACRS.CoderNumber, "001" }.Concat(keysAndValues).ToArray();

        [Fact]
        public void DadPeriodWithDischarges_IsSubmittedOneAbstractPerVerifiedRecord()
        {
            // The institution file of the year; two abstracts verified in the module, one only saved (its verify the batch
            // runs), and one with no gender (03 04 05A), which is not to be submitted (the save's check refuses it).
            ICoreController controller = SignedIn(out fWinRecs window);
            InstitutionFile(window);
            EnterVisit(window, controller, eModuleID.CurrentDAD, "C36D1", true, Dad(FieldKeysDAD.InstitutionNumber, "51001", FieldKeysDAD.LastName, "Tremblay",
                FieldKeysDAD.FirstName, "Anne", FieldKeysDAD.AdmissionDate, "2024/10/01", FieldKeysDAD.DischargeDate, "2024/10/04",
                FieldKeysDAD.InterventionCode, "1VA53LAPN", FieldKeysDAD.IntervEpisodeStartDate, "2024/10/02", FieldKeysDAD.IntervAnaesthetist, "12345"));
            EnterVisit(window, controller, eModuleID.CurrentDAD, "C36D2", true, Dad(FieldKeysDAD.InstitutionNumber, "51001", FieldKeysDAD.LastName, "Roy",
                FieldKeysDAD.FirstName, "Marc", FieldKeysDAD.AdmissionDate, "2024/10/02", FieldKeysDAD.DischargeDate, "2024/10/06"));
            EnterVisit(window, controller, eModuleID.CurrentDAD, "C36D3", false, Dad(FieldKeysDAD.InstitutionNumber, "51001", FieldKeysDAD.LastName, "Morin",
                FieldKeysDAD.FirstName, "Luc", FieldKeysDAD.AdmissionDate, "2024/10/03", FieldKeysDAD.DischargeDate, "2024/10/05"));
            EnterVisit(window, controller, eModuleID.CurrentDAD, "C36D4", true, Dad(FieldKeysDAD.InstitutionNumber, "51001", FieldKeysDAD.LastName, "Leduc",
                FieldKeysDAD.FirstName, "Rose", FieldKeysDAD.AdmissionDate, "2024/10/03", FieldKeysDAD.DischargeDate, "2024/10/07", FieldKeysDAD.Gender, ""));
            string records = "select recordid from vh_visit where institutionnumber = " + Institution;
            Assert.Equal(3L, Convert.ToInt64(Scalar("select count(*) from vh_status where recordid in (" + records + ") and isvalid = 2061")));

            // Tools > DAD > CIHI Submission File: the System library chosen; the institution, year and period picked; Create File.
            string library = null;
            long locks = 0;
            List<string> shown = UseTool(window, eMaintenanceWorkType.FileDAD_CIHI_Submit, form =>
            {
                library = Convert.ToString(Descendants(form).OfType<ComboBox>().Single(c => c.Name == "cboEditLibrary").SelectedItem);
                Type(form, "cboInstNum", "51001");
                Type(form, "txtBatchYear", "2024");
                Type(form, "cboBatchPeriod", "07");
                PressCreate(form);
                locks = Math.Max(locks, Convert.ToInt64(Scalar("select count(*) from lock_batch where institutionnumber = " + Institution)));
            }, text => text.Contains("review") ? eMessageResponse.NO : eMessageResponse.Yes);

            Assert.Equal("System", library);
            string submitFolder = folder + "\\DAD\\Submit";
            string[] files = Directory.GetFiles(submitFolder).Where(f => !Path.GetFileName(f).Contains("IF")).ToArray();
            Assert.True(files.Length == 1, string.Join(" // ", shown));
            string file = files[0];
            string[] lines = File.ReadAllLines(file);
            Assert.Equal(4, lines.Length);
            Assert.StartsWith("5100120240701000L003B", lines[0]);
            Assert.Contains("Tremblay", lines[1]);
            Assert.Contains("2024/10/04", lines[1]);
            Assert.Contains(" J189   M ", lines[1]); // the diagnosis group: prefix, code (7), type, cluster
            Assert.Contains("1VA53LAPN ", lines[1]); // the intervention's CCI code (10)
            Assert.Contains("Roy", lines[2]);
            Assert.Contains("Morin", lines[3]);
            Assert.DoesNotContain(lines, l => l.Contains("Leduc"));
            Assert.Equal(3L, Convert.ToInt64(Scalar("select count(*) from vh_status where recordid in (" + records + ") and isfilecreate = 2082")));
            Assert.Equal(0L, Convert.ToInt64(Scalar("select count(*) from vh_status s join vh_visit v on v.recordid = s.recordid where v.institutionnumber = " + Institution +
                " and v.dischargedate::date = '2024-10-07' and s.isfilecreate = 2082")));
            Assert.Equal(3L, Convert.ToInt64(Scalar("select count(*) from dad_abstract where recordid in (" + records + ") and batchnumber = 1")));
            Assert.Equal(0L, Convert.ToInt64(Scalar("select count(*) from lock_batch where institutionnumber = " + Institution)));
            Assert.Equal(1L, Audits(Institution, Path.GetFileName(file)));
            window.Dispose();
        }

        [Fact]
        public void SdsPeriodWithAdultVisits_KeepsTheirDiagnosis_AndSubmitsBoth()
        {
            // Two adults' day surgeries of October 2024 (a left hip revision, 1VA53LAPN status R location L), no weight typed, saved (the submission verifies them).
            // The licence grants the SDS grouper (DPG) and the CACS grouper the file's grouper question counts.
            ICoreController controller = SignedIn(out fWinRecs window);
            BehindTheLicence.GrantKeys(controller.CoreControlDetail.Profile, nameof(IProfileCDKey.DPG_Grouper), nameof(IProfileCDKey.CACS_Grouper));
            InstitutionFile(window, eMaintenanceWorkType.FileSDS_CIHI_Institution, "51002", InstitutionSDS, "SDS");
            foreach (var (chart, lastName, date) in new[] { ("C53S1", "Bouchard", "2024/10/01"), ("C53S2", "Pelletier", "2024/10/08") })
            {
                // An Ontario institution's (5xxxx) records also need the register number and the anaesthetist (ON01 10 16, ON11 11 16).
                EnterVisit(window, controller, eModuleID.CurrentSDS, chart, false, RecordComputedValuesTests.CompleteSds.Concat(new[] {
                    FieldKeysSDS.InstitutionNumber, "51002", FieldKeysSDS.RegisterNumber, "123456", FieldKeysSDS.IntervAnaesthetist, "12345",
                    FieldKeysSDS.LastName, lastName, FieldKeysSDS.FirstName, "Marie", FieldKeysSDS.BirthDate, "1950/05/05",
                    FieldKeysSDS.AdmissionDate, date, FieldKeysSDS.AdmissionTime, "0800", FieldKeysSDS.DischargeDate, date, FieldKeysSDS.DischargeTime, "1500",
                    FieldKeysSDS.InterventionCode, "1VA53LAPN", FieldKeysSDS.IntervAttributeStatus, "R", FieldKeysSDS.IntervAttributeLocation, "L" }).ToArray());
            }
            string records = "select recordid from vh_visit where institutionnumber = " + InstitutionSDS;
            Assert.Equal("3610001 4121101, 3610001 4121101", Scalar("select string_agg(diagnosiscode || ' ' || diagnosistype, ', ') from sds_diagnosis where recordid in (" + records + ")"));
            Assert.Equal("3620001 3620101 3620202, 3620001 3620101 3620202", Scalar("select string_agg(concat_ws(' ', code, statusattribute, locationattribute), ', ') from sds_intervention where recordid in (" + records + ")"));

            // Actions > Find in a new session: the first visit is read back with its diagnosis and type.
            window.Dispose();
            controller = SignedIn(out window);
            BehindTheLicence.GrantKeys(controller.CoreControlDetail.Profile, nameof(IProfileCDKey.DPG_Grouper), nameof(IProfileCDKey.CACS_Grouper));
            IModule sds = OpenFromModulesMenu(window, controller, eModuleID.CurrentSDS);
            Criteria(controller, eModuleID.CurrentSDS, FieldKeysSDS.ChartNumber, "C53S1");
            Answering(text => eMessageResponse.Yes, () => window.mnuActionsFind.PerformClick(), PickTheChart);
            Assert.Equal("J189 M", sds.Fields[FieldKeysSDS.DiagnosisCode].FieldElements[1][eFieldValueKey.Display] + " " + sds.Fields[FieldKeysSDS.DiagnosisType].FieldElements[1][eFieldValueKey.Display]);
            // ... and its intervention with its status and location; a code that is not in the CCI list is refused.
            sds.GetFieldElement(FieldKeysSDS.InterventionCode)[eFieldValueKey.Input] = "1VA53LAPN4";
            Assert.Equal("1VA53LAPN R L", string.Join(" ", new[] { FieldKeysSDS.InterventionCode, FieldKeysSDS.IntervAttributeStatus, FieldKeysSDS.IntervAttributeLocation }.Select(k => sds.Fields[k].FieldElements[1][eFieldValueKey.Display])));
            sds.Close(); // the user's own record stays locked while open, and the submission refuses a period with locked records

            Assert.Equal(2L, Convert.ToInt64(Scalar("select count(*) from sds_groupercacs where occurrence = 1 and grouperyear = 2024 and recordid in (" + records + ")")));
            // Their rows hold what the grouper returned (the shipped 2024 rows group no day surgery: cell Z999, MAC ZZ; adults' age category A).
            Assert.Equal("Z999 ZZ 0.0000 0.0000 0.0 A 8 0", Scalar("select string_agg(distinct concat_ws(' ', cacscell, mac, acw, acw_base, acw_hbam, agecategory, anaestheticcategory, mittotalcount), ', ') from sds_groupercacs where recordid in (" + records + ")"));
            List<string> shown = SubmitOctober2024(window, eMaintenanceWorkType.FileSDS_CIHI_Submit, "51002");
            Assert.DoesNotContain(shown, m => m.Contains("grouper data")); // both visits counted as grouped

            string[] files = Directory.GetFiles(folder + "\\SDS\\Submit").Where(f => !Path.GetFileName(f).Contains("IF")).ToArray();
            Assert.True(files.Length == 1, string.Join(" // ", shown));
            string[] lines = File.ReadAllLines(files[0]);
            Assert.Equal(3, lines.Length);
            Assert.Contains("Bouchard", lines[1]);
            Assert.Contains("Pelletier", lines[2]);
            Assert.Equal("1VA53LAPN R L ", lines[1].Substring(867, 14)); // the intervention's CCI code (10), status and location (columns 878-881)
            Assert.Equal("3610001 4121101 1, 3610001 4121101 1", Scalar("select string_agg(diagnosiscode || ' ' || diagnosistype || ' ' || occcount, ', ') from sds_diagnosis where recordid in (" + records + ")"));
            Assert.Equal(2L, Convert.ToInt64(Scalar("select count(*) from vh_status where recordid in (" + records + ") and isfilecreate = 16082")));
            window.Dispose();
        }

        /// <summary>
        /// Two visits of October 2024 of the module entered (<paramref name="visit"/>: the fields of a chart and last name) and
        /// submitted; then the first found, edited (its last name) and saved, the second found and deleted (Actions); then the Tools
        /// menu's CIHI Correction File and CIHI Deletion File of the module, each with the institution, 2024 and period 07 picked:
        /// Create File. Returns the boxes' texts (and what a Create File threw) and the lines the two files hold.
        /// </summary>
        private (List<string> shown, string[] corrected, string[] deleted) CorrectAndDelete(fWinRecs window, ICoreController controller, string module,
            eModuleID moduleID, string institution, string chartKey, string lastNameKey, Func<string, string, string[]> visit)
        {
            foreach (var (chart, lastName) in new[] { ("C109" + module[0] + "1", "Tremblay"), ("C109" + module[0] + "2", "Roy") })
            {
                EnterVisit(window, controller, moduleID, chart, module == "DAD", visit(chart, lastName));
            }
            var work = (eMaintenanceWorkType)Enum.Parse(typeof(eMaintenanceWorkType), "File" + module + "_CIHI_Submit");
            var shown = SubmitOctober2024(window, work, institution);
            IModule record = OpenFromModulesMenu(window, controller, moduleID);
            foreach (string chart in new[] { "C109" + module[0] + "1", "C109" + module[0] + "2" })
            {
                Criteria(controller, moduleID, chartKey, chart);
                Answering(text => eMessageResponse.Yes, () =>
                {
                    window.mnuActionsFind.PerformClick();
                    if (chart.EndsWith("2")) { window.mnuActionsDelete.PerformClick(); return; }
                    window.mnuActionsEdit.PerformClick();
                    record.GetFieldElement(lastNameKey)[eFieldValueKey.Input] = "Tremblay-Gagnon";
                    window.mnuActionsSave.PerformClick();
                }, PickTheChart);
            }
            record.Close();
            foreach (string kind in new[] { "Correct", "Delete" })
            {
                shown.AddRange(UseTool(window, (eMaintenanceWorkType)Enum.Parse(typeof(eMaintenanceWorkType), "File" + module + "_CIHI_" + kind), form =>
                {
                    Type(form, "cboInstNum", institution);
                    Type(form, "txtBatchYear", "2024");
                    Type(form, "cboBatchPeriod", "07");
                    try { PressCreate(form); } catch (Exception e) { shown.Add(e.ToString()); }
                }, text => text.Contains("review") ? eMessageResponse.NO : eMessageResponse.Yes));
            }
            Func<string, string[]> lines = kind => Directory.Exists(folder + "\\" + module + "\\" + kind)
                ? Directory.GetFiles(folder + "\\" + module + "\\" + kind).SelectMany(File.ReadAllLines).ToArray() : new string[0];
            return (shown, lines("Correct"), lines("Delete"));
        }

        [Fact]
        public void DadCorrectionAndDeletion_WriteTheAbstractChangedAndTheOneDeletedSinceTheirSubmission()
        {
            ICoreController controller = SignedIn(out fWinRecs window);
            InstitutionFile(window);
            var (shown, corrected, deleted) = CorrectAndDelete(window, controller, "DAD", eModuleID.CurrentDAD, "51001", FieldKeysDAD.ChartNumber, FieldKeysDAD.LastName,
                (chart, lastName) => Dad(FieldKeysDAD.InstitutionNumber, "51001", FieldKeysDAD.LastName, lastName, FieldKeysDAD.FirstName, "Anne",
                    FieldKeysDAD.AdmissionDate, "2024/10/01", FieldKeysDAD.DischargeDate, "2024/10/04"));

            Assert.True(corrected.Length == 2 && deleted.Length == 2, string.Join(" // ", shown));
            Assert.StartsWith("5100120240000000L001C", corrected[0]);
            Assert.StartsWith("C109D1 ", corrected[1]);
            Assert.Contains("Tremblay-Gagnon", corrected[1]);
            Assert.StartsWith("510012024000000000L001D", deleted[0]);
            Assert.StartsWith("C109D2 ", deleted[1]);
            Assert.Contains("12:00D510012024", deleted[1]); // the transaction type D, the institution and the batch year it was submitted in
            string records = "select recordid from vh_visit where institutionnumber = " + Institution;
            Assert.Equal("C109D1 2093", Scalar("select string_agg(r.chartnumber || ' ' || s.iscorrect, ', ') from vh_status s join vh_record r on r.recordid = s.recordid where s.recordid in (" + records + ")"));
            Assert.Equal("C109D2 2", Scalar("select chartnumber || ' ' || purgeuserid from aud_purge where chartnumber = 'C109D2' order by purgedate desc limit 1"));
            window.Dispose();
        }

        [Fact]
        public void SdsCorrectionAndDeletion_WriteTheVisitChangedAndTheOneDeletedSinceTheirSubmission()
        {
            ICoreController controller = SignedIn(out fWinRecs window);
            BehindTheLicence.GrantKeys(controller.CoreControlDetail.Profile, nameof(IProfileCDKey.DPG_Grouper), nameof(IProfileCDKey.CACS_Grouper));
            InstitutionFile(window, eMaintenanceWorkType.FileSDS_CIHI_Institution, "51002", InstitutionSDS, "SDS");
            var (shown, corrected, deleted) = CorrectAndDelete(window, controller, "SDS", eModuleID.CurrentSDS, "51002", FieldKeysSDS.ChartNumber, FieldKeysSDS.LastName,
                (chart, lastName) => RecordComputedValuesTests.CompleteSds.Concat(new[] { FieldKeysSDS.InstitutionNumber, "51002", FieldKeysSDS.RegisterNumber, "123456",
                    FieldKeysSDS.IntervAnaesthetist, "12345", FieldKeysSDS.LastName, lastName, FieldKeysSDS.FirstName, "Marie", FieldKeysSDS.BirthDate, "1950/05/05",
                    FieldKeysSDS.AdmissionDate, "2024/10/01", FieldKeysSDS.AdmissionTime, "0800", FieldKeysSDS.DischargeDate, "2024/10/01", FieldKeysSDS.DischargeTime, "1500",
                    FieldKeysSDS.InterventionCode, "1VA53LAPN", FieldKeysSDS.IntervAttributeStatus, "R", FieldKeysSDS.IntervAttributeLocation, "L" }).ToArray());

            Assert.True(corrected.Length == 2 && deleted.Length == 2, string.Join(" // ", shown));
            Assert.StartsWith("C109S1 ", corrected[1]);
            Assert.Contains("Tremblay-Gagnon", corrected[1]);
            Assert.StartsWith("C109S2 ", deleted[1]);
            Assert.Contains("D510022024", deleted[1]);
            window.Dispose();
        }

        [Fact]
        public void SdsInstitutionFile_WithTheNacrsDsIndicatorOfANonAcuteInstitution_IsRefused()
        {
            ICoreController controller = SignedIn(out fWinRecs window);
            // The shipped SDS institution is not acute (InstitutionType 0), so its NACRS DS indicator must stay N (edit 50 29 03).
            var (refused, created) = FacilityFile(window, eMaintenanceWorkType.FileSDS_CIHI_Institution, "51002", "txtBatchYear", "2024", "cboReportProvince", "ON",
                "txtSiteAddress1", "1 Main St", "txtSiteCity", "Ottawa", "cboSiteProvince", "ON", "txtSitePostal", "K1A0B1",
                "txtMailAddress1", "PO Box 5", "txtMailCity", "Ottawa", "cboMailProvince", "ON", "txtMailPostal", "K1A0B1",
                "txtContactNameP", "Pat Coder", "txtContactPhoneP", "6135550100", "txtContactEMailP", "pat@example.test", "txtBedSize", "75", "chkDSFlag", "Y");

            Assert.Contains("If NACRS DS indicator is Y, institution type must be acute", created);
            Assert.DoesNotContain(created, m => m.StartsWith("File created"));
            Assert.Null(Scalar("select keyvalue from inst_settings where recordid = " + InstitutionSDS + " and keycode = 'SDS_FI_2024'"));
            window.Dispose();
        }

        [Fact]
        public void SdsDeletionFileWithNothingToDelete_ClearReleasesItsLock()
        {
            // Tools > SDS > CIHI Deletion File: 51002, 2024 and period 07 (no deletions) picked, Create File (nothing to send:
            // the batch stays loaded and locked), then Clear, its question answered Yes.
            SignedIn(out fWinRecs window);
            InstitutionFile(window, eMaintenanceWorkType.FileSDS_CIHI_Institution, "51002", InstitutionSDS, "SDS");
            string locks = "select count(*) from lock_batch where institutionnumber = " + InstitutionSDS;
            var counts = new List<long>();
            List<string> shown = UseTool(window, eMaintenanceWorkType.FileSDS_CIHI_Delete, form =>
            {
                Type(form, "cboInstNum", "51002");
                Type(form, "txtBatchYear", "2024");
                Type(form, "cboBatchPeriod", "07");
                PressCreate(form);
                counts.Add(Convert.ToInt64(Scalar(locks)));
                Descendants(form).OfType<Button>().Single(b => b.Name == "btnClear").PerformClick();
                counts.Add(Convert.ToInt64(Scalar(locks)));
            }, text => eMessageResponse.Yes);

            Assert.Contains("There are no records that match the selected criteria", shown);
            Assert.Equal(new long[] { 1, 0 }, counts); // the batch's lock, then none after Clear
            window.Dispose();
        }

        [Fact]
        public void NacrsLevel0PeriodWithVisits_IsSubmittedOneAbstractPerVisit_ThenItsCorrectionAndDeletion()
        {
            // The facility file of the year; two visits that pass Verify (the facility's province, the patient's health card
            // province and gender from their lists), the first with its main problem J189 of type M.
            ICoreController controller = SignedIn(out fWinRecs window);
            NacrsFacilityFile(window);
            EnterVisit(window, controller, eModuleID.CurrentNACRS0, "C36N1", true, Nacrs(FieldKeysNACRS.ReportingFacility, "51003", FieldKeysNACRS.LastName, "Gagnon",
                FieldKeysNACRS.FirstName, "Lise", FieldKeysNACRS.RegistrationDate, "2024/10/03", FieldKeysNACRS.Gender, "F", FieldKeysNACRS.HCNProvince, "ON", FieldKeysNACRS.RegistrationTime, "0800",
                FieldKeysNACRS.ProblemCode, "J189", FieldKeysNACRS.ProblemType, "M"));
            EnterVisit(window, controller, eModuleID.CurrentNACRS0, "C36N2", true, Nacrs(FieldKeysNACRS.ReportingFacility, "51003", FieldKeysNACRS.LastName, "Cote",
                FieldKeysNACRS.FirstName, "Paul", FieldKeysNACRS.RegistrationDate, "2024/10/09", FieldKeysNACRS.Gender, "M", FieldKeysNACRS.HCNProvince, "ON", FieldKeysNACRS.RegistrationTime, "0930"));
            string records = "select recordid from vh_visit where institutionnumber = " + InstitutionNACRS;
            Assert.Equal(0L, Convert.ToInt64(Scalar("select count(*) from vh_status where recordid in (" + records + ") and isvalid not in (3981, 3982)")));

            List<string> shown = SubmitOctober2024(window, eMaintenanceWorkType.FileNACRS0_CIHI_Submit, "51003");

            string submitFolder = folder + "\\NACRS0\\Submit";
            string[] files = Directory.GetFiles(submitFolder);
            Assert.True(files.Length == 1, string.Join(" // ", shown));
            string file = files[0];
            string[] lines = File.ReadAllLines(file);
            Assert.Equal(3, lines.Length);
            Assert.StartsWith("051003M004407", lines[0]);
            Assert.Contains("Gagnon", lines[1]);
            Assert.Contains("2024/10/03", lines[1]);
            Assert.Equal("J189   M", lines[1].Substring(873, 8)); // the main problem (7) and its type (column 881)
            Assert.Equal("3610001 3521", Scalar("select string_agg(problemcode || ' ' || problemtype, ', ') from nacrs_diagnosis where recordid in (" + records + ")"));
            Assert.Contains("Cote", lines[2]);
            Assert.Equal(2L, Convert.ToInt64(Scalar("select count(*) from vh_status where recordid in (" + records + ") and isfilecreate = 4002 and islitesubmit = 4551")));
            Assert.Equal(0L, Convert.ToInt64(Scalar("select count(*) from lock_batch where institutionnumber = " + InstitutionNACRS)));
            Assert.Equal(1L, Audits(InstitutionNACRS, Path.GetFileName(file)));

            // Then the first visit found (Actions > Find), edited, its name retyped and saved, the second found and deleted:
            // NACRS Level 0's CIHI Correction/Deletion File writes the changed visit's line and the deleted one's control line, marks
            // the correction sent and purges the deleted visit; levels 1 to 3 have none of theirs in the period.
            IModule module = OpenFromModulesMenu(window, controller, eModuleID.CurrentNACRS0);
            foreach (string chart in new[] { "C36N1", "C36N2" })
            {
                Criteria(controller, eModuleID.CurrentNACRS0, FieldKeysNACRS.ChartNumber, chart);
                Answering(text => eMessageResponse.Yes, () =>
                {
                    window.mnuActionsFind.PerformClick();
                    if (chart == "C36N2") { window.mnuActionsDelete.PerformClick(); return; }
                    window.mnuActionsEdit.PerformClick();
                    module.GetFieldElement(FieldKeysNACRS.LastName)[eFieldValueKey.Input] = "Tremblay";
                    window.mnuActionsSave.PerformClick();
                }, PickTheChart);
            }
            module.Close();
            shown = SubmitOctober2024(window, eMaintenanceWorkType.FileNACRS0_CIHI_CorrectDelete, "51003");
            lines = File.ReadAllLines(Assert.Single(Directory.GetFiles(folder + "\\NACRS0\\Correct")));
            Assert.True(lines.Length == 3, string.Join(" // ", shown.Concat(lines)));
            Assert.StartsWith("051003M004407", lines[0]);
            Assert.Contains("Tremblay", lines[1]);
            Assert.StartsWith("C36N2", lines[2]);
            Assert.Contains("2024/10/0909:302", lines[2]); // the visit, then record type 2 (deletion)
            Assert.DoesNotContain("Cote", lines[2]); // the control elements only
            Assert.Equal("4013", Scalar("select string_agg(iscorrect::text, ',') from vh_status where recordid in (" + records + ")"));
            Assert.Equal(0L, Convert.ToInt64(Scalar("select count(*) from vh_record where chartnumber = 'C36N2'")));
            foreach (var level in new[] { eMaintenanceWorkType.FileNACRS1_CIHI_CorrectDelete, eMaintenanceWorkType.FileNACRS2_CIHI_CorrectDelete, eMaintenanceWorkType.FileNACRS3_CIHI_CorrectDelete })
            {
                Assert.Contains("There are no records that match the selected criteria", SubmitOctober2024(window, level, "51003"));
            }

            // Level 3's window opens with System, its edit library by default, selected; its period holds no Level 3 visit, so
            // the period closure file (its control line only) is made.
            var lists = new List<string>();
            shown = SubmitOctober2024ByKeys(window, eMaintenanceWorkType.FileNACRS3_CIHI_Submit, lists);
            Assert.Equal("B C *S", lists[2]);
            string[] level3 = Directory.GetFiles(folder + "\\NACRS\\Submit", "NAC*");
            Assert.True(level3.Length == 1, string.Join(" // ", shown));
            Assert.StartsWith("051003M0044", File.ReadAllLines(level3[0]).Single());
            window.Dispose();
        }

        [Fact]
        public void NacrsLevel1Window_ListsTheNacrsInstitution_AndSubmitsAVisitEnteredInL1()
        {
            // The facility file of the year; a visit entered in Modules > Abstracting > L 1 with its main problem J189 of type M.
            ICoreController controller = SignedIn(out fWinRecs window);
            NacrsFacilityFile(window);
            EnterVisit(window, controller, eModuleID.CurrentNACRS3, "C108N1", true, Nacrs(FieldKeysNACRS.ReportingFacility, "51003", FieldKeysNACRS.LastName, "Lavoie",
                FieldKeysNACRS.FirstName, "Anne", FieldKeysNACRS.RegistrationDate, "2024/10/03", FieldKeysNACRS.Gender, "F", FieldKeysNACRS.HCNProvince, "ON", FieldKeysNACRS.RegistrationTime, "0800",
                FieldKeysNACRS.ProblemCode, "J189", FieldKeysNACRS.ProblemType, "M"));

            // Tools > NACRS Level 1 > CIHI Submission File lists the NACRS institution and the Level 1-3 care types (all ambulatory
            // care B selected), and its file carries the visit.
            var lists = new List<string>();
            List<string> shown = SubmitOctober2024ByKeys(window, eMaintenanceWorkType.FileNACRS1_CIHI_Submit, lists);
            Assert.Equal(new[] { "51003", "*B B-C B-D B-E" }, lists.Take(2));
            string[] files = Directory.GetFiles(folder + "\\NACRS1\\Submit");
            Assert.True(files.Length == 1, string.Join(" // ", shown));
            string[] lines = File.ReadAllLines(files[0]);
            Assert.Equal(2, lines.Length);
            Assert.StartsWith("051003M0044", lines[0]);
            Assert.Contains("Lavoie", lines[1]);
            Assert.Equal("J189   M", lines[1].Substring(873, 8));
            window.Dispose();
        }

        [Fact]
        public void NacrsLevel2PeriodWithVisitsEnteredInMR_IsSubmitted_ThenItsCorrectionAndDeletion()
        {
            // The facility file of the year; two visits entered in Modules > Abstracting > MR with the shipped emergency MIS code 71310
            // (saved as NACRS visits, the module type its readers take) that pass Verify, the first with its main problem J189 of type M.
            ICoreController controller = SignedIn(out fWinRecs window);
            NacrsFacilityFile(window);
            EnterVisit(window, controller, eModuleID.CurrentNACRS2, "C117N1", true, Nacrs(FieldKeysNACRS.ReportingFacility, "51003", FieldKeysNACRS.LastName, "Gagnon",
                FieldKeysNACRS.FirstName, "Lise", FieldKeysNACRS.RegistrationDate, "2024/10/03", FieldKeysNACRS.Gender, "F", FieldKeysNACRS.HCNProvince, "ON", FieldKeysNACRS.RegistrationTime, "0800",
                FieldKeysNACRS.ProblemCode, "J189", FieldKeysNACRS.ProblemType, "M"));
            EnterVisit(window, controller, eModuleID.CurrentNACRS2, "C117N2", true, Nacrs(FieldKeysNACRS.ReportingFacility, "51003", FieldKeysNACRS.LastName, "Cote",
                FieldKeysNACRS.FirstName, "Paul", FieldKeysNACRS.RegistrationDate, "2024/10/09", FieldKeysNACRS.Gender, "M", FieldKeysNACRS.HCNProvince, "ON", FieldKeysNACRS.RegistrationTime, "0930"));
            string records = "select recordid from vh_visit where institutionnumber = " + InstitutionNACRS;
            Assert.Equal(((int)eModuleType.NACRS).ToString(), Scalar("select string_agg(distinct apptype::text, ',') from vh_record where recordid in (" + records + ")"));

            // Tools > Tool File Management > NACRS Level 2 > CIHI Submission File, 51003, 2024 and the period picked, its toolbar buttons
            // clicked in turn; the Full Batch Count and Already Sent read after each.
            var counts = new List<string>();
            List<string> Level2(string period, params string[] buttons) => UseTool(window, eMaintenanceWorkType.FileNACRS2_CIHI_Submit, form =>
            {
                Type(form, "cboInstNum", "51003");
                Type(form, "txtBatchYear", "2024");
                Type(form, "cboBatchPeriod", period);
                foreach (string button in buttons) { PressCreate(form, button); counts.Add(Descendants(form).First(c => c.Name == "lblCountFull").Text + "/" + Descendants(form).First(c => c.Name == "lblCountSent").Text); }
            }, text => text.Contains("review") ? eMessageResponse.NO : eMessageResponse.Yes);

            // Batch Verify counts both visits; Create File writes them with their MIS code and marks them submitted (4003).
            List<string> shown = Level2("07", "tsbBatchVerify", "tsbFileCreate");
            string sent = Assert.Single(Directory.GetFiles(folder + "\\NACRS2\\Submit"));
            string[] lines = File.ReadAllLines(sent);
            Assert.True(lines.Length == 3, string.Join(" // ", shown.Concat(lines)));
            Assert.Equal("2/0", counts[0]);
            Assert.Contains("Gagnon", lines[1]);
            Assert.Equal("J189   M", lines[1].Substring(873, 8));
            Assert.Equal("71310    ", lines[1].Substring(1122, 9)); // the MIS code, in the clinical elements (columns 1123-1131)
            Assert.Contains("Cote", lines[2]);
            Assert.Equal(2L, Convert.ToInt64(Scalar("select count(*) from vh_status where recordid in (" + records + ") and isfilecreate = 4003")));

            // A new Batch Verify counts them Already Sent; the toolbar's Re-set File Status finds nothing sent in November (the
            // harmless mistake), then resets October's visits (4001, audited), and a new Create File writes them again.
            shown = Level2("07", "tsbBatchVerify").Concat(Level2("08", "tsbReset")).ToList();
            Assert.Equal("2/2", counts[2]);
            Assert.Contains("There are no records to re-set in this batch period", shown);
            Level2("07", "tsbReset");
            Assert.Equal(2L, Convert.ToInt64(Scalar("select count(*) from vh_status where recordid in (" + records + ") and isfilecreate = 4001")));
            Assert.Equal(1L, Convert.ToInt64(Scalar("select count(*) from aud_filecreate where instsystem = " + InstitutionNACRS + " and filetype = 137 and isreset = 1 and batchperiod = '07'")));
            shown = Level2("07", "tsbFileCreate");
            lines = File.ReadAllLines(Assert.Single(Directory.GetFiles(folder + "\\NACRS2\\Submit").Except(new[] { sent })));
            Assert.True(lines.Length == 3 && lines[1].Contains("Gagnon") && lines[2].Contains("Cote"), string.Join(" // ", shown.Concat(lines)));

            // The first visit found in MR, its name retyped and saved, the second found and deleted: Level 2's Correction/Deletion
            // File writes the changed visit's line and the deleted one's control line.
            IModule module = OpenFromModulesMenu(window, controller, eModuleID.CurrentNACRS2);
            foreach (string chart in new[] { "C117N1", "C117N2" })
            {
                Criteria(controller, eModuleID.CurrentNACRS2, FieldKeysNACRS.ChartNumber, chart);
                Answering(text => eMessageResponse.Yes, () =>
                {
                    window.mnuActionsFind.PerformClick();
                    if (chart == "C117N2") { window.mnuActionsDelete.PerformClick(); return; }
                    window.mnuActionsEdit.PerformClick();
                    module.GetFieldElement(FieldKeysNACRS.LastName)[eFieldValueKey.Input] = "Tremblay";
                    window.mnuActionsSave.PerformClick();
                }, PickTheChart);
            }
            module.Close();
            shown = SubmitOctober2024(window, eMaintenanceWorkType.FileNACRS2_CIHI_CorrectDelete, "51003");
            lines = File.ReadAllLines(Assert.Single(Directory.GetFiles(folder + "\\NACRS2\\Correct")));
            Assert.True(lines.Length == 3, string.Join(" // ", shown.Concat(lines)));
            Assert.Contains("Tremblay", lines[1]);
            Assert.StartsWith("C117N2", lines[2]);
            Assert.Contains("2024/10/0909:302", lines[2]); // the visit, then record type 2 (deletion)
            Assert.Equal("4016", Scalar("select string_agg(iscorrect::text, ',') from vh_status where recordid in (" + records + ")"));
            window.Dispose();
        }

        [Fact]
        public void NacrsLevel2ClearAfterABatchVerify_EmptiesTheSettings_AndTheWindowCloses()
        {
            // Tools > NACRS Level 2 > CIHI Submission File: 51003, 2024 and period 07 (no visits) picked, Batch Verify, then a click on Clear,
            // its question answered Yes: the file settings and counts are emptied; then the window closes. What throws is kept
            // (and the window then dropped).
            SignedIn(out fWinRecs window);
            var seen = new List<string>();
            List<string> shown = null;
            Exception closing = Record.Exception(() => shown = UseTool(window, eMaintenanceWorkType.FileNACRS2_CIHI_Submit, form =>
            {
                Type(form, "cboInstNum", "51003");
                Type(form, "txtBatchYear", "2024");
                Type(form, "cboBatchPeriod", "07");
                PressCreate(form, "tsbBatchVerify");
                try
                {
                    Control clear = Descendants(form).Single(c => c.Name == "btnClear");
                    MainMenusTests.Click(clear, clear.ClientRectangle);
                    cBatchFileSettings settings = ((FC_NACRS2_CIHI_Submit)Descendants(form).Single(c => c is FC_NACRS2_CIHI_Submit)).BatchFileSettings;
                    seen.Add(settings.SettingStatus + " " + settings.InstitutionSystem + " '" + settings.BatchYear + "' " + Descendants(form).First(c => c.Name == "lblCountFull").Text);
                    form.Close();
                    seen.Add("visible " + form.Visible);
                }
                catch (Exception e) { seen.Add((e.InnerException ?? e).Message); form.Dispose(); }
            }, text => eMessageResponse.Yes));

            Assert.Equal(new[] { "NotLoaded 0 '' TBD", "visible False" }, seen);
            Assert.Null(closing);
            Assert.Contains(shown, s => s.StartsWith("This is will re-set and cancel the currently selected file settings"));
            window.Dispose();
        }

        [Fact]
        public void SdsSubmissionWorkArea_KeepsTheWholeBatchYearTyped()
        {
            // File Management's SDS submission: a click into the batch year box, then 2024 typed, each key sent to the
            // control that has the focus as the message loop sends it (the short year clears the date boxes on the way).
            SignedIn(out fWinRecs window);
            string year = null;
            UseTool(window, eMaintenanceWorkType.FileSDS_CIHI_Error, form =>
            {
                Control nodes = Descendants(form).OfType<MaintenanceTreeView>().Single();
                Items(Descendants(nodes).OfType<SmartControl>().First().Items).Single(n => Equals(n.Tag, eMaintenanceWorkAreaType.FileSDS_CIHI_Submit)).PerformClick();
                var box = ((Xceed.Editors.WinTextBox)Descendants(form).Single(c => c.Name == "wtxtBatchYear")).TextBoxArea;
                LookUpCodesAndInstitutionTests.Send(box, 0x201, 1, 2 << 16 | 2); // WM_LBUTTONDOWN, WM_LBUTTONUP
                LookUpCodesAndInstitutionTests.Send(box, 0x202, 0, 2 << 16 | 2);
                foreach (char c in "2024")
                {
                    Control focused = Descendants(form).Single(f => f.Focused);
                    LookUpCodesAndInstitutionTests.Send(focused, 0x100, c);
                    LookUpCodesAndInstitutionTests.Send(focused, 0x102, c);
                }
                year = box.Text;
            }, text => eMessageResponse.Yes);
            Assert.Equal("2024", year);
            window.Dispose();
        }

        [Fact]
        public void CjrrPeriodWithAHipAndAKnee_IsSubmittedOneFilePerJoint()
        {
            // A hip and a knee replacement of the period entered in their modules (the institution by its code, the surgery date),
            // then Tools > CJRR > CIHI Insert/Update Data Submission File: Create File with nothing picked (refused), then the
            // institution, year and period picked and Create File again.
            ICoreController controller = SignedIn(out fWinRecs window);
            EnterVisit(window, controller, eModuleID.CurrentCJRRH, "C56H1", true, FieldKeysCJRRH.HospitalInstitutionNumber, "51004", FieldKeysCJRRH.SurgeryDate, "2024/10/03",
                "FK40114", "ON", "FK40118", "F", "FK40123", "L");
            EnterVisit(window, controller, eModuleID.CurrentCJRRK, "C56K1", true, FieldKeysCJRRK.HospitalInstitutionNumber, "51004", FieldKeysCJRRK.SurgeryDate, "2024/10/08");
            Directory.CreateDirectory(folder + "\\CJRR\\Submit");
            string records = "select recordid from vh_visit where institutionnumber = " + InstitutionCJRR;
            Assert.Equal(2L, Convert.ToInt64(Scalar("select count(*) from (" + records + ") r")));

            List<string> shown = UseTool(window, eMaintenanceWorkType.FileCJRR_CIHI_InsertUpdate, form =>
            {
                PressCreate(form);
                Type(form, "cboInstNum", "51004");
                Type(form, "txtBatchYear", "2024");
                Type(form, "cboBatchPeriod", "07");
                PressCreate(form);
            }, text => text.Contains("review") ? eMessageResponse.NO : eMessageResponse.Yes);

            Assert.Contains(shown, s => s.Contains("Cannot create"));
            string[] files = Directory.GetFiles(folder + "\\CJRR\\Submit");
            Assert.True(files.Length == 2, string.Join(" // ", shown));
            foreach (string file in files)
            {
                string[] lines = File.ReadAllLines(file);
                Assert.Equal(2, lines.Length);
                Assert.Contains(lines[1].Contains("C56H1") ? "2024/10/03" : "2024/10/08", lines[1]);
                Assert.Equal(1L, Audits(InstitutionCJRR, Path.GetFileName(file)));
            }
            Assert.Single(files, f => File.ReadAllText(f).Contains("C56H1"));
            // The hip's typed look-ups are on its line as their codes, at their sizes (province 3, gender 2, then the surgery date, side).
            Assert.Contains("ON " + new string(' ', 10) + "F 2024/10/03L", File.ReadAllLines(files.Single(f => File.ReadAllText(f).Contains("C56H1")))[1]);
            Assert.Single(files, f => File.ReadAllText(f).Contains("C56K1"));
            Assert.Equal(2L, Convert.ToInt64(Scalar("select count(*) from vh_status where recordid in (" + records + ") and isfilecreate in (5152, 6152)")));
            Assert.Equal(0L, Convert.ToInt64(Scalar("select count(*) from lock_batch where institutionnumber = " + InstitutionCJRR)));
            window.Dispose();
        }

        [Fact]
        public void NacrsVisitWithAHipReplacement_OffersItsCjrrHipRecord()
        {
            // A NACRS visit of 2021 (CJRR records linked in the client, before CIHI took them with NACRS) with a right hip
            // replacement as its intervention (the shipped CCI code, the location by its code): its save offers the CJRR records,
            // and the link window lists the hip record to create from the visit's intervention (the CJRR link's statements read
            // the NACRS interventions and the CJRR records where the fields keep them).
            ICoreController controller = SignedIn(out fWinRecs window);
            var offered = new List<cCJRR_Record>();
            List<string> shown = EnterVisit(window, controller, eModuleID.CurrentNACRS3, "C67N1", false, text => eMessageResponse.Yes, () =>
            {
                fLinkCJRR link = Application.OpenForms.OfType<fLinkCJRR>().FirstOrDefault(f => f.Visible);
                if (link == null) { return; }
                offered.AddRange(((cLaunchCJRR)typeof(fLinkCJRR).GetProperty("LaunchCJRR", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(link)).CJRR_Records.Cast<cCJRR_Record>());
                link.Close();
            }, Nacrs(FieldKeysNACRS.ReportingFacility, "51003", FieldKeysNACRS.RegistrationDate, "2021/10/04", FieldKeysNACRS.RegistrationTime, "0800",
                FieldKeysNACRS.InterventionCode, "1VA53LAPN", FieldKeysNACRS.InterventionStartDate, "2021/10/04", FieldKeysNACRS.InterventionAttributeLocation, "R",
                FieldKeysNACRS.InterventionStartTime, "0900", FieldKeysNACRS.HCNProvince, "ON", FieldKeysNACRS.Gender, "F"));
            Assert.Contains(shown, s => s.Contains("CJRR Records"));
            cCJRR_Record hip = Assert.Single(offered);
            Assert.Equal((eCJRR_Action.create, eModuleID.CurrentCJRRH, "1VA53LAPN", "1", "1", "2021/10/04", (long)InstitutionNACRS),
                (hip.Action, hip.CJRR_ModuleID, hip.InterventionCIHI, hip.ReplacementType, hip.SideLocation, hip.InterventionDate, hip.AbstractInstitutionNumber));
            // The link window closed (Cancel): no hip record for the chart.
            Assert.Equal(0L, Convert.ToInt64(Scalar("select count(*) from vh_record r join cpi_record c on c.recordid = r.patientid where c.chartnumber = 'C67N1' and r.appid = 40000")));
            // The hip record entered in its module for the chart, then its Actions > Link CJRR Record to Abstract: the chart's
            // abstracts are listed and the NACRS visit picked (OK); the link window offers the visit's hip record and is
            // confirmed (OK): the hip record's creation opens the CJRR module's window, where the licence check stops the client.
            string nacrs = Convert.ToString(Scalar("select max(r.recordid) from vh_record r join cpi_record c on c.recordid = r.patientid where c.chartnumber = 'C67N1' and r.appid = 30000"));
            IModule cjrr = OpenFromModulesMenu(window, controller, eModuleID.CurrentCJRRH);
            var listed = new List<string>();
            offered.Clear();
            Answering(text => text.StartsWith("Do you want to Create") ? eMessageResponse.NO : eMessageResponse.Yes, () =>
            {
                window.mnuActionsNew.PerformClick();
                cjrr.GetFieldElement(FieldKeysCJRRH.HospitalInstitutionNumber)[eFieldValueKey.Input] = "51004";
                cjrr.GetFieldElement(FieldKeysCJRRH.SurgeryDate)[eFieldValueKey.Input] = "2021/10/04";
                window.mnuActionsSave.PerformClick();
                SmartItem actions = cModuleSpecifiMenuFactory.Create(controller, cjrr).GetMenuBar().Items.Cast<SmartItem>().Single(i => i.Name == "mnuActions");
                Assert.IsType<System.ComponentModel.LicenseException>(Assert.Throws<SystemException>(() =>
                    actions.Items.Cast<SmartItem>().Single(i => i.Name == "mnuLinkAbstract").PerformClick()).InnerException);
            }, () =>
            {
                PickTheChart();
                fCJRRAbstractList list = Application.OpenForms.OfType<fCJRRAbstractList>().FirstOrDefault(f => f.Visible);
                if (list != null)
                {
                    DataGridView grid = Descendants(list).OfType<DataGridView>().Single();
                    listed.AddRange(grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[0].Value)));
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[0].Value) == nacrs).Cells[0];
                    ((Button)list.Controls.Find("btnOK", true).Single()).PerformClick();
                }
                fLinkCJRR link = Application.OpenForms.OfType<fLinkCJRR>().FirstOrDefault(f => f.Visible);
                if (link == null) { return; }
                offered.AddRange(((cLaunchCJRR)typeof(fLinkCJRR).GetProperty("LaunchCJRR", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(link)).CJRR_Records.Cast<cCJRR_Record>());
                ((Button)link.Controls.Find("btnOK", true).Single()).PerformClick();
            });
            Assert.Equal(new[] { nacrs }, listed);
            // The record linked has none of the visit's interventions (it is offered for deletion); the visit's hip is to create.
            Assert.Equal(new[] { (eCJRR_Action.delete, 0L), (eCJRR_Action.create, long.Parse(nacrs)) }, offered.Select(r => (r.Action, r.AbstractRecordID)));
            cjrr.Close();
            window.Dispose();
        }

        [Fact]
        public void MhrsQuarterWithAnAdmission_IsSubmittedOneLinePerAssessment()
        {
            // The contact file of the year the submission checks, an admission assessment of October 2024 entered in its module
            // (the institution by its code, the assessment reference date), then Tools > MHRS > CIHI Insert/Update Data Submission
            // File: Create File with nothing picked (refused), then the institution, year and quarter picked and Create File again.
            ICoreController controller = SignedIn(out fWinRecs window);
            var (refused, created) = FacilityFile(window, eMaintenanceWorkType.FileMHRS_CIHI_Contact, "51007", "txtBatchYear",
                cCommonMethods.GetClinicFileFiscalYear(controller, InstitutionMHRS, 2024, cCommonMethods.ClinicSubmissionDateMHRS, DateTime.Now).ToString(),
                "txtFacilityName", "Hospital one", "txtFacilityAddress1", "1 Main St", "txtCity", "Ottawa", "cboProvince", "ON", "txtPostal", "K1A0B1",
                "txtBedsMOH", "40", "cboOwnership", "1", "txtFacilityAdmin", "Dana Chief", "txtAdminPhoneP", "6135550100", "txtAdminEMail", "dana@example.test",
                "txtSiteContact", "Sam Site", "txtSitePhone", "6135550102", "txtSiteEmail", "sam@example.test", "txtDBContact", "Pat Coder",
                "txtDBPhone", "6135550103", "txtDBEmail", "pat@example.test", "cboLanguage", "eng", "cboFacilityType", "1");
            Assert.True(created.Any(m => m.StartsWith("File created")), string.Join(" // ", refused) + " //// " + string.Join(" // ", created));
            EnterVisit(window, controller, eModuleID.CurrentMHRSA, "C56M1", true, FieldKeysMHRS.InstitutionNumber, "51007", FieldKeysMHRS.A1, "2024/10/03",
                FieldKeysMHRS.LastName, "Lavoie", FieldKeysMHRS.X50i, "1", FieldKeysMHRS.A3b, "1", FieldKeysMHRS.IAR_ConsentFlag, "1");
            string records = "select recordid from vh_visit where institutionnumber = " + InstitutionMHRS;
            Assert.Equal("312701", Scalar("select string_agg(isvalid::text, ',') from vh_status where recordid in (" + records + ")"));

            List<string> shown = UseTool(window, eMaintenanceWorkType.FileMHRS_CIHI_InsertUpdate, form =>
            {
                PressCreate(form);
                Type(form, "cboInstNum", "51007");
                Type(form, "txtBatchYear", "2024");
                Type(form, "cboBatchPeriod", "Q-03");
                PressCreate(form);
            }, text => text.Contains("review") ? eMessageResponse.NO : eMessageResponse.Yes);

            Assert.Contains(shown, s => s.Contains("Cannot create CIHI MHRS submission file"));
            string file = Assert.Single(Directory.GetFiles(folder + "\\MHRS\\Submit", "MHR202403*")); // beside the contact file
            string[] lines = File.ReadAllLines(file);
            Assert.Equal(2, lines.Length);
            Assert.StartsWith("1 5100720243000001", lines[0]);
            Assert.Contains("Lavoie", lines[1]);
            Assert.Contains("2024/10/03", lines[1]);
            Assert.Equal("312732 312721 2024 3", Scalar("select s.isfilecreate || ' ' || s.iscomplete || ' ' || a.batchyear || ' ' || a.batchperiod from vh_status s " +
                "join mhrs_abstract a on a.recordid = s.recordid where s.recordid in (" + records + ")"));
            Assert.Equal(1L, Audits(InstitutionMHRS, Path.GetFileName(file)));
            Assert.Equal(0L, Convert.ToInt64(Scalar("select count(*) from lock_batch where institutionnumber = " + InstitutionMHRS)));
            window.Dispose();
        }

        [Fact]
        public void MhrsIarQuarter_IsSubmittedOneEntryPerConsentingAssessment_ThenHasNothingToSend()
        {
            // Behind the profile's SubmitIAR permission, the institution's IAR organization as its profile holds it; three MHRS
            // assessments of October 2024, two with IAR consent, the first with its health card province, sex and birth date; Tools > MHRS IAR: Create
            // File with nothing picked (refused), the institution, 2024 and Q-03 picked and Create File, then the settings cleared,
            // Q-03 picked again and Create File.
            ICoreController controller = SignedIn(out fWinRecs window);
            BehindTheLicence.GrantKeys(controller.CoreControlDetail.Profile, nameof(IProfileCDKey.SubmitIAR));
            window.mnuTools.Items.Clear();
            Execute("insert into inst_elements (recordid, keycode, keyvalue) values (" + InstitutionMHRS + ", 'OrganizationID', 'ORG51007'), (" + InstitutionMHRS + ", 'OrganizationName', 'Hospital one');");
            EnterVisit(window, controller, eModuleID.CurrentMHRSA, "C75I1", true, FieldKeysMHRS.InstitutionNumber, "51007", FieldKeysMHRS.A1, "2024/10/03",
                FieldKeysMHRS.LastName, "Lavoie", FieldKeysMHRS.X50i, "1", FieldKeysMHRS.A3b, "1", FieldKeysMHRS.IAR_ConsentFlag, "1", FieldKeysMHRS.BB1a, "F", FieldKeysMHRS.BB2, "1980/05/17", FieldKeysMHRS.HCNProvince, "ON");
            EnterVisit(window, controller, eModuleID.CurrentMHRSA, "C75I2", true, FieldKeysMHRS.InstitutionNumber, "51007", FieldKeysMHRS.A1, "2024/11/05",
                FieldKeysMHRS.LastName, "Tremblay", FieldKeysMHRS.X50i, "1", FieldKeysMHRS.A3b, "1", FieldKeysMHRS.IAR_ConsentFlag, "1");
            EnterVisit(window, controller, eModuleID.CurrentMHRSA, "C75I3", true, FieldKeysMHRS.InstitutionNumber, "51007", FieldKeysMHRS.A1, "2024/12/09",
                FieldKeysMHRS.LastName, "Gagnon", FieldKeysMHRS.X50i, "1", FieldKeysMHRS.A3b, "1", FieldKeysMHRS.IAR_ConsentFlag, "0");
            string records = "select recordid from vh_visit where institutionnumber = " + InstitutionMHRS;

            List<string> shown = UseTool(window, eMaintenanceWorkType.FileMHRS_IAR_InsertUpdate, form =>
            {
                PressCreate(form);
                Type(form, "cboInstNum", "51007");
                Type(form, "txtBatchYear", "2024");
                Type(form, "cboBatchPeriod", "Q-03");
                PressCreate(form);
                Descendants(form).OfType<Button>().Single(b => b.Name == "btnClear").PerformClick();
                Type(form, "cboBatchPeriod", "Q-03");
                PressCreate(form);
            }, text => text.Contains("review") ? eMessageResponse.NO : eMessageResponse.Yes);

            Assert.Contains("Cannot create CIHI IAR MHRS submission file without Institution Number, Batch Year, or Batch Period", shown);
            Assert.Contains("There are no records that match the selected criteria", shown);
            string file = Assert.Single(Directory.GetFiles(folder + "\\IAR\\Submit", "IAR202403*"));
            var xml = System.Xml.Linq.XDocument.Load(file);
            System.Xml.Linq.XNamespace ns = "http://www.ehealthontario.ca/CCIM";
            System.Xml.Linq.XElement header = xml.Root.Element(ns + "SubmissionHeader");
            Assert.Equal(new[] { "ORG51007", "2024", "3", "2" }, new[] { "OrganizationId", "FiscalYearOfSubmission", "FiscalQuarterForThisSubmission", "NumberOfRecordsInTransmissionFile" }.Select(n => header.Element(ns + n).Value));
            Assert.Equal(new[] { "C75I1 2024-10-03 Lavoie", "C75I2 2024-11-05 Tremblay" }, xml.Root.Elements(ns + "RecordEntry").Select(e =>
                e.Descendants(ns + "ChartNumber").Single().Value + " " + e.Descendants(ns + "AssessmentReferenceDate").Single().Value + " " + e.Descendants(ns + "Last").Single().Value));
            Assert.Equal(new[] { "N ON F 1980-05-17", "N   " }, xml.Root.Elements(ns + "RecordEntry").Select(e => string.Join(" ", new[] { "SubmissionType",
                "ProvinceTerritoryIssuingHealthCardNumber", "Sex", "BirthDate" }.Select(n => e.Descendants(ns + n).Single().Value))));
            Assert.Equal("312912,312912,0", Scalar("select string_agg(coalesce(i.iar_ccim_issubmitted::text, ''), ',' order by a.a1) from mhrs_abstract a " +
                "left join mhrs_iar_ccim i on i.recordid = a.recordid where a.recordid in (" + records + ")"));
            Assert.Equal(1L, Audits(InstitutionMHRS, Path.GetFileName(file)));
            Assert.Equal(0L, Convert.ToInt64(Scalar("select count(*) from lock_batch where institutionnumber = " + InstitutionMHRS)));
            window.Dispose();
        }

        [Fact]
        public void ValrefenContactFile_IsCreatedFromTheScreensFields()
        {
            // Tools > VALREFEN > CIHI Contact Information File for the shipped VALREFEN institution: Create File with only the
            // institution picked (refused: the list shows what is required), then the screen's fields typed and Create File again.
            SignedIn(out fWinRecs window);
            var (refused, created) = ValrefenContactFile(window, "2024");
            Assert.Contains("Facility Type is required", refused);
            Assert.True(created.Any(m => m.StartsWith("File created")), string.Join(" // ", created));
            string line = File.ReadAllLines(Assert.Single(Directory.GetFiles(folder + "\\VALREFEN\\Submit"))).Single();
            Assert.StartsWith("I51005175 70", line);
            Assert.Contains("pat@example.test", line);
            Assert.Equal("1", Scalar("select keyvalue from inst_settings where recordid = " + InstitutionVALREFEN + " and keycode = 'VALREFEN_CI2024'"));
            window.Dispose();
        }

        [Fact]
        public void ValrefenQuarterWithAnAdmission_IsSubmitted_AnEmptyQuarterIsNot()
        {
            // The contact (facility) file of the clinic year the submission asks for; an admission of October 2024 entered in its
            // module; Tools > VALREFEN > CIHI Submission File: Create File with nothing picked (refused), the institution, 2024 and
            // Q-02 picked (no records: refused), the settings cleared, Q-03 picked and Create File again.
            ICoreController controller = SignedIn(out fWinRecs window);
            ValrefenContactFile(window, cCommonMethods.GetClinicFileFiscalYear(controller, InstitutionVALREFEN, 2024, cCommonMethods.ClinicSubmissionDateVALREFEN, DateTime.Now).ToString());
            EnterVisit(window, controller, eModuleID.CurrentVALREFEN_Admit, "C56V1", true, new[] { FieldKeysVALREFEN.InstitutionNumber, "51005", FieldKeysVALREFEN.LastName, "Gauthier",
                FieldKeysVALREFEN.HealthCareNumber, "1234567897", FieldKeysVALREFEN.AdmitDate, "2024/10/03", FieldKeysVALREFEN.AdmitClass, "1" }.Concat(Enumerable.Range(100311, 7).SelectMany(k => new[] { "FK" + k, k == 100311 ? "1" : "0" })).ToArray());
            string records = "select recordid from vh_visit where institutionnumber = " + InstitutionVALREFEN;

            List<string> shown = UseTool(window, eMaintenanceWorkType.FileVALREFEN_CIHI_InsertUpdate, form =>
            {
                PressCreate(form);
                Type(form, "cboInstNum", "51005");
                Type(form, "txtBatchYear", "2024");
                Type(form, "cboBatchPeriod", "Q-02");
                PressCreate(form);
                Descendants(form).OfType<Button>().Single(b => b.Name == "btnClear").PerformClick();
                Type(form, "cboBatchPeriod", "Q-03");
                PressCreate(form);
            }, text => eMessageResponse.Yes);

            Assert.Contains("Cannot create CIHI VALREFEN submission file without Institution Number, Batch Year, or Batch Period", shown);
            Assert.Contains("There are no records that match the selected criteria", shown);
            string file = Assert.Single(Directory.GetFiles(folder + "\\VALREFEN\\Submit").Where(f => !Path.GetFileName(f).Contains("FI")));
            string[] lines = File.ReadAllLines(file);
            Assert.Equal(2, lines.Length);
            Assert.StartsWith("051005", lines[0]);
            Assert.StartsWith("C56V1 ", lines[1]); // the chart number typed (VH_Record.ChartNumber), not the chart's key
            Assert.Contains("Gauthier", lines[1]);
            Assert.Contains("2024/10/03", lines[1]);
            Assert.Equal("9972 9961 2024 3", Scalar("select s.isfilecreate || ' ' || s.iscomplete || ' ' || a.batchyear || ' ' || a.batchperiod from vh_status s " +
                "join valrefen_clientinfo a on a.recordid = s.recordid where s.recordid in (" + records + ")"));
            Assert.Equal(1L, Convert.ToInt64(Scalar("select count(*) from vh_filecreatehistory where type = 192 and recordid in (" + records + ")")));
            Assert.Equal(1L, Audits(InstitutionVALREFEN, Path.GetFileName(file)));
            Assert.Equal(0L, Convert.ToInt64(Scalar("select count(*) from lock_batch where institutionnumber = " + InstitutionVALREFEN)));
            window.Dispose();
        }

        [Fact]
        public void CcrsQuarterWithAdmissions_IsSubmittedOneLinePerAssessment()
        {
            // The contact file of fiscal 2024; two admissions of October-December 2024 and one of July entered in MDS (CCRS) 0A
            // (the institution by its code), the July one's discharge in November in 08 (New asks for the admission, found by its
            // register number); then Tools > MDS (CCRS) > CIHI Insert/Update Data Submission File: Create File with nothing picked
            // (refused), then the institution, 2024 and the third quarter picked and Create File again. The discharge of an
            // admission not yet sent is held back.
            ICoreController controller = SignedIn(out fWinRecs window);
            var (refused, created) = FacilityFile(window, eMaintenanceWorkType.FileCCRS_CIHI_Contact, "51006", "txtBatchYear", "2024", "txtAdmin", "Dana Chief");
            Assert.True(created.Any(m => m.StartsWith("File created")), string.Join(" // ", refused.Concat(created)));
            foreach (var (chart, lastName, date, register) in new[] { ("C56C1", "Lavoie", "2024/10/03", "56001"), ("C56C2", "Gagnon", "2024/11/12", "56002"), ("C56C3", "Roy", "2024/07/03", "56003") })
            {
                EnterVisit(window, controller, eModuleID.CurrentCCRS_0A, chart, false, FieldKeysCCRS.InstitutionNumber, "51006", FieldKeysCCRS.AdmitDate, date,
                    FieldKeysCCRS.RegisterNumber, register, FieldKeysCCRS.LastName, lastName);
            }
            IModule discharge = OpenFromModulesMenu(window, controller, eModuleID.CurrentCCRS_08);
            Criteria(controller, eModuleID.CurrentCCRS_08, FieldKeysCCRS.RegisterNumber, "56003");
            Answering(text => eMessageResponse.Yes, () =>
            {
                window.mnuActionsNew.PerformClick();
                discharge.GetFieldElement(FieldKeysCCRS.DischargeDate)[eFieldValueKey.Input] = "2024/11/20";
                window.mnuActionsSave.PerformClick();
            }, PickTheChart);
            discharge.Close();
            string records = "select recordid from vh_visit where institutionnumber = " + InstitutionCCRS;
            Directory.CreateDirectory(folder + "\\MDS\\Submit");

            List<string> shown = UseTool(window, eMaintenanceWorkType.FileCCRS_CIHI_InsertUpdate, form =>
            {
                PressCreate(form);
                Type(form, "cboInstNum", "51006");
                Type(form, "txtBatchYear", "2024");
                Type(form, "cboBatchPeriod", "Q-03");
                PressCreate(form);
            }, text => text.Contains("review") ? eMessageResponse.NO : eMessageResponse.Yes);

            Assert.Contains(shown, s => s.Contains("Cannot create CIHI MDS (CCRS) submission file"));
            Assert.Contains(shown, s => s.Contains("with the corresponding assessment not submitted"));
            string file = Assert.Single(Directory.GetFiles(folder + "\\MDS\\Submit"), f => Path.GetFileName(f).StartsWith("CCR202403"));
            string[] lines = File.ReadAllLines(file);
            Assert.True(lines.Length == 3, string.Join(" // ", shown.Concat(lines)));
            Assert.StartsWith("CRMDS_2_0-5.1   M0044", lines[0]);
            Assert.EndsWith("5100620243" + "2     ", lines[0]);
            Assert.Contains("Lavoie", lines[1]);
            Assert.Contains("2024/10/03", lines[1]);
            Assert.Contains("C56C1", lines[1]); // the chart number typed, not the chart's key
            Assert.DoesNotContain("1900/01/01", lines[1]); // the admission's empty discharge date is blank
            Assert.Contains("Gagnon", lines[2]);
            Assert.Equal("27090 27089 27089 27090", Scalar("select string_agg(s.isfilecreate::text, ' ' order by v.visitdate desc) from vh_status s join vh_visit v on v.recordid = s.recordid " +
                "where s.recordid in (" + records + ")"));
            Assert.Equal(0L, Convert.ToInt64(Scalar("select count(*) from lock_batch where institutionnumber = " + InstitutionCCRS)));
            Assert.Equal(1L, Audits(InstitutionCCRS, Path.GetFileName(file)));
            window.Dispose();
        }

        [Fact]
        public void CcrsFileManagement_VerifiesTheQuarter_ThenMakesItsMdsFile()
        {
            // The contact file of fiscal 2024; an admission of October 2024 (0A) and its full admission assessment (01, as its messages
            // ask); then Tools > File Management's CCRS node: Create File with nothing picked (refused), the institution, 2024 and the
            // third quarter picked, Verify; File Management again (opened from Tools > File Management > DAD > CIHI Detailed Error File),
            // the same picked, Create File.
            ICoreController controller = SignedIn(out fWinRecs window);
            FacilityFile(window, eMaintenanceWorkType.FileCCRS_CIHI_Contact, "51006", "txtBatchYear", "2024", "txtAdmin", "Dana Chief");
            EnterVisit(window, controller, eModuleID.CurrentCCRS_0A, "C67F1", false, FieldKeysCCRS.InstitutionNumber, "51006", FieldKeysCCRS.AdmitDate, "2024/10/03",
                FieldKeysCCRS.RegisterNumber, "67001", FieldKeysCCRS.LastName, "Lavoie");
            IModule full = OpenFromModulesMenu(window, controller, eModuleID.CurrentCCRS_01);
            Criteria(controller, eModuleID.CurrentCCRS_08, FieldKeysCCRS.RegisterNumber, "67001");
            Answering(text => eMessageResponse.Yes, () =>
            {
                window.mnuActionsNew.PerformClick();
                foreach (var (key, value) in new[] { ("FK201512", "165"), ("FK201513", "70"), ("FK201705", "0"), ("FK201706", "0"), ("FK200208", "2024/10/10") })
                {
                    full.GetFieldElement(key)[eFieldValueKey.Input] = value;
                }
                window.mnuActionsSave.PerformClick();
            }, PickTheChart);
            full.Close();
            string records = "select recordid from vh_visit where institutionnumber = " + InstitutionCCRS;
            var shown = new List<string>();
            foreach (string tool in new[] { "tbFileCreate", "tbVerify", "tbFileCreate" })
            {
                shown.AddRange(UseTool(window, eMaintenanceWorkType.FileDAD_CIHI_Error, form =>
                {
                    Control nodes = Descendants(form).OfType<MaintenanceTreeView>().Single();
                    Items(Descendants(nodes).OfType<SmartControl>().First().Items).Single(n => Equals(n.Tag, eMaintenanceWorkAreaType.FileCCRS_CIHI_InsertUpdate)).PerformClick();
                    Control area = Descendants(form).OfType<FileCIHI_CCRS>().Single();
                    Func<string, object> field = name => typeof(FileCIHI_CCRS).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(area);
                    if (shown.Count > 0)
                    {
                        ((Xceed.Editors.WinComboBox)field("wcboInstitutionNumber")).SelectedValue = "51006";
                        ((Xceed.Editors.WinTextBox)field("wtxtBatchYear")).TextBoxArea.Text = "2024";
                        ((Xceed.Editors.WinComboBox)field("wcboBatchPeriod")).SelectedValue = "Q-03";
                    }
                    MaintenanceToolbar toolbar = Descendants(form).OfType<MaintenanceToolbar>().Single();
                    ((SmartItem)typeof(MaintenanceToolbar).GetField(tool, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(toolbar)).PerformClick();
                }, text => eMessageResponse.Yes));
                if (tool == "tbVerify")
                {
                    // Verified (with warnings or none), not yet sent.
                    Assert.Equal(2L, Convert.ToInt64(Scalar("select count(*) from vh_status where isvalid in (27083, 27084) and isfilecreate = 27090 and recordid in (" + records + ")")));
                }
            }

            Assert.Contains("Cannot create CIHI MDS (CCRS) submission file without Institution Number, Batch Year, or Batch Period", shown);
            string file = Assert.Single(Directory.GetFiles(folder + "\\MDS\\Submit"), f => File.ReadAllText(f).Contains("Lavoie"));
            string[] lines = File.ReadAllLines(file);
            Assert.True(lines.Length == 3, string.Join(" // ", shown.Concat(lines)));
            Assert.EndsWith("5100620243" + "2     ", lines[0]);
            Assert.Contains("2024/10/03", lines[1]);
            Assert.Contains("2024/10/10", lines[2]);
            Assert.Equal("27089 27089", Scalar("select string_agg(isfilecreate::text, ' ') from vh_status where recordid in (" + records + ")"));
            Assert.Equal("11 13", Scalar("select string_agg(sorttype::text, ' ' order by sorttype) from w3_filecreatelistccrs where institutionnumber = " + InstitutionCCRS)); // AD, FA
            Assert.Equal(1L, Audits(InstitutionCCRS, ""));
            Assert.Equal(0L, Convert.ToInt64(Scalar("select count(*) from lock_batch where institutionnumber = " + InstitutionCCRS)));
            window.Dispose();
        }

        [Fact]
        public void IrrsControllerBatchVerify_VerifiesTheFirstAssessmentReadyToSend_AndClearReleasesTheLock()
        {
            // An IRRS first assessment of October 2024 entered in its module (the institution by its code, the assessment
            // reference date, what its messages ask for), saved ready to send; then Tools > IRRS > CIHI Submission Service
            // Controller: Batch Verify with nothing picked (refused), then the institution and October picked, Batch Verify, Clear.
            ICoreController controller = SignedIn(out fWinRecs window);
            EnterVisit(window, controller, eModuleID.CurrentIRRS_01, "C56I1", false, new[] { FieldKeysIRRS_LTC.InstitutionNumber, "51008",
                FieldKeysIRRS_LTC.AssessRefDate, "2024/10/03" }.Concat(IrrsSaveTests.CompleteIrrs).ToArray());
            string records = "select recordid from vh_visit where institutionnumber = " + InstitutionIRRS;
            Assert.Equal("335523", Scalar("select string_agg(isfilecreate::text, ',') from vh_status where recordid in (" + records + ")"));
            var counts = new List<long>();
            string locks = "select count(*) from lock_batch where institutionnumber = " + InstitutionIRRS;

            List<string> shown = UseTool(window, eMaintenanceWorkType.FileIRRS_CIHI_Controller, form =>
            {
                PressCreate(form, "tsbBatchVerify");
                Type(form, "cboInstNum", "51008");
                Type(form, "txtDateFrom", "2024/10/01");
                Type(form, "txtDateTo", "2024/10/31");
                PressCreate(form, "tsbBatchVerify");
                var data = (FC_IRRS_CIHI_BatchData)Descendants(form).Single(c => c is FC_IRRS_CIHI_BatchData);
                counts.AddRange(new long[] { data.CountCurrentBatchAll, data.CountCurrent01, data.CountInsert, data.CountInvalid, data.CountValid, Convert.ToInt64(Scalar(locks)) });
                Descendants(form).OfType<Button>().Single(b => b.Name == "btnClear").PerformClick();
                counts.Add(Convert.ToInt64(Scalar(locks)));
            }, text => eMessageResponse.Yes);

            Assert.Contains("Cannot batch verify IRRS record submissions without Institution Number, Date From, and Date To", shown);
            Assert.Equal(new long[] { 1, 1, 1, 0, 1, 1, 0 }, counts); // the batch, its first assessments, inserts, invalid, verified; its lock, then none after Clear
            Assert.Equal("335501", Scalar("select string_agg(isvalid::text, ',') from vh_status where recordid in (" + records + ")"));
            window.Dispose();
        }

        [Fact]
        public void DadPeriodWithoutDischarges_MakesTheNoSeparationFile()
        {
            ICoreController controller = SignedIn(out fWinRecs window);
            InstitutionFile(window);
            fFileCreateSubmitDAD form = OpenDad(controller, "11", out string submitFolder);

            List<string> shown = CreateFile(form, text => eMessageResponse.Yes);

            Assert.Contains(shown, s => s.Contains("There are zero discharges in the selected batch period. Would you like to create a No Separation File?"));
            string file = Assert.Single(Directory.GetFiles(submitFolder).Where(f => !Path.GetFileName(f).Contains("IF")));
            string[] lines = File.ReadAllLines(file);
            Assert.Single(lines);
            Assert.StartsWith("5100120241101000L000B", lines[0]);
            Answering(text => eMessageResponse.Yes, form.Close);
            Assert.Equal(0L, Convert.ToInt64(Scalar("select count(*) from lock_batch where institutionnumber = " + Institution)));
            form.Dispose();
            window.Dispose();
        }
    }
}
