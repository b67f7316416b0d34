using System;
using System.Data;
using System.Reflection;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.WinRecs;
using Xunit;
using static WinRecs.Tests.RecordSaveTests;

namespace WinRecs.Tests
{
    /// <summary>
    /// Actions > New of the interRAI and mental health assessments behind the licence check: the referral request (IRRS_0R) asks
    /// for a chart with no current interRAI assessment and starts its record for the chart picked; a quarterly mental health
    /// assessment (MHRSQ) asks for the chart's current assessment, which a chart without one does not have; a short stay (MHRSS)
    /// starts its link for a picked chart, a change in status and a discharge take the admission's. The window helpers are
    /// RecordSaveTests'.
    /// </summary>
    public class AssessmentNewTests : IDisposable
    {
        public void Dispose() => Answering.Stop();

        [Fact]
        public void New_ReferralRequestStartsForThePickedChart_AndAQuarterlyFindsNoCurrentAssessment()
        {
            fWinRecs window = SignedInWindow(out ICoreController controller);
            long chart = NewChart(window, controller, "A54IRRS");
            IModule referral = OpenFromModulesMenu(window, controller, eModuleID.CurrentIRRS_0R);
            WithFind(controller, "A54IRRS", window.mnuActionsNew, PickTheChart);
            Assert.Equal(eRecordState.New, referral.ModuleElement.RecordElement.RecordState);
            Assert.Equal(chart.ToString(), referral.GetFieldElement(FieldKeysIRRS_LTC.CaseRecordNum)[eFieldValueKey.System]);

            // The quarterly's search is over the mental health assessments: the chart has none, so the list is empty.
            IModule quarterly = OpenFromModulesMenu(window, controller, eModuleID.CurrentMHRSQ);
            int listed = -1;
            WithFind(controller, "A54IRRS", window.mnuActionsNew, find =>
            {
                var searcher = (cRecordSearcher)typeof(fFind).GetMethod("SetUpRecordSearch", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(find, null);
                listed = searcher.Query().Tables[0].Rows.Count;
            }, eModuleID.CurrentMHRSA, FieldKeysMHRS.ChartNumber);
            Assert.Equal(0, listed);
            Assert.Equal(eRecordState.Idle, quarterly.ModuleElement.RecordElement.RecordState);
            window.Dispose();
        }

        [Fact]
        public void New_ShortStayAsksForAChart_ChangeInStatusAndDischargeForTheAdmissionsLink()
        {
            fWinRecs window = SignedInWindow(out ICoreController controller);
            long chart = NewChart(window, controller, "A54MHRSS");
            IModule shortStay = OpenFromModulesMenu(window, controller, eModuleID.CurrentMHRSS);
            WithFind(controller, "A54MHRSS", window.mnuActionsNew, PickTheChart);
            Assert.Equal(chart.ToString(), shortStay.GetFieldElement(FieldKeysMHRS.ChartNumber)[eFieldValueKey.System]);

            IModule admission = OpenFromModulesMenu(window, controller, eModuleID.CurrentMHRSA);
            WithFind(controller, "A54MHRSS", window.mnuActionsNew, PickTheChart);
            Type(admission, FieldKeysMHRS.X50i, "1");
            Type(admission, FieldKeysMHRS.A3b, "1");
            window.mnuActionsSave.PerformClick();
            foreach (eModuleID assessment in new[] { eModuleID.CurrentMHRSC, eModuleID.CurrentMHRSD })
            {
                IModule module = OpenFromModulesMenu(window, controller, assessment);
                WithFind(controller, "A54MHRSS", window.mnuActionsNew, PickTheChart, eModuleID.CurrentMHRSA, FieldKeysMHRS.ChartNumber);
                Assert.Equal(admission.ModuleDataAccess.RecordKey, module.ModuleDataAccess.LinkKey);
            }
            window.Dispose();
        }

        [Fact]
        public void New_AcceptanceAsksForAChart_FlowsheetReportsAndUpdateRecordForTheStaysLink()
        {
            fWinRecs window = SignedInWindow(out ICoreController controller);
            long chart = NewChart(window, controller, "A64NEW");
            IModule acceptance = OpenFromModulesMenu(window, controller, eModuleID.CurrentZENVAFEN_Register);
            WithFind(controller, "A64NEW", window.mnuActionsNew, PickTheChart);
            Assert.Equal(chart.ToString(), acceptance.GetFieldElement(FieldKeysZENVAFEN.ChartNumber)[eFieldValueKey.System]);

            // The VALREFEN flowsheet and reports search the chart's admissions, the CCRS update record its filed admissions: it has none.
            foreach (eModuleID linked in new[] { eModuleID.CurrentVALREFEN_Interim, eModuleID.CurrentVALREFEN_Disch, eModuleID.CurrentVALREFEN_Post, eModuleID.CurrentVALREFEN_Follow, eModuleID.CurrentCCRS_17 })
            {
                IModule module = OpenFromModulesMenu(window, controller, linked);
                bool ccrs = linked == eModuleID.CurrentCCRS_17;
                int listed = -1;
                WithFind(controller, ccrs ? "A64NEW" : chart.ToString(), window.mnuActionsNew, find =>
                {
                    var searcher = (cRecordSearcher)typeof(fFind).GetMethod("SetUpRecordSearch", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(find, null);
                    listed = searcher.Query().Tables[0].Rows.Count;
                }, ccrs ? eModuleID.CurrentCCRS_08 : eModuleID.CurrentVALREFEN_Admit, ccrs ? FieldKeysCCRS.ChartNumber : FieldKeysVALREFEN.ChartNumber);
                Assert.Equal(0, listed);
                Assert.Equal(eRecordState.Idle, module.ModuleElement.RecordElement.RecordState);
            }
            window.Dispose();
        }
    }
}