using System;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.WinRecs;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;
using Xunit;
using LookUp = WinRecs.Tests.LookUpCodesAndInstitutionTests;
using static WinRecs.Tests.RecordSaveTests;

namespace WinRecs.Tests
{
    /// <summary>
    /// Release of Information (Modules > Chart Maintainnce > Task) behind the licence check: a requester is made in Maintenance >
    /// Look Up (the ROI node's requester field opens its own screen), then a request for a chart is typed in the record grid with
    /// that requester and its received date (which numbers the request), saved, and found again by its number with Actions > Find.
    /// The window helpers are RecordSaveTests' and LookUpCodesAndInstitutionTests'.
    /// </summary>
    public class ReleaseOfInformationTests : IDisposable
    {
        public void Dispose() => Answering.Stop();

        [Fact]
        public void Request_ForARequesterMadeInLookUp_IsSavedWithItsNumberAndFoundAgain()
        {
            long requester = 0;
            fWinRecs maintenanceWindow = LookUp.Window();
            var messages = LookUp.Open(LookUp.Item(maintenanceWindow.mnuMaintenance, eMaintenanceWorkType.LookUp), maintenance =>
            {
                Node roi = LookUp.Nodes(LookUp.All(maintenance).OfType<SmartTreeView>().Single().Items).OfType<Node>()
                    .Single(n => n.Tag is eMaintenanceWorkAreaType && (eMaintenanceWorkAreaType)n.Tag == eMaintenanceWorkAreaType.CtrlFileROI);
                roi.Expanded = true;
                roi.Items.Cast<SmartItem>().Single(i => i.Text == "RequesterID").PerformClick();
                LookUp.Tool(maintenance, "tbNew");
                LookUp.Input(maintenance, "mibUserDisplayCode").InputText = "R54";
                LookUp.Input(maintenance, "mibUserDescription").InputText = "Law office 54";
                LookUp.Input(maintenance, "mibAddress").InputText = "1 Main St";
                LookUp.Input(maintenance, "mibCity").InputText = "Ottawa";
                LookUp.Input(maintenance, "mibValidFrom").InputText = "2024/01/01";
                LookUp.Input(maintenance, "mibValidTo").InputText = "2199/12/31";
                LookUp.Tool(maintenance, "tbSave");
                requester = LookUp.Elements(maintenance).RecordID;
            });
            maintenanceWindow.Dispose();
            Assert.Empty(messages);
            Assert.Equal("R54 Law office 54 1 Main St Ottawa", Scalar($"select usercode || ' ' || userdescription || ' ' || address || ' ' || city from lu_roi_requesters where recordid = {requester}"));

            // The next sign-in's client loads the look-up caches afresh (cCoreController preloads them once per process); this
            // test process holds them already, so they are loaded again as that session would.
            CachedLookUps.GetInstance().RefreshCache();
            fWinRecs window = SignedInWindow(out ICoreController controller);
            long chart = NewChart(window, controller, "A54ROI");
            IModule roiModule = OpenFromModulesMenu(window, controller, eModuleID.ReleaseInformation);
            window.mnuActionsNew.PerformClick();
            Type(roiModule, FieldKeysROI.ChartNumber, "A54ROI");
            Type(roiModule, FieldKeysROI.RequesterID, "R54");
            Type(roiModule, FieldKeysROI.RequestReceived, "2026/03/02");
            Shown.Clear();
            window.mnuActionsSave.PerformClick();
            Assert.Empty(Shown);
            long request = roiModule.ModuleDataAccess.RecordKey;
            string number = Scalar($"select requestnumber from roi_record where recordid = {request}");
            Assert.StartsWith("2026", number);
            Assert.Equal($"{chart} {requester} 2026/03/02 1 Main St Ottawa", Scalar("select patientid || ' ' || requesterid || ' ' || requestreceived || ' ' || " +
                $"requesteraddress || ' ' || requestercity from roi_record where recordid = {request}"));
            window.Dispose();

            // Signed in again: the request found by its number.
            window = SignedInWindow(out controller);
            roiModule = OpenFromModulesMenu(window, controller, eModuleID.ReleaseInformation);
            WithFind(controller, number, window.mnuActionsFind, PickTheChart, eModuleID.ReleaseInformation, FieldKeysROI.RequestNumber);
            Assert.Equal(request, roiModule.ModuleDataAccess.RecordKey);
            Assert.Equal("R54", roiModule.GetFieldElement(FieldKeysROI.RequesterID)[eFieldValueKey.Display]);
            window.Dispose();
        }
    }
}
