using System;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.WinRecs;
using Xunit;
using static WinRecs.Tests.RecordSaveTests;

namespace WinRecs.Tests
{
    /// <summary>
    /// The clinical modules' saves from the Modules and Actions menus behind the licence check, for a chart kept
    /// from the patient index and picked where New asks for one, with what the save's messages ask for typed, as in
    /// RecordSaveTests (whose helpers these use). Each save runs the module's SetCurrentFlag procedure for the record's link.
    /// </summary>
    public class ClinicalSaveTests : IDisposable
    {
        [Fact]
        public void CcrsAdmissionAndDischarge_AreSavedOnTheirLink_AndTheLatestIsTheCurrentAssessment()
        {
            const string refused = "This record cannot be saved because the data entered has caused a system error and/or one or more system required fields have not been entered";
            fWinRecs window = SignedInWindow(out ICoreController controller);
            long chartKey = NewChart(window, controller, "A54CCRS");
            IModule admission = OpenFromModulesMenu(window, controller, eModuleID.CurrentCCRS_0A);
            WithFind(controller, "A54CCRS", window.mnuActionsNew, PickTheChart);
            Type(admission, FieldKeysCCRS.AdmitDate, "2025/01/06");
            Type(admission, FieldKeysCCRS.RegisterNumber, "123456"); // A6b: 1 to 99999
            window.mnuActionsSave.PerformClick();
            Assert.Equal(new[] { refused }, Shown);
            Type(admission, FieldKeysCCRS.RegisterNumber, "54012");
            Shown.Clear();
            window.mnuActionsSave.PerformClick();
            Assert.Empty(Shown);
            long link = admission.ModuleDataAccess.RecordKey;

            // The discharge asks for the admission it closes (found by its register number) and takes its admission date.
            IModule discharge = OpenFromModulesMenu(window, controller, eModuleID.CurrentCCRS_08);
            WithFind(controller, "54012", window.mnuActionsNew, PickTheChart, eModuleID.CurrentCCRS_08, FieldKeysCCRS.RegisterNumber);
            Type(discharge, FieldKeysCCRS.DischargeDate, "2025/03/05");
            window.mnuActionsSave.PerformClick();
            Assert.Empty(Shown);
            Assert.Equal($"{link} 26041 0 2025/01/06;{discharge.ModuleDataAccess.RecordKey} 26051 1 2025/01/06", Scalar("select string_agg(r.recordid || ' ' || " +
                "r.assessmenttype || ' ' || r.iscurrent || ' ' || to_char(v.admitdate, 'YYYY/MM/DD'), ';' order by r.recordid) from vh_record r " +
                $"join vh_visit v on v.recordid = r.recordid where r.patientid = {chartKey} and r.linkid = {link}"));
            window.Dispose();
        }

        [Fact]
        public void CcrsDischarges_ReturnAnticipatedAndNot_AreSavedOnTheLinkOfTheStayTheyClose()
        {
            fWinRecs window = SignedInWindow(out ICoreController controller);
            long chartKey = NewChart(window, controller, "A54CCRS6");
            // A stay each: the admission (0A), its full admission assessment (01, dated (A3), typed as its messages ask: height, weight, no
            // ulcers) and the discharge, which takes the link's admission date; the save checks that date against the admission's.
            foreach (var (discharge, admitted, left) in new[] { (eModuleID.CurrentCCRS_07, "2025/01/06", "2025/02/03"), (eModuleID.CurrentCCRS_06, "2025/04/01", "2025/05/05") })
            {
                IModule admission = OpenFromModulesMenu(window, controller, eModuleID.CurrentCCRS_0A);
                WithFind(controller, "A54CCRS6", window.mnuActionsNew, PickTheChart);
                Type(admission, FieldKeysCCRS.AdmitDate, admitted);
                Type(admission, FieldKeysCCRS.RegisterNumber, "54016");
                window.mnuActionsSave.PerformClick();
                foreach (var (module, typed) in new[] { (eModuleID.CurrentCCRS_01, "FK201512 165 FK201513 70 FK201705 0 FK201706 0 FK200208 " + admitted), (discharge, FieldKeysCCRS.DischargeDate + " " + left) })
                {
                    IModule record = OpenFromModulesMenu(window, controller, module);
                    WithFind(controller, "54016", window.mnuActionsNew, PickTheChart, eModuleID.CurrentCCRS_08, FieldKeysCCRS.RegisterNumber);
                    string[] values = typed.Split(' ');
                    for (int i = 0; i < values.Length; i += 2) { Type(record, values[i], values[i + 1]); }
                    window.mnuActionsSave.PerformClick();
                }
            }
            Assert.Equal(new[] { "Is this abstract complete?", "Is this abstract complete?", "Is this abstract complete?" }, Shown); // 01, 01, 06
            Assert.Equal("200010 26050 1 2025/01/06 2025/02/03;200009 26049 1 2025/04/01 2025/05/05", Scalar("select string_agg(r.appid || ' ' || r.assessmenttype || ' ' || " +
                "r.iscurrent || ' ' || to_char(v.admitdate, 'YYYY/MM/DD') || ' ' || to_char(v.dischargedate, 'YYYY/MM/DD'), ';' order by r.recordid) from vh_record r " +
                $"join vh_visit v on v.recordid = r.recordid where r.patientid = {chartKey} and r.appid in (200009, 200010)"));

            // The re-entry (09), its stay picked among the chart's discharges: the one discharged with a return anticipated (06).
            // Its save carries its date over the stay's records after it (UPDATE ... FROM ... JOIN ... JOIN) and makes it current.
            IModule reEntry = OpenFromModulesMenu(window, controller, eModuleID.CurrentCCRS_09);
            string anticipated = Scalar($"select recordid from vh_record where patientid = {chartKey} and assessmenttype = 26049");
            WithFind(controller, "54016", window.mnuActionsNew, find => PickTheChart(find, row => Convert.ToString(row[0]) == anticipated), eModuleID.CurrentCCRS_08, FieldKeysCCRS.RegisterNumber);
            Type(reEntry, FieldKeysCCRS.AdmitDate, "2025/05/20");
            Shown.Clear();
            window.mnuActionsSave.PerformClick();
            Assert.Empty(Shown);
            Assert.Equal("26049 0 2025/04/01 54016;26042 1 2025/05/20 54016", Scalar("select string_agg(r.assessmenttype || ' ' || r.iscurrent || ' ' || " +
                "to_char(v.admitdate, 'YYYY/MM/DD') || ' ' || v.registernumber, ';' order by r.recordid) from vh_record r join vh_visit v on v.recordid = r.recordid " +
                $"where r.linkid = (select linkid from vh_record where recordid = {anticipated}) and r.assessmenttype in (26049, 26042)"));
            window.Dispose();
        }

        [Fact]
        public void CcrsAdmission_SavedAgainAfterItsFullAssessment_SyncsItsMaritalStatusOverTheLinksSectionA()
        {
            fWinRecs window = SignedInWindow(out ICoreController controller);
            long chartKey = NewChart(window, controller, "A67CCRS");
            IModule admission = OpenFromModulesMenu(window, controller, eModuleID.CurrentCCRS_0A);
            WithFind(controller, "A67CCRS", window.mnuActionsNew, PickTheChart);
            Type(admission, FieldKeysCCRS.AdmitDate, "2025/01/06");
            Type(admission, FieldKeysCCRS.RegisterNumber, "54067");
            Type(admission, "FK200210", "1"); // A5, marital status: never married
            window.mnuActionsSave.PerformClick();
            IModule full = OpenFromModulesMenu(window, controller, eModuleID.CurrentCCRS_01);
            WithFind(controller, "54067", window.mnuActionsNew, PickTheChart, eModuleID.CurrentCCRS_08, FieldKeysCCRS.RegisterNumber);
            foreach (var (key, value) in new[] { ("FK201512", "165"), ("FK201513", "70"), ("FK201705", "0"), ("FK201706", "0") }) { Type(full, key, value); }
            window.mnuActionsSave.PerformClick();

            // The admission, found again and saved married, writes its status over its link's CCRS_SecA (028 cSaveSyncRecordsCCRS0A).
            long link = admission.ModuleDataAccess.RecordKey;
            window.Dispose();
            window = SignedInWindow(out controller);
            admission = OpenFromModulesMenu(window, controller, eModuleID.CurrentCCRS_0A);
            WithFind(controller, "54067", window.mnuActionsFind, find => PickTheChart(find, row => Convert.ToString(row[0]) == link.ToString()), eModuleID.CurrentCCRS_0A, FieldKeysCCRS.RegisterNumber);
            Assert.Equal(link, admission.ModuleDataAccess.RecordKey);
            window.mnuActionsEdit.PerformClick();
            Type(admission, "FK200210", "2");
            Shown.Clear();
            window.mnuActionsSave.PerformClick();
            Assert.Empty(Shown);
            Assert.Equal("200000 2;200005 2", Scalar("select string_agg(r.appid || ' ' || a.maritalstatus, ';' order by r.recordid) from vh_record r " +
                $"join ccrs_abstract a on a.recordid = r.recordid where r.patientid = {chartKey} and r.linkid = {link}"));
            window.Dispose();
        }

        [Fact]
        public void MhrsAdmission_ForAPickedChart_IsSavedOnItsOwnLinkOnceItsMessagesAreAnswered()
        {
            fWinRecs window = SignedInWindow(out ICoreController controller);
            long chartKey = NewChart(window, controller, "A54MHRS");
            IModule mhrs = OpenFromModulesMenu(window, controller, eModuleID.CurrentMHRSA);
            WithFind(controller, "A54MHRS", window.mnuActionsNew, PickTheChart);
            window.mnuActionsVerify.PerformClick();
            Assert.Contains(mhrs.Messages, m => m.MessageKey == "A3b_002360");
            Type(mhrs, FieldKeysMHRS.X50i, "1");
            Type(mhrs, FieldKeysMHRS.A3b, "1");
            Shown.Clear();
            window.mnuActionsSave.PerformClick();
            Assert.Empty(Shown);
            long recordKey = mhrs.ModuleDataAccess.RecordKey;
            window.mnuActionsEdit.PerformClick();
            window.mnuActionsSave.PerformClick(); // a second save, shared over its own link
            Assert.Empty(Shown);
            Assert.Equal($"300000 300000 {chartKey} {recordKey} 1 1", Scalar("select r.apptype || ' ' || r.appid || ' ' || r.patientid || ' ' || r.linkid || ' ' || " +
                $"r.iscurrent || ' ' || a.x50i from vh_record r join mhrs_abstract a on a.recordid = r.recordid where r.recordid = {recordKey}"));
            window.Dispose();
        }

        [Fact]
        public void MhrsQuarterly_OnTheAdmissionsLink_IsSaved_AndTheLatestIsTheCurrentAssessment()
        {
            const string refused = "This record cannot be saved because the data entered has caused a system error and/or one or more system required fields have not been entered";
            fWinRecs window = SignedInWindow(out ICoreController controller);
            long chartKey = NewChart(window, controller, "A54MHRQ");
            IModule admission = OpenFromModulesMenu(window, controller, eModuleID.CurrentMHRSA);
            WithFind(controller, "A54MHRQ", window.mnuActionsNew, PickTheChart);
            Type(admission, FieldKeysMHRS.VisitDate, "2026/01/05");
            Type(admission, FieldKeysMHRS.X50i, "1");
            Type(admission, FieldKeysMHRS.A3b, "1");
            window.mnuActionsSave.PerformClick();
            long link = admission.ModuleDataAccess.RecordKey;

            // The quarterly asks for the chart's current assessment (the admission) and takes its link.
            IModule quarterly = OpenFromModulesMenu(window, controller, eModuleID.CurrentMHRSQ);
            WithFind(controller, "A54MHRQ", window.mnuActionsNew, PickTheChart, eModuleID.CurrentMHRSA, FieldKeysMHRS.ChartNumber);
            Type(quarterly, FieldKeysMHRS.VisitDate, "2026/04/06");
            Shown.Clear();
            window.mnuActionsSave.PerformClick();
            Assert.Equal(new[] { refused }, Shown); // X50i and A3b not answered
            Type(quarterly, FieldKeysMHRS.X50i, "1");
            Type(quarterly, FieldKeysMHRS.A3b, "1");
            Shown.Clear();
            window.mnuActionsSave.PerformClick();
            window.mnuActionsEdit.PerformClick();
            window.mnuActionsSave.PerformClick();
            Assert.Empty(Shown);
            Assert.Equal($"{link} 300000 0;{quarterly.ModuleDataAccess.RecordKey} 300003 1", Scalar("select string_agg(r.recordid || ' ' || r.appid || ' ' || " +
                $"r.iscurrent, ';' order by r.recordid) from vh_record r join mhrs_abstract a on a.recordid = r.recordid where r.patientid = {chartKey} and r.linkid = {link}"));
            window.Dispose();
        }

        [Fact]
        public void CcrsOlderDischarge_FoundAndSavedAgain_LeavesTheLaterReEntryCurrent()
        {
            fWinRecs window = SignedInWindow(out ICoreController controller);
            NewChart(window, controller, "A64CCRS");
            IModule admission = OpenFromModulesMenu(window, controller, eModuleID.CurrentCCRS_0A);
            WithFind(controller, "A64CCRS", window.mnuActionsNew, PickTheChart);
            Type(admission, FieldKeysCCRS.AdmitDate, "2025/01/06");
            Type(admission, FieldKeysCCRS.RegisterNumber, "64003");
            window.mnuActionsSave.PerformClick();
            IModule discharge = OpenFromModulesMenu(window, controller, eModuleID.CurrentCCRS_08);
            WithFind(controller, "64003", window.mnuActionsNew, PickTheChart, eModuleID.CurrentCCRS_08, FieldKeysCCRS.RegisterNumber);
            Type(discharge, FieldKeysCCRS.DischargeDate, "2025/03/05");
            window.mnuActionsSave.PerformClick();
            long dischargeKey = discharge.ModuleDataAccess.RecordKey;
            IModule reEntry = OpenFromModulesMenu(window, controller, eModuleID.CurrentCCRS_09);
            WithFind(controller, "64003", window.mnuActionsNew, PickTheChart, eModuleID.CurrentCCRS_08, FieldKeysCCRS.RegisterNumber);
            Type(reEntry, FieldKeysCCRS.AdmitDate, "2025/05/20");
            window.mnuActionsSave.PerformClick();
            window.Dispose();

            // Signed in again: the discharge found by its register number, edited and saved; the re-entry, dated later, stays current.
            window = SignedInWindow(out controller);
            discharge = OpenFromModulesMenu(window, controller, eModuleID.CurrentCCRS_08);
            WithFind(controller, "64003", window.mnuActionsFind, find => PickTheChart(find, row => Convert.ToInt64(row[0]) == dischargeKey), eModuleID.CurrentCCRS_08, FieldKeysCCRS.RegisterNumber);
            Assert.Equal(dischargeKey, discharge.ModuleDataAccess.RecordKey);
            window.mnuActionsEdit.PerformClick();
            Shown.Clear();
            window.mnuActionsSave.PerformClick();
            Assert.Empty(Shown);
            Assert.Equal($"{dischargeKey} 26051 0;{reEntry.ModuleDataAccess.RecordKey} 26042 1", Scalar("select string_agg(recordid || ' ' || assessmenttype || ' ' || iscurrent, ';' " +
                $"order by recordid) from vh_record where recordid in ({dischargeKey}, {reEntry.ModuleDataAccess.RecordKey})"));
            window.Dispose();
        }

        [Fact]
        public void ValrefenAdmission_ForAPickedChart_RunsItsLivingArrangementRule_AndIsSavedWithItsAdmissionDateAsVisitDate()
        {
            fWinRecs window = SignedInWindow(out ICoreController controller);
            long chartKey = NewChart(window, controller, "A54NRS");
            IModule admission = OpenFromModulesMenu(window, controller, eModuleID.CurrentVALREFEN_Admit);
            WithFind(controller, "A54NRS", window.mnuActionsNew, PickTheChart);
            Type(admission, FieldKeysVALREFEN.InstitutionNumber, "51005"); // the shipped VALREFEN institution (a look-up)
            Type(admission, FieldKeysVALREFEN.HealthCareNumber, "1234567897");
            Type(admission, FieldKeysVALREFEN.AdmitDate, "2026/01/05"); // the admission's visit date (VALREFEN_SetVisitDateTime)
            window.mnuActionsVerify.PerformClick();
            Assert.Equal(new[] { "000520", "000560" }, admission.Messages.Select(m => m.MessageKey).OrderBy(k => k)); // living arrangement before admission: all blank; admission class (an AA record's): none
            for (int key = 100311; key <= 100317; key++) { Type(admission, "FK" + key, key == 100311 ? "1" : "0"); }
            Type(admission, FieldKeysVALREFEN.AdmitClass, "1");
            Shown.Clear();
            window.mnuActionsSave.PerformClick();
            Assert.Empty(Shown);
            long recordKey = admission.ModuleDataAccess.RecordKey;
            Assert.Equal($"100000 {chartKey} {recordKey} 1 2026/01/05", Scalar("select r.appid || ' ' || r.patientid || ' ' || r.linkid || ' ' || a.livingspousea || ' ' || " +
                $"to_char(v.visitdate, 'YYYY/MM/DD') from vh_record r join valrefen_abstract a on a.recordid = r.recordid join vh_visit v on v.recordid = r.recordid where r.recordid = {recordKey}"));
            window.Dispose();
        }

        [Fact]
        public void ValrefenAdmission_WithProvinceAndGenderCodes_IsFoundWithThem_AndSavedAgain()
        {
            fWinRecs window = SignedInWindow(out ICoreController controller);
            long chartKey = NewChart(window, controller, "A64NRS");
            IModule admission = OpenFromModulesMenu(window, controller, eModuleID.CurrentVALREFEN_Admit);
            WithFind(controller, "A64NRS", window.mnuActionsNew, PickTheChart);
            Type(admission, FieldKeysVALREFEN.InstitutionNumber, "51005");
            Type(admission, FieldKeysVALREFEN.HealthCareNumber, "1234567897");
            Type(admission, FieldKeysVALREFEN.HCNProvince, "ON"); // look-ups: their keys stored, their codes read by the checks (000390)
            Type(admission, FieldKeysVALREFEN.Gender, "F");
            Type(admission, FieldKeysVALREFEN.AdmitDate, "2026/01/05");
            for (int key = 100311; key <= 100317; key++) { Type(admission, "FK" + key, key == 100311 ? "1" : "0"); }
            Type(admission, FieldKeysVALREFEN.AdmitClass, "1");
            Shown.Clear();
            window.mnuActionsSave.PerformClick();
            Assert.Empty(Shown);
            long recordKey = admission.ModuleDataAccess.RecordKey;

            WithFind(controller, "1234567897", window.mnuActionsFind, find => PickTheChart(find, row => Convert.ToInt64(row[0]) == recordKey), eModuleID.CurrentVALREFEN_Admit, FieldKeysVALREFEN.HealthCareNumber);
            Assert.Equal(recordKey, admission.ModuleDataAccess.RecordKey);
            Assert.Equal("ON F", admission.GetFieldElement(FieldKeysVALREFEN.HCNProvince)[eFieldValueKey.Validate] + " " + admission.GetFieldElement(FieldKeysVALREFEN.Gender)[eFieldValueKey.Validate]);
            window.mnuActionsEdit.PerformClick();
            window.mnuActionsSave.PerformClick();
            Assert.Empty(Shown);
            Assert.Equal($"{chartKey} ON F", Scalar("select r.patientid || ' ' || p.validatecode || ' ' || g.validatecode from vh_record r join vh_demographic d on d.recordid = r.recordid " +
                $"join lu_lookups p on p.recordid = d.hcnprovince join lu_lookups g on g.recordid = d.gender where r.recordid = {recordKey}"));
            window.Dispose();
        }

        [Fact]
        public void ValrefenAdmission_IsSavedWithTheRehabPatientGroupOfItsClientGroupAndAdmissionFimScores()
        {
            fWinRecs window = SignedInWindow(out ICoreController controller);
            NewChart(window, controller, "A67RPG");
            IModule admission = OpenFromModulesMenu(window, controller, eModuleID.CurrentVALREFEN_Admit);
            WithFind(controller, "A67RPG", window.mnuActionsNew, PickTheChart);
            Type(admission, FieldKeysVALREFEN.InstitutionNumber, "51005");
            Type(admission, FieldKeysVALREFEN.HealthCareNumber, "1234567897");
            Type(admission, FieldKeysVALREFEN.BirthDate, "1950/01/01"); // FIM items are taken from 14 years on (the age at the admit date)
            Type(admission, FieldKeysVALREFEN.AdmitDate, "2024/06/03");
            for (int key = 100311; key <= 100317; key++) { Type(admission, "FK" + key, key == 100311 ? "1" : "0"); }
            Type(admission, FieldKeysVALREFEN.AdmitClass, "1");
            Type(admission, FieldKeysVALREFEN.ClientGroup, "0851"); // unilateral hip replacement
            // The admission's FIM items, 5 each: motor 65 (the thirteen motor items), cognitive 25.
            foreach (int key in new[] { 101811, 101812, 101813, 101814, 101815, 101816, 101821, 101822, 101826, 101827, 101828, 101831, 101833, 101836, 101838, 101841, 101842, 101843 })
            {
                Type(admission, "FK" + key, "5");
            }
            foreach (string mode in new[] { FieldKeysVALREFEN.WalkMode, FieldKeysVALREFEN.ComprehensionMode, FieldKeysVALREFEN.ExpressionMode }) { Type(admission, mode, "1"); }
            Shown.Clear();
            window.mnuActionsSave.PerformClick();
            Assert.Empty(Shown);
            // Motor 45 to 91 of the rehab group 0851: patient group 1089 (db/seed/52_grouper_methodology.sql).
            Assert.Equal("65 25 0851 1089", Scalar("select fim_motor || ' ' || fim_cognitive || ' ' || rehabgroup || ' ' || rehabpatientgroup from valrefen_abstract " +
                $"where recordid = {admission.ModuleDataAccess.RecordKey}"));
            window.Dispose();
        }

        [Fact]
        public void ValrefenWoundReport_SavedWithBlanks_IsFoundAsAWoundReport_AndSavedAgain_AsAreTheStaysAdmissionTwiceAndSkinCareReport()
        {
            // An admission with its FIM ratings (5 each) and its discharge (a rehab stay's link); the discharge's grouper takes the
            // admission's ratings (cFetchGrouperFIM). Then Modules > Wound Report, New on the discharge, saved with the rest blank.
            fWinRecs window = SignedInWindow(out ICoreController controller);
            NewChart(window, controller, "A73NRSP");
            IModule admission = OpenFromModulesMenu(window, controller, eModuleID.CurrentVALREFEN_Admit);
            WithFind(controller, "A73NRSP", window.mnuActionsNew, PickTheChart);
            foreach (var (key, value) in new[] { (FieldKeysVALREFEN.InstitutionNumber, "51005"), (FieldKeysVALREFEN.HealthCareNumber, "1234567897"),
                (FieldKeysVALREFEN.BirthDate, "1950/01/01"), (FieldKeysVALREFEN.AdmitDate, "2024/06/03"), (FieldKeysVALREFEN.AdmitClass, "1"), (FieldKeysVALREFEN.ClientGroup, "0851") })
            {
                Type(admission, key, value);
            }
            for (int key = 100311; key <= 100317; key++) { Type(admission, "FK" + key, key == 100311 ? "1" : "0"); }
            foreach (int key in new[] { 101811, 101812, 101813, 101814, 101815, 101816, 101821, 101822, 101826, 101827, 101828, 101831, 101833, 101836, 101838, 101841, 101842, 101843 })
            {
                Type(admission, "FK" + key, "5");
            }
            foreach (string mode in new[] { FieldKeysVALREFEN.WalkMode, FieldKeysVALREFEN.ComprehensionMode, FieldKeysVALREFEN.ExpressionMode }) { Type(admission, mode, "1"); }
            Shown.Clear();
            window.mnuActionsSave.PerformClick();
            long link = admission.ModuleDataAccess.RecordKey;
            IModule discharge = OpenFromModulesMenu(window, controller, eModuleID.CurrentVALREFEN_Disch);
            WithFind(controller, "A73NRSP", window.mnuActionsNew, PickTheChart, eModuleID.CurrentVALREFEN_Admit, FieldKeysVALREFEN.ChartNumber);
            Type(discharge, FieldKeysVALREFEN.AdmitClass, "1");
            Type(discharge, FieldKeysVALREFEN.DischargeDate, "2024/06/20");
            window.mnuActionsSave.PerformClick();
            long dischargeKey = discharge.ModuleDataAccess.RecordKey;
            Assert.Equal("65 25", Scalar($"select fim_motor || ' ' || fim_cognitive from valrefen_abstract where recordid = {dischargeKey}"));

            IModule wound = OpenFromModulesMenu(window, controller, eModuleID.CurrentVALREFEN_Post);
            WithFind(controller, "A73NRSP", window.mnuActionsNew, PickTheChart, eModuleID.CurrentVALREFEN_Admit, FieldKeysVALREFEN.ChartNumber);
            Assert.Equal(link, wound.ModuleDataAccess.LinkKey);
            for (int key = 100511; key <= 100517; key++) { Type(wound, "FK" + key, key == 100511 ? "1" : "0"); }
            window.mnuActionsSave.PerformClick();
            long woundKey = wound.ModuleDataAccess.RecordKey;
            Assert.Empty(Shown);
            // Found again it is a Wound Report (AppID 100004), the chart number typed kept, its blanks blank; saved again unchanged.
            WithFind(controller, "1234567897", window.mnuActionsFind, find => PickTheChart(find, row => Convert.ToInt64(row[0]) == woundKey && Convert.ToString(row[1]) == "100004"),
                eModuleID.CurrentVALREFEN_Post, FieldKeysVALREFEN.HealthCareNumber);
            Assert.Equal("A73NRSP", wound.GetFieldElement(FieldKeysVALREFEN.HiddenChartNumber)[eFieldValueKey.System]);
            Assert.Equal("", wound.GetFieldElement(FieldKeysVALREFEN.DischReason)[eFieldValueKey.System] + wound.GetFieldElement(FieldKeysVALREFEN.AdmitClass)[eFieldValueKey.System]
                + wound.GetFieldElement("FK101811")[eFieldValueKey.Validate]);
            window.mnuActionsEdit.PerformClick();
            window.mnuActionsSave.PerformClick();
            Assert.Empty(Shown);
            Assert.Equal("100004 A73NRSP", Scalar($"select appid || ' ' || chartnumber from vh_record where recordid = {woundKey}"));
            // The admission found again and saved unchanged twice, then the skin care report: each save shares the stay's blank
            // residence, site, program, sensitivity and payer items over the stay as the blanks they are (028 cSaveSyncRecordsNRSA;
            // the sensitivity level is a look-up, whose blank is the key 0).
            window.Dispose();
            window = SignedInWindow(out controller);
            foreach (var (module, recordKey, saves) in new[] { (eModuleID.CurrentVALREFEN_Admit, link, 2), (eModuleID.CurrentVALREFEN_Disch, dischargeKey, 1) })
            {
                OpenFromModulesMenu(window, controller, module);
                WithFind(controller, "1234567897", window.mnuActionsFind, find => PickTheChart(find, row => Convert.ToInt64(row[0]) == recordKey), module, FieldKeysVALREFEN.HealthCareNumber);
                for (int i = 0; i < saves; i++) { window.mnuActionsEdit.PerformClick(); window.mnuActionsSave.PerformClick(); }
            }
            Assert.Empty(Shown);
            Assert.Equal("100000:;100001:;100004:", Scalar("select string_agg(r.appid || ':' || concat(a.programtype, a.sitenumber, nullif(a.sensitivitylevel, 0), a.birthdateestimated, " +
                "a.languageiso, a.residencecountry, a.province, a.languagecode, a.residencecode, a.rp_provinceplan, a.rp_pelraro_wsib, a.rp_otherprovince, a.rp_fed_dva, " +
                $"a.rp_fed_fnihb, a.rp_fed_other, a.rp_canadaself, a.rp_canadainsure, a.rp_otherself, a.rp_provincedefinition), ';' order by r.recordid) from vh_record r join valrefen_abstract a on a.recordid = r.recordid where r.linkid = {link}"));
            window.Dispose();
        }

        public void Dispose()
        {
            Answering.Stop();
            Answer = "OK";
        }
    }
}
