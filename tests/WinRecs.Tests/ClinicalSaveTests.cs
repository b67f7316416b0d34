using System;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.WinRecs;
using Xunit;
using static WinRecs.Tests.RecordSaveTests;

namespace WinRecs.Tests
{
    /// <summary>
    /// The clinical modules' saves from the Modules and Actions menus behind the licence check (issue 54), for a chart kept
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
        public void IrrsFirstAssessment_ForAPickedChart_IsSavedOnItsOwnLink_AndSavedAgain()
        {
            fWinRecs window = SignedInWindow(out ICoreController controller);
            long chartKey = NewChart(window, controller, "A54IRRS");
            IModule irrs = OpenFromModulesMenu(window, controller, eModuleID.CurrentIRRS_01);
            WithFind(controller, "A54IRRS", window.mnuActionsNew, PickTheChart);
            window.mnuActionsVerify.PerformClick();
            Assert.DoesNotContain(irrs.Messages, m => m.MessageKey == "InvalidValue_A8"); // the assessment type's code: 1
            for (int i = 0; i < CompleteIrrs.Length; i += 2) { Type(irrs, CompleteIrrs[i], CompleteIrrs[i + 1]); }
            Shown.Clear();
            window.mnuActionsSave.PerformClick();
            Assert.Equal(new[] { "Is this record ready to send for submission?" }, Shown);
            long recordKey = irrs.ModuleDataAccess.RecordKey;
            window.mnuActionsEdit.PerformClick();
            Type(irrs, "FK700155", "JR"); // suffix, which the save shares over IRRS_SecA
            window.mnuActionsSave.PerformClick();
            Assert.Equal($"700000 {chartKey} {recordKey} 1 330001 JR", Scalar("select r.appid || ' ' || r.patientid || ' ' || r.linkid || ' ' || r.iscurrent || ' ' || " +
                $"r.assessmenttype || ' ' || v.suffix from vh_record r join irrs_visit v on v.recordid = r.recordid where r.recordid = {recordKey}"));
            window.Dispose();
        }

        [Fact]
        public void IrrsReferral_ForAPickedChart_IsSavedOnItsOwnLinkOnceItsMessagesAreAnswered_AndSavedAgain()
        {
            fWinRecs window = SignedInWindow(out ICoreController controller);
            long chartKey = NewChart(window, controller, "A54IRRR");
            IModule referral = OpenFromModulesMenu(window, controller, eModuleID.CurrentIRRS_0R);
            WithFind(controller, "A54IRRR", window.mnuActionsNew, PickTheChart);
            window.mnuActionsVerify.PerformClick();
            Assert.Equal(new[] { "IRRS_0026", "IRRS_0276", "IRRS_0277", "IRRS_0348" }, referral.Messages.Select(m => m.MessageKey).OrderBy(k => k)); // not A8: a referral's is R
            for (int i = 0; i < CompleteIrrs.Length; i += 2) { Type(referral, CompleteIrrs[i], CompleteIrrs[i + 1]); }
            Shown.Clear();
            window.mnuActionsSave.PerformClick();
            Assert.Empty(Shown); // no prompt to send it: the last verify found errors
            long recordKey = referral.ModuleDataAccess.RecordKey;
            window.mnuActionsEdit.PerformClick();
            Type(referral, "FK700155", "JR");
            window.mnuActionsSave.PerformClick();
            Assert.Equal($"700015 {chartKey} {recordKey} 1 330000 330162 330163 JR", Scalar("select r.appid || ' ' || r.patientid || ' ' || r.linkid || ' ' || r.iscurrent || ' ' || " +
                $"r.assessmenttype || ' ' || v.rfp_prov_this || ' ' || v.rfp_prov_oth || ' ' || v.suffix from vh_record r join irrs_visit v on v.recordid = r.recordid where r.recordid = {recordKey}"));
            window.Dispose();
        }

        [Fact]
        public void IrrsReassessment_OnTheFirstAssessmentsLink_IsSavedWithItsChartAndLink_AndTheFirstKeepsItsNameAndPayers()
        {
            fWinRecs window = SignedInWindow(out ICoreController controller);
            long chartKey = NewChart(window, controller, "A64IRRS");
            IModule first = OpenFromModulesMenu(window, controller, eModuleID.CurrentIRRS_01);
            WithFind(controller, "A64IRRS", window.mnuActionsNew, PickTheChart);
            for (int i = 0; i < CompleteIrrs.Length; i += 2) { Type(first, CompleteIrrs[i], CompleteIrrs[i + 1]); }
            Type(first, FieldKeysIRRS_LTC.LastName, "SMITH");
            window.mnuActionsSave.PerformClick();
            long link = first.ModuleDataAccess.RecordKey;

            // The routine reassessment (02) asks for the chart's current assessment, found by its case record number (the chart).
            IModule routine = OpenFromModulesMenu(window, controller, eModuleID.CurrentIRRS_02);
            WithFind(controller, chartKey.ToString(), window.mnuActionsNew, PickTheChart, eModuleID.CurrentIRRS_01, FieldKeysIRRS_LTC.CaseRecordNum);
            Shown.Clear();
            window.mnuActionsSave.PerformClick();
            Assert.Empty(Shown);
            Assert.Equal($"{link} 700000 {chartKey} 0 SMITH 330162;{routine.ModuleDataAccess.RecordKey} 700001 {chartKey} 1 SMITH 330162", Scalar("select string_agg(r.recordid || ' ' || " +
                "r.appid || ' ' || r.patientid || ' ' || r.iscurrent || ' ' || d.lastname || ' ' || v.rfp_prov_this, ';' order by r.recordid) from vh_record r join irrs_visit v on " +
                $"v.recordid = r.recordid join vh_demographic d on d.recordid = r.recordid where r.linkid = {link}"));
            window.Dispose();
        }

        [Fact]
        public void IrrsDischarge_SentAndSavedAgain_SyncsItsDischargeItemsOverTheEncounter_AndTheFirstAssessmentLoadsThem()
        {
            const string refused = "This record cannot be saved because the data entered has caused a system error and/or one or more system required fields have not been entered";
            fWinRecs window = SignedInWindow(out ICoreController controller);
            long chartKey = NewChart(window, controller, "A67IRRD");
            IModule first = OpenFromModulesMenu(window, controller, eModuleID.CurrentIRRS_01);
            WithFind(controller, "A67IRRD", window.mnuActionsNew, PickTheChart);
            for (int i = 0; i < CompleteIrrs.Length; i += 2) { Type(first, CompleteIrrs[i], CompleteIrrs[i + 1]); }
            window.mnuActionsSave.PerformClick();
            long link = first.ModuleDataAccess.RecordKey;
            // The discharge (05) on the first assessment's link: its last day, where to (R2: a hospital), the facility (R4);
            // refused until its COVID-19 status (R5, IRRS_0409) is typed.
            IModule discharge = OpenFromModulesMenu(window, controller, eModuleID.CurrentIRRS_05);
            WithFind(controller, chartKey.ToString(), window.mnuActionsNew, PickTheChart, eModuleID.CurrentIRRS_01, FieldKeysIRRS_LTC.CaseRecordNum);
            foreach (var (key, value) in new[] { (FieldKeysIRRS_LTC.LastDayOfStay, "2025/03/05"), (FieldKeysIRRS_LTC.Residential_LivingStatusAfterDischarge, "GACH"), (FieldKeysIRRS_LTC.DischargeToFacilityNumber, "51008") }) { Type(discharge, key, value); }
            Shown.Clear();
            window.mnuActionsSave.PerformClick();
            Assert.Equal(new[] { refused }, Shown);
            Type(discharge, FieldKeysIRRS_LTC.Covid_19Status, "1");
            window.mnuActionsSave.PerformClick();
            long dischargeKey = discharge.ModuleDataAccess.RecordKey;
            window.Dispose();
            string synced = "select string_agg(r.recordid || ' ' || sr.r2 || ' ' || sr.r4 || ' ' || coalesce(to_char(v.dischargedate, 'YYYY/MM/DD'), '-'), ';' order by r.recordid) " +
                $"from vh_record r join irrs_secr sr on sr.recordid = r.recordid left join vh_visit v on v.recordid = r.recordid where r.linkid = {link}";
            Assert.Equal($"{dischargeKey} GACH 51008 -", Scalar(synced));

            // Sent (VH_Status.IsFileCreate 335522, written by the IRRS submission service outside this repository), then found,
            // edited and saved again by a user whose IRRS profile lets a sent record be edited (Edit Submit): 028
            // cSaveSyncDischargeIRRS gives the encounter's records its R2/R4 and its discharge date.
            Sql($"update vh_status set isfilecreate = 335522 where recordid = {dischargeKey}; insert into user_elements values (2, 'EditSubmitIRRS', 'Y')");
            window = SignedInWindow(out controller);
            discharge = OpenFromModulesMenu(window, controller, eModuleID.CurrentIRRS_05);
            WithFind(controller, chartKey.ToString(), window.mnuActionsFind, find => PickTheChart(find, row => Convert.ToInt64(row[0]) == dischargeKey), eModuleID.CurrentIRRS_05, FieldKeysIRRS_LTC.CaseRecordNum);
            window.mnuActionsEdit.PerformClick();
            Type(discharge, FieldKeysIRRS_LTC.DischargeToFacilityNumber, "51009");
            window.mnuActionsSave.PerformClick();
            Assert.Equal($"{link} GACH 51009 -;{dischargeKey} GACH 51009 2025/03/05", Scalar(synced));
            // The first assessment, found again, loads them from the sent discharge (028 cLoadSyncDischargeIRRS).
            first = OpenFromModulesMenu(window, controller, eModuleID.CurrentIRRS_01);
            WithFind(controller, chartKey.ToString(), window.mnuActionsFind, find => PickTheChart(find, row => Convert.ToInt64(row[0]) == link), eModuleID.CurrentIRRS_01, FieldKeysIRRS_LTC.CaseRecordNum);
            Assert.Equal("GACH 51009", first.GetFieldElement(FieldKeysIRRS_LTC.Residential_LivingStatusAfterDischarge)[eFieldValueKey.System] + " " + first.GetFieldElement(FieldKeysIRRS_LTC.DischargeToFacilityNumber)[eFieldValueKey.System]);
            window.Dispose();
        }

        [Fact]
        public void IrrsFirstAssessmentAndTheAssessmentsOnItsLink_FoundAgain_AreSavedAgainUnchanged()
        {
            const string refused = "This record cannot be saved because the data entered has caused a system error and/or one or more system required fields have not been entered";
            fWinRecs window = SignedInWindow(out ICoreController controller);
            long chartKey = NewChart(window, controller, "A73IRRS");
            IModule first = OpenFromModulesMenu(window, controller, eModuleID.CurrentIRRS_01);
            WithFind(controller, "A73IRRS", window.mnuActionsNew, PickTheChart);
            for (int i = 0; i < CompleteIrrs.Length; i += 2) { Type(first, CompleteIrrs[i], CompleteIrrs[i + 1]); }
            window.mnuActionsSave.PerformClick();
            long link = first.ModuleDataAccess.RecordKey;
            // The routine (02), significant change (04), discharge (05) and discharge tracking (06) on its link, each asking New for the
            // chart's current assessment: each save shares its B5a, AD2 (the encounter's) and A4 (the patient's) over the others.
            var saved = new[] { (eModuleID.CurrentIRRS_01, link) }.ToList();
            foreach (eModuleID module in new[] { eModuleID.CurrentIRRS_02, eModuleID.CurrentIRRS_04, eModuleID.CurrentIRRS_05, eModuleID.CurrentIRRS_06 })
            {
                IModule record = OpenFromModulesMenu(window, controller, module);
                WithFind(controller, chartKey.ToString(), window.mnuActionsNew, find => PickTheChart(find, row => Convert.ToInt64(row[0]) == saved.Last().Item2), eModuleID.CurrentIRRS_01, FieldKeysIRRS_LTC.CaseRecordNum);
                if (module == eModuleID.CurrentIRRS_05 || module == eModuleID.CurrentIRRS_06)
                {
                    foreach (var (key, value) in new[] { (FieldKeysIRRS_LTC.LastDayOfStay, "2025/03/05"), (FieldKeysIRRS_LTC.Residential_LivingStatusAfterDischarge, "PTRES"), (FieldKeysIRRS_LTC.Covid_19Status, "1") }) { Type(record, key, value); }
                }
                window.mnuActionsSave.PerformClick();
                saved.Add((module, record.ModuleDataAccess.RecordKey));
            }
            Assert.DoesNotContain(refused, Shown);

            // Each found again (its shared items loaded from the encounter's and the patient's records) and saved as it stands.
            foreach (var (module, recordKey) in saved)
            {
                IModule record = OpenFromModulesMenu(window, controller, module);
                WithFind(controller, chartKey.ToString(), window.mnuActionsFind, find => PickTheChart(find, row => Convert.ToInt64(row[0]) == recordKey), module, FieldKeysIRRS_LTC.CaseRecordNum);
                window.mnuActionsEdit.PerformClick();
                Shown.Clear();
                window.mnuActionsSave.PerformClick();
                Assert.DoesNotContain(refused, Shown);
            }
            Assert.Equal("M PTRES -;M PTRES -;M PTRES -;M PTRES -;M PTRES -", Scalar("select string_agg(maritalstatus || ' ' || resstatusadmittedfrom || ' ' || " +
                $"coalesce(nullif(bedtype, ''), '-'), ';') from irrs_visit v join vh_record r on r.recordid = v.recordid where r.linkid = {link}"));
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

        /// <summary>What an IRRS first assessment's or referral's messages ask for: a payer (A7a, in this province's public plan), the
        /// living status before (B5a, private residence), marital status (A4) and postal code (B6).</summary>
        internal static readonly string[] CompleteIrrs = { "FK700352", "INPUBLICPOL", "FK700702", "PTRES", "FK700254", "M", "FK700752", "K1A0B1" };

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
            // The admission's FIM items, 5 each: motor 60 (twelve items, the shower transfer not counted), cognitive 25.
            foreach (int key in new[] { 101811, 101812, 101813, 101814, 101815, 101816, 101821, 101822, 101826, 101827, 101828, 101831, 101833, 101836, 101838, 101841, 101842, 101843 })
            {
                Type(admission, "FK" + key, "5");
            }
            foreach (string mode in new[] { FieldKeysVALREFEN.WalkMode, FieldKeysVALREFEN.ComprehensionMode, FieldKeysVALREFEN.ExpressionMode }) { Type(admission, mode, "1"); }
            Shown.Clear();
            window.mnuActionsSave.PerformClick();
            Assert.Empty(Shown);
            // Motor 45 to 91 of the rehab group 0851: patient group 1089 (db/seed/52_grouper_methodology.sql).
            Assert.Equal("60 25 0851 1089", Scalar("select fim_motor || ' ' || fim_cognitive || ' ' || rehabgroup || ' ' || rehabpatientgroup from valrefen_abstract " +
                $"where recordid = {admission.ModuleDataAccess.RecordKey}"));
            window.Dispose();
        }

        [Fact]
        public void ValrefenWoundReport_SavedWithBlanks_IsFoundAsAWoundReport_AndSavedAgain()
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
            Assert.Equal("60 25", Scalar($"select fim_motor || ' ' || fim_cognitive from valrefen_abstract where recordid = {dischargeKey}"));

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
            window.Dispose();
        }

        public void Dispose()
        {
            Answering.Stop();
            Answer = "OK";
        }
    }
}
