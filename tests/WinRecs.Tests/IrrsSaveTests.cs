using System;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.WinRecs;
using Xunit;
using static WinRecs.Tests.RecordSaveTests;

namespace WinRecs.Tests
{
    /// <summary>
    /// The IRRS assessments' saves from the Modules and Actions menus behind the licence check, as ClinicalSaveTests (a class of
    /// their own, so that each test process stays small): a first assessment or referral for a picked chart, the assessments on
    /// its link, and a discharge sent and saved again.
    /// </summary>
    public class IrrsSaveTests : IDisposable
    {
        /// <summary>What an IRRS first assessment's or referral's messages ask for: a payer (A7a, in this province's public plan), the
        /// living status before (B5a, private residence), marital status (A4) and postal code (B6).</summary>
        internal static readonly string[] CompleteIrrs = { "FK700352", "INPUBLICPOL", "FK700702", "PTRES", "FK700254", "M", "FK700752", "K1A0B1" };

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
                if (module == eModuleID.CurrentIRRS_05)
                {
                    foreach (var (key, value) in new[] { (FieldKeysIRRS_LTC.LastDayOfStay, "2025/03/05"), (FieldKeysIRRS_LTC.Residential_LivingStatusAfterDischarge, "PTRES"), (FieldKeysIRRS_LTC.Covid_19Status, "1") }) { Type(record, key, value); }
                }
                if (module == eModuleID.CurrentIRRS_06)
                {
                    // Discharged to a hospital: the home care services scheduled at discharge (R3) default to No.
                    foreach (var (key, value) in new[] { (FieldKeysIRRS_LTC.LastDayOfStay, "2025/03/05"), (FieldKeysIRRS_LTC.Residential_LivingStatusAfterDischarge, "GACH"), (FieldKeysIRRS_LTC.DischargeToFacilityNumber, "51008"), (FieldKeysIRRS_LTC.Covid_19Status, "1") }) { Type(record, key, value); }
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

        public void Dispose()
        {
            Answering.Stop();
            Answer = "OK";
        }
    }
}
