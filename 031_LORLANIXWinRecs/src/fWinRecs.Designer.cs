namespace LORLANIX.WinRecs
{
    partial class fWinRecs
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.menuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar();
            this.mnuFile = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem();
            this.mnuModules = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem();
            this.mnuRecentRecords = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem();
            this.mnuActions = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem();
            this.mnuActionsFind = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.mnuActionsNew = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.mnuActionsEdit = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.mnuActionsSave = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.mnuActionsCancel = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.mnuActionsDelete = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.mnuActionsVerify = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.mnuView = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem();
            this.mnuTools = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem();
            this.mnuMaintenance = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem();
            this.mnuOptions = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem();
            this.mnuLogOff = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.mnuExit = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.mnuViewModuleMenu = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.mnuViewActiveModule = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.mnuViewAbstractQueue = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.mnuViewIRRS_SubmitApprove = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.mnuViewIRRS_SubmitFail = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.mnuViewRecordInformation = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.mnuViewMessage = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.mnuViewChartList = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.mnuViewVisitHistory = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.mnuViewAssessmentLink = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.mnuViewChartVolume = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.mnuViewRequestHistory = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.mnuViewDeficiencyHistory = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.mnuViewDeficiencyComplete = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.mnuViewDeficiencyList = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.mnuViewGrouper = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.mnuViewZENVAFENRegister = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.mnuViewFieldAudit = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.mnuViewVolume = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.mnuViewChartActivity = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.mnuViewChartLocation = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.mnuViewRecordUpdateHistory = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.mnuViewInterchangeHistory = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.mnuViewFileCreateHistory = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.mnuViewFieldDefinition = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.menuBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuBar
            // 
            this.menuBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.menuBar.Items.AddRange(new Xceed.SmartUI.SmartItem[] { this.mnuFile, this.mnuModules, this.mnuRecentRecords, this.mnuActions, this.mnuView, this.mnuTools, this.mnuMaintenance, this.mnuOptions });
            this.menuBar.Location = new System.Drawing.Point(0, 0);
            this.menuBar.Name = "menuBar";
            this.menuBar.TabIndex = 0;
            this.menuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003Silver;
            // 
            // mnuFile
            // 
            this.mnuFile.Items.AddRange(new Xceed.SmartUI.SmartItem[] { this.mnuLogOff, this.mnuExit });
            this.mnuFile.Text = "File";
            this.mnuLogOff.Text = "Log Off";
            this.mnuLogOff.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mnuLogOff_Click);
            this.mnuExit.Text = "Exit";
            this.mnuExit.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mnuExit_Click);
            this.mnuModules.Text = "Modules";
            this.mnuRecentRecords.Text = "Recent Records";
            // 
            // mnuActions: the record commands on the dock window manager's active module
            // 
            this.mnuActions.Items.AddRange(new Xceed.SmartUI.SmartItem[] { this.mnuActionsFind, this.mnuActionsNew, this.mnuActionsEdit, this.mnuActionsSave, this.mnuActionsCancel, this.mnuActionsDelete, this.mnuActionsVerify });
            this.mnuActions.Text = "Actions";
            this.mnuActionsFind.Text = "Find";
            this.mnuActionsFind.ShortcutText = "F4";
            this.mnuActionsFind.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mnuActionsFind_Click);
            this.mnuActionsNew.Text = "New";
            this.mnuActionsNew.ShortcutText = "F5";
            this.mnuActionsNew.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mnuActionsNew_Click);
            this.mnuActionsEdit.Text = "Edit";
            this.mnuActionsEdit.ShortcutText = "F6";
            this.mnuActionsEdit.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mnuActionsEdit_Click);
            this.mnuActionsSave.Text = "Save";
            this.mnuActionsSave.ShortcutText = "F7";
            this.mnuActionsSave.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mnuActionsSave_Click);
            this.mnuActionsCancel.Text = "Cancel";
            this.mnuActionsCancel.ShortcutText = "F8";
            this.mnuActionsCancel.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mnuActionsCancel_Click);
            this.mnuActionsDelete.Text = "Delete";
            this.mnuActionsDelete.ShortcutText = "F9";
            this.mnuActionsDelete.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mnuActionsDelete_Click);
            this.mnuActionsVerify.Text = "Verify";
            this.mnuActionsVerify.ShortcutText = "F11";
            this.mnuActionsVerify.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.mnuActionsVerify_Click);
            // 
            // mnuView: the side panels of the dock window manager
            // 
            this.mnuView.Items.AddRange(new Xceed.SmartUI.SmartItem[] { this.mnuViewModuleMenu, this.mnuViewActiveModule, this.mnuViewAbstractQueue, this.mnuViewIRRS_SubmitApprove, this.mnuViewIRRS_SubmitFail, this.mnuViewRecordInformation, this.mnuViewMessage, this.mnuViewChartList, this.mnuViewVisitHistory, this.mnuViewAssessmentLink, this.mnuViewChartVolume, this.mnuViewRequestHistory, this.mnuViewDeficiencyHistory, this.mnuViewDeficiencyComplete, this.mnuViewDeficiencyList, this.mnuViewGrouper, this.mnuViewZENVAFENRegister, this.mnuViewFieldAudit, this.mnuViewVolume, this.mnuViewChartActivity, this.mnuViewChartLocation, this.mnuViewRecordUpdateHistory, this.mnuViewInterchangeHistory, this.mnuViewFileCreateHistory, this.mnuViewFieldDefinition });
            this.mnuView.Text = "&View";
            this.mnuViewModuleMenu.Text = "Module Menu";
            this.mnuViewActiveModule.Text = "Active Module";
            this.mnuViewAbstractQueue.Text = "Abstracting Queue";
            this.mnuViewIRRS_SubmitApprove.Text = "IRRS Submit Approve";
            this.mnuViewIRRS_SubmitFail.Text = "IRRS Submit Fail";
            this.mnuViewRecordInformation.Text = "Record Information";
            this.mnuViewMessage.Text = "Messages";
            this.mnuViewChartList.Text = "Chart List";
            this.mnuViewVisitHistory.Text = "Visit History";
            this.mnuViewAssessmentLink.Text = "Assessment Links";
            this.mnuViewChartVolume.Text = "Chart Volumes";
            this.mnuViewRequestHistory.Text = "Request History";
            this.mnuViewDeficiencyHistory.Text = "Deficiency History";
            this.mnuViewDeficiencyComplete.Text = "Deficiency Complete";
            this.mnuViewDeficiencyList.Text = "Deficiency List";
            this.mnuViewGrouper.Text = "Grouper";
            this.mnuViewZENVAFENRegister.Text = "ZENVAFEN Register";
            this.mnuViewFieldAudit.Text = "Field Audit";
            this.mnuViewVolume.Text = "Volumes";
            this.mnuViewChartActivity.Text = "Chart Activity";
            this.mnuViewChartLocation.Text = "Chart Location";
            this.mnuViewRecordUpdateHistory.Text = "Record Update History";
            this.mnuViewInterchangeHistory.Text = "Interchange History";
            this.mnuViewFileCreateHistory.Text = "File Create History";
            this.mnuViewFieldDefinition.Text = "Field Definition";
            this.mnuTools.Text = "Tools";
            this.mnuMaintenance.Text = "Maintenance";
            this.mnuOptions.Text = "Options";
            // 
            // fWinRecs
            // 
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.menuBar);
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fWinRecs_KeyDown);
            this.Name = "fWinRecs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WinRecs " + Global.WinRecsVersion;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.menuBar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar menuBar;
        internal Xceed.SmartUI.Controls.MenuBar.MainMenuItem mnuFile;
        internal Xceed.SmartUI.Controls.MenuBar.MainMenuItem mnuModules;
        internal Xceed.SmartUI.Controls.MenuBar.MainMenuItem mnuRecentRecords;
        internal Xceed.SmartUI.Controls.MenuBar.MainMenuItem mnuActions;
        internal Xceed.SmartUI.Controls.MenuBar.MenuItem mnuActionsFind;
        internal Xceed.SmartUI.Controls.MenuBar.MenuItem mnuActionsNew;
        internal Xceed.SmartUI.Controls.MenuBar.MenuItem mnuActionsEdit;
        internal Xceed.SmartUI.Controls.MenuBar.MenuItem mnuActionsSave;
        internal Xceed.SmartUI.Controls.MenuBar.MenuItem mnuActionsCancel;
        internal Xceed.SmartUI.Controls.MenuBar.MenuItem mnuActionsDelete;
        internal Xceed.SmartUI.Controls.MenuBar.MenuItem mnuActionsVerify;
        private Xceed.SmartUI.Controls.MenuBar.MainMenuItem mnuView;
        internal Xceed.SmartUI.Controls.MenuBar.MainMenuItem mnuTools;
        internal Xceed.SmartUI.Controls.MenuBar.MainMenuItem mnuMaintenance;
        internal Xceed.SmartUI.Controls.MenuBar.MainMenuItem mnuOptions;
        internal Xceed.SmartUI.Controls.MenuBar.MenuItem mnuLogOff;
        internal Xceed.SmartUI.Controls.MenuBar.MenuItem mnuExit;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mnuViewModuleMenu;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mnuViewActiveModule;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mnuViewAbstractQueue;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mnuViewIRRS_SubmitApprove;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mnuViewIRRS_SubmitFail;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mnuViewRecordInformation;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mnuViewMessage;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mnuViewChartList;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mnuViewVisitHistory;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mnuViewAssessmentLink;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mnuViewChartVolume;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mnuViewRequestHistory;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mnuViewDeficiencyHistory;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mnuViewDeficiencyComplete;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mnuViewDeficiencyList;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mnuViewGrouper;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mnuViewZENVAFENRegister;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mnuViewFieldAudit;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mnuViewVolume;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mnuViewChartActivity;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mnuViewChartLocation;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mnuViewRecordUpdateHistory;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mnuViewInterchangeHistory;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mnuViewFileCreateHistory;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem mnuViewFieldDefinition;
    }
}
