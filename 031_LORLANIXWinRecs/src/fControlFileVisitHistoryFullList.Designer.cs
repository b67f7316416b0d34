namespace LORLANIX.WinRecs
{
    partial class fControlFileVisitHistoryFullList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fControlFileVisitHistoryList));
            this.pnlHistory = new System.Windows.Forms.Panel();
            this.maintenanceHistory1 = new LORLANIX.WinRecs.MaintenanceHistory();
            this.splitHistory = new System.Windows.Forms.Splitter();
            this.pnlControlFile = new System.Windows.Forms.Panel();
            this.pnlFieldSetting = new System.Windows.Forms.Panel();
            this.splitGroupList = new System.Windows.Forms.Splitter();
            this.pnlGroupList = new System.Windows.Forms.Panel();
            this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
            this.separatorTool1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
            this.tbRecordLabel = new Xceed.SmartUI.Controls.ToolBar.LabelTool("No Record Selected");
            this.smartMenuBar1 = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
            this.mnuFile = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("File");
            this.mnuResetStatus = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Re-set File Create Status", 0);
            this.tbSave = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.tbCancel = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.tbReports = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.controlFileVisitHistoryListFull1 = new LORLANIX.WinRecs.ControlFileVisitHistoryListFull();
            this.controlFileVisitHistoryList1 = new LORLANIX.WinRecs.ControlFileVisitHistoryList();
            this.pnlHistory.SuspendLayout();
            this.pnlControlFile.SuspendLayout();
            this.pnlFieldSetting.SuspendLayout();
            this.pnlGroupList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smartMenuBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHistory
            // 
            this.pnlHistory.Controls.Add(this.maintenanceHistory1);
            this.pnlHistory.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlHistory.Location = new System.Drawing.Point(924, 0);
            this.pnlHistory.Name = "pnlHistory";
            this.pnlHistory.Size = new System.Drawing.Size(150, 565);
            this.pnlHistory.TabIndex = 69;
            // 
            // maintenanceHistory1
            // 
            this.maintenanceHistory1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maintenanceHistory1.Location = new System.Drawing.Point(0, 0);
            this.maintenanceHistory1.Name = "maintenanceHistory1";
            this.maintenanceHistory1.Size = new System.Drawing.Size(150, 565);
            this.maintenanceHistory1.TabIndex = 67;
            // 
            // splitHistory
            // 
            this.splitHistory.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitHistory.Location = new System.Drawing.Point(921, 0);
            this.splitHistory.Name = "splitHistory";
            this.splitHistory.Size = new System.Drawing.Size(3, 565);
            this.splitHistory.TabIndex = 70;
            this.splitHistory.TabStop = false;
            // 
            // pnlControlFile
            // 
            this.pnlControlFile.Controls.Add(this.pnlFieldSetting);
            this.pnlControlFile.Controls.Add(this.splitGroupList);
            this.pnlControlFile.Controls.Add(this.pnlGroupList);
            this.pnlControlFile.Controls.Add(this.smartToolBar1);
            this.pnlControlFile.Controls.Add(this.smartMenuBar1);
            this.pnlControlFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControlFile.Location = new System.Drawing.Point(0, 0);
            this.pnlControlFile.Name = "pnlControlFile";
            this.pnlControlFile.Size = new System.Drawing.Size(921, 565);
            this.pnlControlFile.TabIndex = 71;
            // 
            // pnlFieldSetting
            // 
            this.pnlFieldSetting.Controls.Add(this.controlFileVisitHistoryList1);
            this.pnlFieldSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFieldSetting.Location = new System.Drawing.Point(166, 68);
            this.pnlFieldSetting.Name = "pnlFieldSetting";
            this.pnlFieldSetting.Size = new System.Drawing.Size(755, 497);
            this.pnlFieldSetting.TabIndex = 114;
            // 
            // splitGroupList
            // 
            this.splitGroupList.Location = new System.Drawing.Point(163, 68);
            this.splitGroupList.MinExtra = 10;
            this.splitGroupList.MinSize = 10;
            this.splitGroupList.Name = "splitGroupList";
            this.splitGroupList.Size = new System.Drawing.Size(3, 497);
            this.splitGroupList.TabIndex = 113;
            this.splitGroupList.TabStop = false;
            // 
            // pnlGroupList
            // 
            this.pnlGroupList.Controls.Add(this.controlFileVisitHistoryListFull1);
            this.pnlGroupList.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlGroupList.Location = new System.Drawing.Point(0, 68);
            this.pnlGroupList.Name = "pnlGroupList";
            this.pnlGroupList.Size = new System.Drawing.Size(163, 497);
            this.pnlGroupList.TabIndex = 112;
            // 
            // smartToolBar1
            // 
            this.smartToolBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.tbSave,
            this.tbCancel,
            this.tbReports,
            this.separatorTool1,
            this.tbRecordLabel});
            this.smartToolBar1.Location = new System.Drawing.Point(0, 26);
            this.smartToolBar1.Name = "smartToolBar1";
            this.smartToolBar1.Size = new System.Drawing.Size(921, 42);
            this.smartToolBar1.TabIndex = 106;
            this.smartToolBar1.Text = "smartToolBar1";
            this.smartToolBar1.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
            // 
            // separatorTool1
            // 
            this.separatorTool1.Name = "separatorTool1";
            // 
            // tbRecordLabel
            // 
            this.tbRecordLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRecordLabel.Name = "tbRecordLabel";
            this.tbRecordLabel.Text = "No Record Selected";
            // 
            // smartMenuBar1
            // 
            this.smartMenuBar1.Cursor = System.Windows.Forms.Cursors.Default;
            this.smartMenuBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.mnuFile});
            this.smartMenuBar1.Location = new System.Drawing.Point(0, 0);
            this.smartMenuBar1.Name = "smartMenuBar1";
            this.smartMenuBar1.Size = new System.Drawing.Size(921, 26);
            this.smartMenuBar1.TabIndex = 104;
            this.smartMenuBar1.Text = "smartMenuBar1";
            this.smartMenuBar1.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
            this.smartMenuBar1.Visible = false;
            // 
            // mnuFile
            // 
            this.mnuFile.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.mnuResetStatus});
            this.mnuFile.Name = "mnuFile2";
            this.mnuFile.Text = "File";
            // 
            // mnuResetStatus
            // 
            this.mnuResetStatus.ImageIndex = 0;
            this.mnuResetStatus.Name = "mnuWinRecsMenu";
            this.mnuResetStatus.Text = "Re-set File Create Status";
            // 
            // tbSave
            // 
            this.tbSave.Image = ((System.Drawing.Image)(resources.GetObject("tbSave.Image")));
            this.tbSave.Name = "tool5";
            this.tbSave.ToolTipText = "Save [F7]";
            // 
            // tbCancel
            // 
            this.tbCancel.Image = ((System.Drawing.Image)(resources.GetObject("tbCancel.Image")));
            this.tbCancel.Name = "tool6";
            this.tbCancel.ToolTipText = "Cancel [F8]";
            // 
            // tbReports
            // 
            this.tbReports.Image = ((System.Drawing.Image)(resources.GetObject("tbReports.Image")));
            this.tbReports.Name = "tool9";
            this.tbReports.ToolTipText = "Reports  [F10]";
            // 
            // controlFileVisitHistoryListFull1
            // 
            this.controlFileVisitHistoryListFull1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlFileVisitHistoryListFull1.Location = new System.Drawing.Point(0, 0);
            this.controlFileVisitHistoryListFull1.Name = "controlFileVisitHistoryListFull1";
            this.controlFileVisitHistoryListFull1.Size = new System.Drawing.Size(163, 497);
            this.controlFileVisitHistoryListFull1.TabIndex = 1;
            // 
            // controlFileVisitHistoryList1
            // 
            this.controlFileVisitHistoryList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlFileVisitHistoryList1.Location = new System.Drawing.Point(0, 0);
            this.controlFileVisitHistoryList1.Name = "controlFileVisitHistoryList1";
            this.controlFileVisitHistoryList1.Size = new System.Drawing.Size(755, 497);
            this.controlFileVisitHistoryList1.TabIndex = 1;
            // 
            // fControlFileVisitHistoryList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1074, 565);
            this.Controls.Add(this.pnlControlFile);
            this.Controls.Add(this.splitHistory);
            this.Controls.Add(this.pnlHistory);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "fControlFileVisitHistoryList";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Control File Options";
            this.pnlHistory.ResumeLayout(false);
            this.pnlControlFile.ResumeLayout(false);
            this.pnlFieldSetting.ResumeLayout(false);
            this.pnlGroupList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smartMenuBar1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.Panel pnlHistory;
        private MaintenanceHistory maintenanceHistory1;
        private System.Windows.Forms.Splitter splitHistory;
        private System.Windows.Forms.Panel pnlControlFile;
        private System.Windows.Forms.Panel pnlFieldSetting;
        private System.Windows.Forms.Splitter splitGroupList;
        private System.Windows.Forms.Panel pnlGroupList;
        private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
        private Xceed.SmartUI.Controls.ToolBar.Tool tbSave;
        private Xceed.SmartUI.Controls.ToolBar.Tool tbCancel;
        private Xceed.SmartUI.Controls.ToolBar.Tool tbReports;
        private Xceed.SmartUI.Controls.ToolBar.LabelTool tbRecordLabel;
        private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar smartMenuBar1;
        public Xceed.SmartUI.Controls.MenuBar.MainMenuItem mnuFile;
        public Xceed.SmartUI.Controls.MenuBar.MenuItem mnuResetStatus;
        private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool1;
        private ControlFileVisitHistoryListFull controlFileVisitHistoryListFull1;
        private ControlFileVisitHistoryList controlFileVisitHistoryList1;
    }
}
