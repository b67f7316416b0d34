using System;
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
    /// Every row the test makes is removed at the end.
    /// </summary>
    public class ClinicalSaveTests : IDisposable
    {
        private long chartKey;
        private long recordKey;

        [Fact]
        public void CcrsAdmission_ForAPickedChart_IsSavedOnceItsRegisterNumberIsValid_AndStaysTheLinksCurrentAssessment()
        {
            const string refused = "This record cannot be saved because the data entered has caused a system error and/or one or more system required fields have not been entered";
            fWinRecs window = SignedInWindow(out ICoreController controller);
            chartKey = NewChart(window, controller, "A54CCRS");
            IModule ccrs = OpenFromModulesMenu(window, controller, eModuleID.CurrentCCRS_0A);
            WithFind(controller, "A54CCRS", window.mnuActionsNew, PickTheChart);
            Type(ccrs, FieldKeysCCRS.AdmitDate, "2025/01/06");
            Type(ccrs, FieldKeysCCRS.RegisterNumber, "123456"); // A6b: 1 to 99999
            window.mnuActionsSave.PerformClick();
            Assert.Equal(new[] { refused }, Shown);
            Assert.Equal("0", Scalar($"select count(*) from vh_record where patientid = {chartKey}"));

            Type(ccrs, FieldKeysCCRS.RegisterNumber, "12345");
            Shown.Clear();
            window.mnuActionsSave.PerformClick();
            Assert.Empty(Shown);
            recordKey = ccrs.ModuleDataAccess.RecordKey;
            Assert.Equal($"200000 {recordKey} 26041 1 12345 2025/01/06", Scalar("select r.appid || ' ' || r.linkid || ' ' || r.assessmenttype || ' ' || r.iscurrent || ' ' || " +
                $"v.registernumber || ' ' || to_char(v.admitdate, 'YYYY/MM/DD') from vh_record r join vh_visit v on v.recordid = r.recordid where r.patientid = {chartKey}"));

            Sql($"update vh_record set iscurrent = 0 where recordid = {recordKey}");
            window.mnuActionsEdit.PerformClick();
            Type(ccrs, FieldKeysCCRS.RegisterNumber, "12346");
            window.mnuActionsSave.PerformClick();
            Assert.Equal("1 12346", Scalar($"select r.iscurrent || ' ' || v.registernumber from vh_record r join vh_visit v on v.recordid = r.recordid where r.recordid = {recordKey}"));
            window.Dispose();
        }

        [Fact]
        public void MhrsAdmission_IsSavedOnceItsMessagesAreAnswered()
        {
            fWinRecs window = SignedInWindow(out ICoreController controller);
            chartKey = NewChart(window, controller, "A54MHRS");
            IModule mhrs = OpenFromModulesMenu(window, controller, eModuleID.CurrentMHRSA);
            WithFind(controller, "A54MHRS", window.mnuActionsNew, PickTheChart);
            window.mnuActionsVerify.PerformClick();
            Assert.Contains(mhrs.Messages, m => m.MessageKey == "A3b_002360");
            Type(mhrs, FieldKeysMHRS.X50i, "1");
            Type(mhrs, FieldKeysMHRS.A3b, "1");
            Shown.Clear();
            window.mnuActionsSave.PerformClick();
            Assert.Empty(Shown);
            recordKey = mhrs.ModuleDataAccess.RecordKey;
            Assert.Equal("300000 1", Scalar($"select r.apptype || ' ' || a.x50i from vh_record r join mhrs_abstract a on a.recordid = r.recordid where r.recordid = {recordKey}"));
            window.Dispose();
        }

        [Fact]
        public void ValrefenAdmission_ForAPickedChart_RunsItsLivingArrangementRule_AndIsSaved()
        {
            fWinRecs window = SignedInWindow(out ICoreController controller);
            chartKey = NewChart(window, controller, "A54NRS");
            IModule admission = OpenFromModulesMenu(window, controller, eModuleID.CurrentVALREFEN_Admit);
            WithFind(controller, "A54NRS", window.mnuActionsNew, PickTheChart);
            Type(admission, FieldKeysVALREFEN.InstitutionNumber, "4321");
            Type(admission, FieldKeysVALREFEN.HealthCareNumber, "1234567897");
            window.mnuActionsVerify.PerformClick();
            Assert.Contains(admission.Messages, m => m.MessageKey == "000520"); // living arrangement before admission: all blank
            for (int key = 100311; key <= 100317; key++) { Type(admission, "FK" + key, key == 100311 ? "1" : "0"); }
            Shown.Clear();
            window.mnuActionsSave.PerformClick();
            Assert.Empty(Shown);
            recordKey = admission.ModuleDataAccess.RecordKey;
            Assert.Equal($"100000 {chartKey} {recordKey} 1", Scalar("select r.appid || ' ' || r.patientid || ' ' || r.linkid || ' ' || a.livingspousea " +
                $"from vh_record r join valrefen_abstract a on a.recordid = r.recordid where r.recordid = {recordKey}"));
            window.Dispose();
        }

        /// <summary>Removes the chart and the records kept for it: their rows in the record, visit, chart and module tables,
        /// their field audit and locks.</summary>
        public void Dispose()
        {
            Answering.Stop();
            Answer = "OK";
            if (chartKey == 0) { return; }
            string keys = chartKey + "," + recordKey;
            string tables = Scalar("select string_agg(table_name, ',') from information_schema.columns where column_name = 'recordid' and table_schema = current_schema() " +
                "and table_name in (select table_name from information_schema.tables where table_type = 'BASE TABLE') and (table_name ~ '^(vh|cpi|ccrs|mhrs|irrs|valrefen)_' or table_name in ('aud_fieldaudit', 'lock_record'))");
            foreach (string table in tables.Split(',')) { Sql($"delete from {table} where recordid in ({keys})"); }
        }
    }
}
