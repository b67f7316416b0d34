using System;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using Xceed.SmartUI;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The main window: an MDI host for the dock window manager's module and side panels, with the
    /// main menu bar (File, Modules, Recent Records, View, Tools, Maintenance, Options). Written from
    /// its callers: cDynamicLoad (ctor, LogOff), the cWinRecsScreen*Menu builders (CoreController,
    /// mnu* items, RecentMenu) and cCheckLogInStatus (Close).
    /// </summary>
    public partial class fWinRecs : Form
    {
        private cWinRecsScreenRecentMenu recentMenuBuilder;

        public fWinRecs(eLaunchCode launchCode, ICoreController coreController)
        {
            this.LaunchCode = launchCode;
            this.CoreController = coreController;
            this.InitializeComponent();
            this.SetMenuText();
        }

        public ICoreController CoreController { get; private set; }

        public eLaunchCode LaunchCode { get; private set; }

        /// <summary>
        /// True when the user chose File > Log Off: cDynamicLoad then returns LogOff and sign-in is
        /// shown again; closing any other way ends the program.
        /// </summary>
        public bool LogOff { get; private set; }

        /// <summary>
        /// The user's recent records; set by cWinRecsScreenRecentMenu, kept on close.
        /// </summary>
        internal cRecentMenu RecentMenu { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The dock manager hosts every module and side panel, so it is built before the menus
            // (the Modules menu may open the last module at once).
            cDockWindowManager dockWindowManager = cDockWindowManager.CreateInstance(this.CoreController);
            dockWindowManager.Build(this);
            dockWindowManager.ModuleSelected += this.dockWindowManager_ModuleSelected;
            cCheckLogInStatus.CreateInstance(this);

            this.recentMenuBuilder = new cWinRecsScreenRecentMenu(this);
            this.recentMenuBuilder.RecentVisitSelected += this.recentMenu_RecentVisitSelected;
            new cWinRecsScreenToolsMenu(this);
            new cWinRecsScreenMaintenanceMenu(this);
            new cWinRecsScreenOptionsMenu(this);
            new cWinRecsScreenModuleMenu(this);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel) { return; }
            // Panel settings, the dock layout and the recent list are written back for the user.
            cDockWindowManager.GetInstance().Save();
            if (this.RecentMenu != null) { this.RecentMenu.Keep(); }
        }

        private void SetMenuText()
        {
            IStringResource text = this.CoreController.CoreControlDetail.StringResource;
            this.mnuFile.Text = text[eStringResourceMenus.File];
            this.mnuLogOff.Text = text[eStringResourceMenus.LogOff];
            this.mnuExit.Text = text[eStringResourceMenus.Exit];
            this.mnuModules.Text = text[eStringResourceMenus.Modules];
            this.mnuRecentRecords.Text = text[eStringResourceMenus.RecentRecords];
            this.mnuViewModuleMenu.Text = text[eStringResourceMenus.ViewModuleMenu];
            this.mnuTools.Text = text[eStringResourceMenus.Tools];
            this.mnuMaintenance.Text = text[eStringResourceMenus.Maintenance];
            this.mnuOptions.Text = text[eStringResourceMenus.Options];
        }

        private void OpenModule(eModuleID moduleID, long recordKey)
        {
            if (!cCheckLogInStatus.GetInstance().Execute()) { return; }
            IModule module = cModuleCreate.Execute(this.CoreController, moduleID);
            if (recordKey > 0 && module != null)
            {
                cRecordLoad.Execute(module, recordKey);
            }
        }

        #region menu and panel events

        private void dockWindowManager_ModuleSelected(eModuleID moduleID)
        {
            this.OpenModule(moduleID, 0);
        }

        private void recentMenu_RecentVisitSelected(eModuleID moduleID, long recordKey)
        {
            this.OpenModule(moduleID, recordKey);
        }

        private void mnuLogOff_Click(object sender, SmartItemClickEventArgs e)
        {
            this.LogOff = true;
            this.Close();
        }

        private void mnuExit_Click(object sender, SmartItemClickEventArgs e)
        {
            this.LogOff = false;
            this.Close();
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

        #endregion
    }
}
