using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using Xceed.SmartUI;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The main window's modules: the dock window manager (cDockWindowManager: every module and side
    /// panel, the View menu), cCheckLogInStatus and the cWinRecsScreen*Menu builders; the Modules and
    /// recent-record menus and the dock's module menu open a module through cModuleCreate.
    /// </summary>
    public partial class fWinRecs
    {
        private cWinRecsScreenRecentMenu recentMenuBuilder;

        partial void BuildDockWindows()
        {
            cDockWindowManager dockWindowManager = cDockWindowManager.CreateInstance(this.CoreController);
            dockWindowManager.Build(this);
            dockWindowManager.ModuleSelected += this.dockWindowManager_ModuleSelected;
            cCheckLogInStatus.CreateInstance(this);
            this.WireViewMenu();
        }

        partial void BuildMenus()
        {
            this.recentMenuBuilder = new cWinRecsScreenRecentMenu(this);
            this.recentMenuBuilder.RecentVisitSelected += this.recentMenu_RecentVisitSelected;
            new cWinRecsScreenToolsMenu(this);
            new cWinRecsScreenMaintenanceMenu(this);
            new cWinRecsScreenOptionsMenu(this);
            new cWinRecsScreenModuleMenu(this);
        }

        partial void SaveDockWindows()
        {
            cDockWindowManager.GetInstance().Save();
            if (this.RecentMenu != null) { this.RecentMenu.Keep(); }
        }

        private void OpenModule(eModuleID moduleID, long recordKey)
        {
            if (!cCheckLogInStatus.GetInstance().Execute()) { return; }
            IModule module = cModuleCreate.Execute(this.CoreController, moduleID);
            // A module opened with no record offers the quick search when the profile's option is on.
            cSearchResult found = (recordKey > 0 || module == null) ? null : cShowQuickSearch.Execute(this.CoreController, module);
            if (found != null) { if (found.ModuleID == moduleID) { recordKey = found.RecordKey; } found.Dispose(); }
            if (recordKey > 0 && module != null)
            {
                cRecordLoad.Execute(module, recordKey);
            }
        }

        private void dockWindowManager_ModuleSelected(eModuleID moduleID)
        {
            this.OpenModule(moduleID, 0);
        }

        private void recentMenu_RecentVisitSelected(eModuleID moduleID, long recordKey)
        {
            this.OpenModule(moduleID, recordKey);
        }

        private void WireViewMenu()
        {
            this.mnuViewModuleMenu.Click += this.mnuViewModuleMenu_Click;
            this.mnuViewActiveModule.Click += this.mnuViewActiveModule_Click;
            this.mnuViewAbstractQueue.Click += this.mnuViewAbstractQueue_Click;
            this.mnuViewIRRS_SubmitApprove.Click += this.mnuViewIRRS_SubmitApprove_Click;
            this.mnuViewIRRS_SubmitFail.Click += this.mnuViewIRRS_SubmitFail_Click;
            this.mnuViewRecordInformation.Click += this.mnuViewRecordInformation_Click;
            this.mnuViewMessage.Click += this.mnuViewMessage_Click;
            this.mnuViewChartList.Click += this.mnuViewChartList_Click;
            this.mnuViewVisitHistory.Click += this.mnuViewVisitHistory_Click;
            this.mnuViewAssessmentLink.Click += this.mnuViewAssessmentLink_Click;
            this.mnuViewChartVolume.Click += this.mnuViewChartVolume_Click;
            this.mnuViewRequestHistory.Click += this.mnuViewRequestHistory_Click;
            this.mnuViewDeficiencyHistory.Click += this.mnuViewDeficiencyHistory_Click;
            this.mnuViewDeficiencyComplete.Click += this.mnuViewDeficiencyComplete_Click;
            this.mnuViewDeficiencyList.Click += this.mnuViewDeficiencyList_Click;
            this.mnuViewGrouper.Click += this.mnuViewGrouper_Click;
            this.mnuViewZENVAFENRegister.Click += this.mnuViewZENVAFENRegister_Click;
            this.mnuViewFieldAudit.Click += this.mnuViewFieldAudit_Click;
            this.mnuViewVolume.Click += this.mnuViewVolume_Click;
            this.mnuViewChartActivity.Click += this.mnuViewChartActivity_Click;
            this.mnuViewChartLocation.Click += this.mnuViewChartLocation_Click;
            this.mnuViewRecordUpdateHistory.Click += this.mnuViewRecordUpdateHistory_Click;
            this.mnuViewInterchangeHistory.Click += this.mnuViewInterchangeHistory_Click;
            this.mnuViewFileCreateHistory.Click += this.mnuViewFileCreateHistory_Click;
            this.mnuViewFieldDefinition.Click += this.mnuViewFieldDefinition_Click;
        }

        private void mnuViewModuleMenu_Click(object sender, SmartItemClickEventArgs e) => cDockWindowManager.GetInstance().ShowModuleMenuToolWindow();
        private void mnuViewActiveModule_Click(object sender, SmartItemClickEventArgs e) => cDockWindowManager.GetInstance().ShowActiveModuleToolWindow();
        private void mnuViewAbstractQueue_Click(object sender, SmartItemClickEventArgs e) => cDockWindowManager.GetInstance().ShowAbstractQueueToolWindow();
        private void mnuViewIRRS_SubmitApprove_Click(object sender, SmartItemClickEventArgs e) => cDockWindowManager.GetInstance().ShowIRRS_SubmitApproveToolWindow();
        private void mnuViewIRRS_SubmitFail_Click(object sender, SmartItemClickEventArgs e) => cDockWindowManager.GetInstance().ShowIRRS_SubmitFailToolWindow();
        private void mnuViewRecordInformation_Click(object sender, SmartItemClickEventArgs e) => cDockWindowManager.GetInstance().ShowRecordInformationToolWindow();
        private void mnuViewMessage_Click(object sender, SmartItemClickEventArgs e) => cDockWindowManager.GetInstance().ShowMessageToolWindow();
        private void mnuViewChartList_Click(object sender, SmartItemClickEventArgs e) => cDockWindowManager.GetInstance().ShowChartListToolWindow();
        private void mnuViewVisitHistory_Click(object sender, SmartItemClickEventArgs e) => cDockWindowManager.GetInstance().ShowVisitHistoryToolWindow();
        private void mnuViewAssessmentLink_Click(object sender, SmartItemClickEventArgs e) => cDockWindowManager.GetInstance().ShowAssessmentLinkToolWindow();
        private void mnuViewChartVolume_Click(object sender, SmartItemClickEventArgs e) => cDockWindowManager.GetInstance().ShowChartVolumeToolWindow();
        private void mnuViewRequestHistory_Click(object sender, SmartItemClickEventArgs e) => cDockWindowManager.GetInstance().ShowRequestHistoryToolWindow();
        private void mnuViewDeficiencyHistory_Click(object sender, SmartItemClickEventArgs e) => cDockWindowManager.GetInstance().ShowDeficiencyHistoryToolWindow();
        private void mnuViewDeficiencyComplete_Click(object sender, SmartItemClickEventArgs e) => cDockWindowManager.GetInstance().ShowDeficiencyCompleteToolWindow();
        private void mnuViewDeficiencyList_Click(object sender, SmartItemClickEventArgs e) => cDockWindowManager.GetInstance().ShowDeficiencyListToolWindow();
        private void mnuViewGrouper_Click(object sender, SmartItemClickEventArgs e) => cDockWindowManager.GetInstance().ShowGrouperToolWindow();
        private void mnuViewZENVAFENRegister_Click(object sender, SmartItemClickEventArgs e) => cDockWindowManager.GetInstance().ShowZENVAFENRegisterToolWindow();
        private void mnuViewFieldAudit_Click(object sender, SmartItemClickEventArgs e) => cDockWindowManager.GetInstance().ShowFieldAuditToolWindow();
        private void mnuViewVolume_Click(object sender, SmartItemClickEventArgs e) => cDockWindowManager.GetInstance().ShowVolumeToolWindow();
        private void mnuViewChartActivity_Click(object sender, SmartItemClickEventArgs e) => cDockWindowManager.GetInstance().ShowChartActivityToolWindow();
        private void mnuViewChartLocation_Click(object sender, SmartItemClickEventArgs e) => cDockWindowManager.GetInstance().ShowChartLocationToolWindow();
        private void mnuViewRecordUpdateHistory_Click(object sender, SmartItemClickEventArgs e) => cDockWindowManager.GetInstance().ShowRecordUpdateHistoryToolWindow();
        private void mnuViewInterchangeHistory_Click(object sender, SmartItemClickEventArgs e) => cDockWindowManager.GetInstance().ShowInterchangeHistoryToolWindow();
        private void mnuViewFileCreateHistory_Click(object sender, SmartItemClickEventArgs e) => cDockWindowManager.GetInstance().ShowFileCreateHistoryToolWindow();
        private void mnuViewFieldDefinition_Click(object sender, SmartItemClickEventArgs e) => cDockWindowManager.GetInstance().ShowFieldDefinitionToolWindow();

    }
}
