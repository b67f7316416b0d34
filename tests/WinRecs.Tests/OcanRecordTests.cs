using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.WinRecs;
using Xunit;
using static WinRecs.Tests.RecordSaveTests;

namespace WinRecs.Tests
{
    /// <summary>
    /// OCAN Core (Modules menu) behind the licence check: Actions > New asks for the chart, the form typed in the record grid is
    /// saved as an OCAN Core record of that chart with its fields in the module's own table, and is found again by the chart
    /// after signing in again. The window helpers are RecordSaveTests'.
    /// </summary>
    public class OcanRecordTests : IDisposable
    {
        public void Dispose() => Answering.Stop();

        [Fact]
        public void OcanCore_ForAPickedChart_IsSavedWithItsFieldsAndFoundAgain()
        {
            fWinRecs window = SignedInWindow(out ICoreController controller);
            long chart = NewChart(window, controller, "A54OCAN");
            IModule ocan = OpenFromModulesMenu(window, controller, eModuleID.CurrentOCAN_Core);
            WithFind(controller, "A54OCAN", window.mnuActionsNew, PickTheChart);
            Type(ocan, FieldKeysOCAN.StartDate, "2026/03/02");
            Type(ocan, FieldKeysOCAN.CompletionDate, "2026/03/05");
            Type(ocan, FieldKeysOCAN.PreferredName, "Sam");
            Shown.Clear();
            window.mnuActionsSave.PerformClick();
            Assert.Empty(Shown);
            long record = ocan.ModuleDataAccess.RecordKey;
            Assert.Equal($"600000 600000 {chart}", Scalar($"select apptype || ' ' || appid || ' ' || patientid from vh_record where recordid = {record}"));
            Assert.Equal("2026/03/02 2026/03/05 Sam", Scalar($"select startdate || ' ' || completiondate || ' ' || preferredname from ocan_abstract where recordid = {record}"));
            window.Dispose();

            // Signed in again: the form found by its chart.
            window = SignedInWindow(out controller);
            ocan = OpenFromModulesMenu(window, controller, eModuleID.CurrentOCAN_Core);
            WithFind(controller, "A54OCAN", window.mnuActionsFind, PickTheChart, eModuleID.CurrentOCAN_Core, FieldKeysOCAN.ChartNumber);
            Assert.Equal(record, ocan.ModuleDataAccess.RecordKey);
            Assert.Equal("Sam", ocan.GetFieldElement(FieldKeysOCAN.PreferredName)[eFieldValueKey.Display]);
            window.Dispose();
        }
    }
}
