namespace LORLANIX.WinRecs
{
    partial class fFileCreateInsertUpdateCJRR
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fFileCreateInsertUpdateCJRR));
            this.tsEMT = new System.Windows.Forms.ToolStrip();
            this.tsbBatchVerify = new System.Windows.Forms.ToolStripButton();
            this.tsbFileCreate = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbBatchReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbChkLock = new System.Windows.Forms.ToolStripButton();
            this.tsbClrLock = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbReset = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbWorkStandard = new System.Windows.Forms.ToolStripButton();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlSummary = new System.Windows.Forms.Panel();
            this.fc_Data = new FC_CJRR_CIHI_InsertUpdateData();
            this.pnlSettings = new System.Windows.Forms.Panel();
            this.fc_Control = new FC_CJRR_CIHI_InsertUpdate();
            this.pnlStatus = new System.Windows.Forms.Panel();
            this.lblProgress = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.spcMessages = new System.Windows.Forms.SplitContainer();
            this.batchFileMessageList = new BatchFileMessageList();
            this.spcModule = new System.Windows.Forms.SplitContainer();
            this.pnlModule = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tbSave = new System.Windows.Forms.ToolStripButton();
            this.tbCancel = new System.Windows.Forms.ToolStripButton();
            this.tlStatus = new System.Windows.Forms.ToolStripLabel();
            this.tbVerify = new System.Windows.Forms.ToolStripButton();
            this.tbReports = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tbTools = new System.Windows.Forms.ToolStripDropDownButton();
            this.tmuMessageList = new System.Windows.Forms.ToolStripMenuItem();
            this.tmuChartInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.tmuVisitH = new System.Windows.Forms.ToolStripMenuItem();
            this.tmuAssessLinks = new System.Windows.Forms.ToolStripMenuItem();
            this.tmuVolumeList = new System.Windows.Forms.ToolStripMenuItem();
            this.tmuRequestHist = new System.Windows.Forms.ToolStripMenuItem();
            this.tmuDefHist = new System.Windows.Forms.ToolStripMenuItem();
            this.tmuChartDef = new System.Windows.Forms.ToolStripMenuItem();
            this.tmuGrouper = new System.Windows.Forms.ToolStripMenuItem();
            this.tmuZENVAFENRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.tmuChartAct = new System.Windows.Forms.ToolStripMenuItem();
            this.tmuFieldAuditHist = new System.Windows.Forms.ToolStripMenuItem();
            this.tmuRecordHist = new System.Windows.Forms.ToolStripMenuItem();
            this.tmuInterfaceHist = new System.Windows.Forms.ToolStripMenuItem();
            this.tmuFileHist = new System.Windows.Forms.ToolStripMenuItem();
            this.tmuFieldDef = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlTools = new System.Windows.Forms.Panel();
            this.tsEMT.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlSummary.SuspendLayout();
            this.pnlSettings.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spcMessages)).BeginInit();
            this.spcMessages.Panel1.SuspendLayout();
            this.spcMessages.Panel2.SuspendLayout();
            this.spcMessages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spcModule)).BeginInit();
            this.spcModule.Panel1.SuspendLayout();
            this.spcModule.Panel2.SuspendLayout();
            this.spcModule.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsEMT
            // 
            this.tsEMT.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsEMT.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbBatchVerify,
            this.tsbFileCreate,
            this.toolStripSeparator2,
            this.tsbBatchReport,
            this.toolStripSeparator3,
            this.tsbChkLock,
            this.tsbClrLock,
            this.toolStripSeparator1,
            this.tsbReset,
            this.toolStripSeparator5,
            this.tsbWorkStandard});
            this.tsEMT.Location = new System.Drawing.Point(0, 0);
            this.tsEMT.Name = "tsEMT";
            this.tsEMT.Size = new System.Drawing.Size(1101, 39);
            this.tsEMT.TabIndex = 2;
            // 
            // tsbBatchVerify
            // 
            this.tsbBatchVerify.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbBatchVerify.Image = ((System.Drawing.Image)(resources.GetObject("tsbBatchVerify.Image")));
            this.tsbBatchVerify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBatchVerify.Name = "tsbBatchVerify";
            this.tsbBatchVerify.Size = new System.Drawing.Size(36, 36);
            this.tsbBatchVerify.ToolTipText = "Batch Verify [Shift+F11]";
            // 
            // tsbFileCreate
            // 
            this.tsbFileCreate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFileCreate.Image = ((System.Drawing.Image)(resources.GetObject("tsbFileCreate.Image")));
            this.tsbFileCreate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFileCreate.Name = "tsbFileCreate";
            this.tsbFileCreate.Size = new System.Drawing.Size(36, 36);
            this.tsbFileCreate.ToolTipText = "Create File [F12]";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // tsbBatchReport
            // 
            this.tsbBatchReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbBatchReport.Image = ((System.Drawing.Image)(resources.GetObject("tsbBatchReport.Image")));
            this.tsbBatchReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBatchReport.Name = "tsbBatchReport";
            this.tsbBatchReport.Size = new System.Drawing.Size(36, 36);
            this.tsbBatchReport.ToolTipText = "Batch Reports [Shift+F10]";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // tsbChkLock
            // 
            this.tsbChkLock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbChkLock.Image = ((System.Drawing.Image)(resources.GetObject("tsbChkLock.Image")));
            this.tsbChkLock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbChkLock.Name = "tsbChkLock";
            this.tsbChkLock.Size = new System.Drawing.Size(36, 36);
            this.tsbChkLock.ToolTipText = "Check Record Locks";
            // 
            // tsbClrLock
            // 
            this.tsbClrLock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbClrLock.Image = ((System.Drawing.Image)(resources.GetObject("tsbClrLock.Image")));
            this.tsbClrLock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClrLock.Name = "tsbClrLock";
            this.tsbClrLock.Size = new System.Drawing.Size(36, 36);
            this.tsbClrLock.ToolTipText = "Clear Record Locks";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // tsbReset
            // 
            this.tsbReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbReset.Image = ((System.Drawing.Image)(resources.GetObject("tsbReset.Image")));
            this.tsbReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbReset.Name = "tsbReset";
            this.tsbReset.Size = new System.Drawing.Size(36, 36);
            this.tsbReset.ToolTipText = "Re-set File Status";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 39);
            // 
            // tsbWorkStandard
            // 
            this.tsbWorkStandard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbWorkStandard.Image = ((System.Drawing.Image)(resources.GetObject("tsbWorkStandard.Image")));
            this.tsbWorkStandard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbWorkStandard.Name = "tsbWorkStandard";
            this.tsbWorkStandard.Size = new System.Drawing.Size(36, 36);
            this.tsbWorkStandard.ToolTipText = "Work in Standard Environment";
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.pnlSummary);
            this.pnlLeft.Controls.Add(this.pnlSettings);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 39);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(277, 705);
            this.pnlLeft.TabIndex = 3;
            // 
            // pnlSummary
            // 
            this.pnlSummary.Controls.Add(this.fc_Data);
            this.pnlSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSummary.Location = new System.Drawing.Point(0, 202);
            this.pnlSummary.Name = "pnlSummary";
            this.pnlSummary.Size = new System.Drawing.Size(277, 503);
            this.pnlSummary.TabIndex = 1;
            // 
            // fc_Data
            // 
            this.fc_Data.BatchRecordCountH = 0;
            this.fc_Data.BatchRecordCountK = 0;
            this.fc_Data.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fc_Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fc_Data.Location = new System.Drawing.Point(0, 0);
            this.fc_Data.Name = "fc_Data";
            this.fc_Data.Size = new System.Drawing.Size(277, 503);
            this.fc_Data.TabIndex = 0;
            // 
            // pnlSettings
            // 
            this.pnlSettings.Controls.Add(this.fc_Control);
            this.pnlSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSettings.Location = new System.Drawing.Point(0, 0);
            this.pnlSettings.Name = "pnlSettings";
            this.pnlSettings.Size = new System.Drawing.Size(277, 202);
            this.pnlSettings.TabIndex = 0;
            // 
            // fc_Control
            // 
            this.fc_Control.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fc_Control.Location = new System.Drawing.Point(0, 0);
            this.fc_Control.Name = "fc_Control";
            this.fc_Control.Size = new System.Drawing.Size(277, 202);
            this.fc_Control.TabIndex = 0;
            // 
            // pnlStatus
            // 
            this.pnlStatus.Controls.Add(this.lblProgress);
            this.pnlStatus.Controls.Add(this.progressBar);
            this.pnlStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlStatus.Location = new System.Drawing.Point(277, 39);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(824, 46);
            this.pnlStatus.TabIndex = 6;
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgress.Location = new System.Drawing.Point(5, 5);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(128, 13);
            this.lblProgress.TabIndex = 4;
            this.lblProgress.Text = "No Records Selected";
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(5, 23);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(814, 18);
            this.progressBar.TabIndex = 0;
            // 
            // spcMessages
            // 
            this.spcMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcMessages.Location = new System.Drawing.Point(277, 85);
            this.spcMessages.Name = "spcMessages";
            // 
            // spcMessages.Panel1
            // 
            this.spcMessages.Panel1.Controls.Add(this.batchFileMessageList);
            // 
            // spcMessages.Panel2
            // 
            this.spcMessages.Panel2.Controls.Add(this.spcModule);
            this.spcMessages.Size = new System.Drawing.Size(824, 659);
            this.spcMessages.SplitterDistance = 235;
            this.spcMessages.TabIndex = 7;
            // 
            // batchFileMessageList
            // 
            this.batchFileMessageList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.batchFileMessageList.Location = new System.Drawing.Point(0, 0);
            this.batchFileMessageList.Name = "batchFileMessageList";
            this.batchFileMessageList.Size = new System.Drawing.Size(235, 659);
            this.batchFileMessageList.TabIndex = 0;
            // 
            // spcModule
            // 
            this.spcModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcModule.Location = new System.Drawing.Point(0, 0);
            this.spcModule.Name = "spcModule";
            this.spcModule.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spcModule.Panel1
            // 
            this.spcModule.Panel1.Controls.Add(this.pnlModule);
            this.spcModule.Panel1.Controls.Add(this.toolStrip1);
            // 
            // spcModule.Panel2
            // 
            this.spcModule.Panel2.Controls.Add(this.pnlTools);
            this.spcModule.Size = new System.Drawing.Size(585, 659);
            this.spcModule.SplitterDistance = 502;
            this.spcModule.TabIndex = 1;
            // 
            // pnlModule
            // 
            this.pnlModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlModule.Location = new System.Drawing.Point(0, 39);
            this.pnlModule.Name = "pnlModule";
            this.pnlModule.Size = new System.Drawing.Size(585, 463);
            this.pnlModule.TabIndex = 4;
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbSave,
            this.tbCancel,
            this.tlStatus,
            this.tbVerify,
            this.tbReports,
            this.toolStripSeparator4,
            this.tbTools});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(585, 39);
            this.toolStrip1.TabIndex = 3;
            // 
            // tbSave
            // 
            this.tbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbSave.Image = ((System.Drawing.Image)(resources.GetObject("tbSave.Image")));
            this.tbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbSave.Name = "tbSave";
            this.tbSave.Size = new System.Drawing.Size(36, 36);
            this.tbSave.ToolTipText = "Save [F7]";
            // 
            // tbCancel
            // 
            this.tbCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbCancel.Image = ((System.Drawing.Image)(resources.GetObject("tbCancel.Image")));
            this.tbCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbCancel.Name = "tbCancel";
            this.tbCancel.Size = new System.Drawing.Size(36, 36);
            // 
            // tlStatus
            // 
            this.tlStatus.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tlStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tlStatus.Name = "tlStatus";
            this.tlStatus.Size = new System.Drawing.Size(102, 36);
            this.tlStatus.Text = "Record State: IDLE";
            // 
            // tbVerify
            // 
            this.tbVerify.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbVerify.Image = ((System.Drawing.Image)(resources.GetObject("tbVerify.Image")));
            this.tbVerify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbVerify.Name = "tbVerify";
            this.tbVerify.Size = new System.Drawing.Size(36, 36);
            this.tbVerify.ToolTipText = "Record Verify [F11]";
            // 
            // tbReports
            // 
            this.tbReports.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbReports.Image = ((System.Drawing.Image)(resources.GetObject("tbReports.Image")));
            this.tbReports.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbReports.Name = "tbReports";
            this.tbReports.Size = new System.Drawing.Size(36, 36);
            this.tbReports.ToolTipText = "Report Manager [F10]";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
            // 
            // tbTools
            // 
            this.tbTools.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmuMessageList,
            this.tmuChartInfo,
            this.tmuVisitH,
            this.tmuAssessLinks,
            this.tmuVolumeList,
            this.tmuRequestHist,
            this.tmuDefHist,
            this.tmuChartDef,
            this.tmuGrouper,
            this.tmuZENVAFENRegister,
            this.tmuChartAct,
            this.tmuFieldAuditHist,
            this.tmuRecordHist,
            this.tmuInterfaceHist,
            this.tmuFileHist,
            this.tmuFieldDef});
            this.tbTools.Image = ((System.Drawing.Image)(resources.GetObject("tbTools.Image")));
            this.tbTools.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbTools.Name = "tbTools";
            this.tbTools.Size = new System.Drawing.Size(45, 36);
            this.tbTools.Text = "toolStripDropDownButton1";
            this.tbTools.ToolTipText = "Tools";
            // 
            // tmuMessageList
            // 
            this.tmuMessageList.Name = "tmuMessageList";
            this.tmuMessageList.Size = new System.Drawing.Size(219, 22);
            this.tmuMessageList.Text = "Message List";
            // 
            // tmuChartInfo
            // 
            this.tmuChartInfo.Name = "tmuChartInfo";
            this.tmuChartInfo.Size = new System.Drawing.Size(219, 22);
            this.tmuChartInfo.Text = "Chart Inforrmation";
            // 
            // tmuVisitH
            // 
            this.tmuVisitH.Name = "tmuVisitH";
            this.tmuVisitH.Size = new System.Drawing.Size(219, 22);
            this.tmuVisitH.Text = "Visit History";
            // 
            // tmuAssessLinks
            // 
            this.tmuAssessLinks.Name = "tmuAssessLinks";
            this.tmuAssessLinks.Size = new System.Drawing.Size(219, 22);
            this.tmuAssessLinks.Text = "Assessment Links";
            // 
            // tmuVolumeList
            // 
            this.tmuVolumeList.Name = "tmuVolumeList";
            this.tmuVolumeList.Size = new System.Drawing.Size(219, 22);
            this.tmuVolumeList.Text = "Chart Volume List";
            // 
            // tmuRequestHist
            // 
            this.tmuRequestHist.Name = "tmuRequestHist";
            this.tmuRequestHist.Size = new System.Drawing.Size(219, 22);
            this.tmuRequestHist.Text = "Request History";
            // 
            // tmuDefHist
            // 
            this.tmuDefHist.Name = "tmuDefHist";
            this.tmuDefHist.Size = new System.Drawing.Size(219, 22);
            this.tmuDefHist.Text = "Deficiency History";
            // 
            // tmuChartDef
            // 
            this.tmuChartDef.Name = "tmuChartDef";
            this.tmuChartDef.Size = new System.Drawing.Size(219, 22);
            this.tmuChartDef.Text = "Chart Deficiency";
            // 
            // tmuGrouper
            // 
            this.tmuGrouper.Name = "tmuGrouper";
            this.tmuGrouper.Size = new System.Drawing.Size(219, 22);
            this.tmuGrouper.Text = "Grouper Calculator";
            // 
            // tmuZENVAFENRegister
            // 
            this.tmuZENVAFENRegister.Name = "tmuZENVAFENRegister";
            this.tmuZENVAFENRegister.Size = new System.Drawing.Size(219, 22);
            this.tmuZENVAFENRegister.Text = "Cancer Disease Registration";
            // 
            // tmuChartAct
            // 
            this.tmuChartAct.Name = "tmuChartAct";
            this.tmuChartAct.Size = new System.Drawing.Size(219, 22);
            this.tmuChartAct.Text = "Chart Activity";
            // 
            // tmuFieldAuditHist
            // 
            this.tmuFieldAuditHist.Name = "tmuFieldAuditHist";
            this.tmuFieldAuditHist.Size = new System.Drawing.Size(219, 22);
            this.tmuFieldAuditHist.Text = "Field Audit History";
            // 
            // tmuRecordHist
            // 
            this.tmuRecordHist.Name = "tmuRecordHist";
            this.tmuRecordHist.Size = new System.Drawing.Size(219, 22);
            this.tmuRecordHist.Text = "Record Update History";
            // 
            // tmuInterfaceHist
            // 
            this.tmuInterfaceHist.Name = "tmuInterfaceHist";
            this.tmuInterfaceHist.Size = new System.Drawing.Size(219, 22);
            this.tmuInterfaceHist.Text = "Interface Update History";
            // 
            // tmuFileHist
            // 
            this.tmuFileHist.Name = "tmuFileHist";
            this.tmuFileHist.Size = new System.Drawing.Size(219, 22);
            this.tmuFileHist.Text = "File Create History";
            // 
            // tmuFieldDef
            // 
            this.tmuFieldDef.Name = "tmuFieldDef";
            this.tmuFieldDef.Size = new System.Drawing.Size(219, 22);
            this.tmuFieldDef.Text = "Field Definition";
            // 
            // pnlTools
            // 
            this.pnlTools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTools.Location = new System.Drawing.Point(0, 0);
            this.pnlTools.Name = "pnlTools";
            this.pnlTools.Size = new System.Drawing.Size(585, 153);
            this.pnlTools.TabIndex = 0;
            // 
            // fFileCreateInsertUpdateCJRR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1101, 744);
            this.Controls.Add(this.spcMessages);
            this.Controls.Add(this.pnlStatus);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.tsEMT);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "fFileCreateInsertUpdateCJRR";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "File Create - Insert/Update Submission CJRR";
            this.tsEMT.ResumeLayout(false);
            this.tsEMT.PerformLayout();
            this.pnlLeft.ResumeLayout(false);
            this.pnlSummary.ResumeLayout(false);
            this.pnlSettings.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            this.pnlStatus.PerformLayout();
            this.spcMessages.Panel1.ResumeLayout(false);
            this.spcMessages.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcMessages)).EndInit();
            this.spcMessages.ResumeLayout(false);
            this.spcModule.Panel1.ResumeLayout(false);
            this.spcModule.Panel1.PerformLayout();
            this.spcModule.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcModule)).EndInit();
            this.spcModule.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip tsEMT;
        private System.Windows.Forms.ToolStripButton tsbBatchVerify;
        private System.Windows.Forms.ToolStripButton tsbFileCreate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbBatchReport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlSummary;
        private System.Windows.Forms.Panel pnlSettings;
        private FC_CJRR_CIHI_InsertUpdate fc_Control;
        private FC_CJRR_CIHI_InsertUpdateData fc_Data;
        private System.Windows.Forms.ToolStripButton tsbChkLock;
        private System.Windows.Forms.ToolStripButton tsbClrLock;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbReset;
        private System.Windows.Forms.Panel pnlStatus;
        private System.Windows.Forms.SplitContainer spcMessages;
        private BatchFileMessageList batchFileMessageList;
        private System.Windows.Forms.SplitContainer spcModule;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tbSave;
        private System.Windows.Forms.ToolStripButton tbCancel;
        private System.Windows.Forms.ToolStripLabel tlStatus;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.Panel pnlModule;
        private System.Windows.Forms.ToolStripButton tbVerify;
        private System.Windows.Forms.ToolStripButton tbReports;
        private System.Windows.Forms.Panel pnlTools;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripDropDownButton tbTools;
        private System.Windows.Forms.ToolStripMenuItem tmuMessageList;
        private System.Windows.Forms.ToolStripMenuItem tmuChartInfo;
        private System.Windows.Forms.ToolStripMenuItem tmuVisitH;
        private System.Windows.Forms.ToolStripMenuItem tmuAssessLinks;
        private System.Windows.Forms.ToolStripMenuItem tmuVolumeList;
        private System.Windows.Forms.ToolStripMenuItem tmuRequestHist;
        private System.Windows.Forms.ToolStripMenuItem tmuDefHist;
        private System.Windows.Forms.ToolStripMenuItem tmuChartDef;
        private System.Windows.Forms.ToolStripMenuItem tmuGrouper;
        private System.Windows.Forms.ToolStripMenuItem tmuZENVAFENRegister;
        private System.Windows.Forms.ToolStripMenuItem tmuChartAct;
        private System.Windows.Forms.ToolStripMenuItem tmuFieldAuditHist;
        private System.Windows.Forms.ToolStripMenuItem tmuRecordHist;
        private System.Windows.Forms.ToolStripMenuItem tmuInterfaceHist;
        private System.Windows.Forms.ToolStripMenuItem tmuFileHist;
        private System.Windows.Forms.ToolStripMenuItem tmuFieldDef;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tsbWorkStandard;
    }
}
