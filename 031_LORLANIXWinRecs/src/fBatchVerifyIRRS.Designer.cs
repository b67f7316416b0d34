using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    public partial class fBatchVerifyIRRS : Form
    {
        private MessageToolWindow messageToolWindow;
        private VisitHistoryToolWindow visitHistoryToolWindow;
        private GrouperToolWindow grouperToolWindow;
        private FieldAuditToolWindow fieldAuditToolWindow;
        private RecordHistoryToolWindow recordHistoryToolWindow;
        private InterchangeHistoryToolWindow interchangeHistoryToolWindow;
        private FileCreateHistoryToolWindow fileCreateHistoryToolWindow;

        private IContainer components;
        private ToolStrip tsEMT;
        private ToolStripButton tsbBatchVerify;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbBatchReport;
        private ToolStripSeparator toolStripSeparator3;
        private Panel pnlLeft;
        private Panel pnlSummary;
        private Panel pnlSettings;
        private FC_IRRS_CIHI_Batch fc_Control;
        private FC_IRRS_CIHI_BatchData fc_Data;
        private ToolStripButton tsbChkLock;
        private ToolStripButton tsbClrLock;
        private ToolStripSeparator toolStripSeparator1;
        private Panel pnlStatus;
        private SplitContainer spcMessages;
        private BatchFileMessageList batchFileMessageList;
        private SplitContainer spcModule;
        private ToolStrip toolStrip1;
        private ToolStripButton tbSave;
        private ToolStripButton tbCancel;
        private ToolStripLabel tlStatus;
        private ProgressBar progressBar;
        private Label lblProgress;
        private Panel pnlModule;
        private ToolStripButton tbVerify;
        private ToolStripButton tbReports;
        private Panel pnlTools;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripDropDownButton tbTools;
        private ToolStripMenuItem tmuMessageList;
        private ToolStripMenuItem tmuChartInfo;
        private ToolStripMenuItem tmuVisitH;
        private ToolStripMenuItem tmuAssessLinks;
        private ToolStripMenuItem tmuVolumeList;
        private ToolStripMenuItem tmuRequestHist;
        private ToolStripMenuItem tmuDefHist;
        private ToolStripMenuItem tmuChartDef;
        private ToolStripMenuItem tmuGrouper;
        private ToolStripMenuItem tmuZENVAFENRegister;
        private ToolStripMenuItem tmuChartAct;
        private ToolStripMenuItem tmuFieldAuditHist;
        private ToolStripMenuItem tmuRecordHist;
        private ToolStripMenuItem tmuInterfaceHist;
        private ToolStripMenuItem tmuFileHist;
        private ToolStripMenuItem tmuFieldDef;
        private ToolStripButton tsbWorkStandard;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(fBatchVerifyIRRS));
            tsEMT = new ToolStrip();
            tsbBatchVerify = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            tsbBatchReport = new ToolStripButton();
            toolStripSeparator3 = new ToolStripSeparator();
            tsbChkLock = new ToolStripButton();
            tsbClrLock = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            tsbWorkStandard = new ToolStripButton();
            pnlLeft = new Panel();
            pnlSummary = new Panel();
            fc_Data = new FC_IRRS_CIHI_BatchData();
            pnlSettings = new Panel();
            fc_Control = new FC_IRRS_CIHI_Batch();
            pnlStatus = new Panel();
            lblProgress = new Label();
            progressBar = new ProgressBar();
            spcMessages = new SplitContainer();
            batchFileMessageList = new BatchFileMessageList();
            spcModule = new SplitContainer();
            pnlModule = new Panel();
            toolStrip1 = new ToolStrip();
            tbSave = new ToolStripButton();
            tbCancel = new ToolStripButton();
            tlStatus = new ToolStripLabel();
            tbVerify = new ToolStripButton();
            tbReports = new ToolStripButton();
            toolStripSeparator4 = new ToolStripSeparator();
            tbTools = new ToolStripDropDownButton();
            tmuMessageList = new ToolStripMenuItem();
            tmuChartInfo = new ToolStripMenuItem();
            tmuVisitH = new ToolStripMenuItem();
            tmuAssessLinks = new ToolStripMenuItem();
            tmuVolumeList = new ToolStripMenuItem();
            tmuRequestHist = new ToolStripMenuItem();
            tmuDefHist = new ToolStripMenuItem();
            tmuChartDef = new ToolStripMenuItem();
            tmuGrouper = new ToolStripMenuItem();
            tmuZENVAFENRegister = new ToolStripMenuItem();
            tmuChartAct = new ToolStripMenuItem();
            tmuFieldAuditHist = new ToolStripMenuItem();
            tmuRecordHist = new ToolStripMenuItem();
            tmuInterfaceHist = new ToolStripMenuItem();
            tmuFileHist = new ToolStripMenuItem();
            tmuFieldDef = new ToolStripMenuItem();
            pnlTools = new Panel();
            tsEMT.SuspendLayout();
            pnlLeft.SuspendLayout();
            pnlSummary.SuspendLayout();
            pnlSettings.SuspendLayout();
            pnlStatus.SuspendLayout();
            ((ISupportInitialize)spcMessages).BeginInit();
            spcMessages.Panel1.SuspendLayout();
            spcMessages.Panel2.SuspendLayout();
            spcMessages.SuspendLayout();
            ((ISupportInitialize)spcModule).BeginInit();
            spcModule.Panel1.SuspendLayout();
            spcModule.Panel2.SuspendLayout();
            spcModule.SuspendLayout();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // tsEMT
            // 
            tsEMT.ImageScalingSize = new System.Drawing.Size(32, 32);
            tsEMT.Items.AddRange(new ToolStripItem[] { tsbBatchVerify, toolStripSeparator2, tsbBatchReport, toolStripSeparator3, tsbChkLock, tsbClrLock, toolStripSeparator1, tsbWorkStandard });
            tsEMT.Location = new System.Drawing.Point(0, 0);
            tsEMT.Name = "tsEMT";
            tsEMT.Size = new System.Drawing.Size(1284, 39);
            tsEMT.TabIndex = 2;
            // 
            // tsbBatchVerify
            // 
            tsbBatchVerify.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbBatchVerify.Image = (System.Drawing.Image)resources.GetObject("tsbBatchVerify.Image");
            tsbBatchVerify.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbBatchVerify.Name = "tsbBatchVerify";
            tsbBatchVerify.Size = new System.Drawing.Size(36, 36);
            tsbBatchVerify.ToolTipText = "Batch Verify [Shift+F11]";
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // tsbBatchReport
            // 
            tsbBatchReport.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbBatchReport.Image = (System.Drawing.Image)resources.GetObject("tsbBatchReport.Image");
            tsbBatchReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbBatchReport.Name = "tsbBatchReport";
            tsbBatchReport.Size = new System.Drawing.Size(36, 36);
            tsbBatchReport.ToolTipText = "Batch Reports [Shift+F10]";
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // tsbChkLock
            // 
            tsbChkLock.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbChkLock.Image = (System.Drawing.Image)resources.GetObject("tsbChkLock.Image");
            tsbChkLock.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbChkLock.Name = "tsbChkLock";
            tsbChkLock.Size = new System.Drawing.Size(36, 36);
            tsbChkLock.ToolTipText = "Check Record Locks";
            // 
            // tsbClrLock
            // 
            tsbClrLock.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbClrLock.Image = (System.Drawing.Image)resources.GetObject("tsbClrLock.Image");
            tsbClrLock.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbClrLock.Name = "tsbClrLock";
            tsbClrLock.Size = new System.Drawing.Size(36, 36);
            tsbClrLock.ToolTipText = "Clear Record Locks";
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // tsbWorkStandard
            // 
            tsbWorkStandard.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbWorkStandard.Image = (System.Drawing.Image)resources.GetObject("tsbWorkStandard.Image");
            tsbWorkStandard.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbWorkStandard.Name = "tsbWorkStandard";
            tsbWorkStandard.Size = new System.Drawing.Size(36, 36);
            tsbWorkStandard.ToolTipText = "Work in Standard Environment";
            // 
            // pnlLeft
            // 
            pnlLeft.Controls.Add(pnlSummary);
            pnlLeft.Controls.Add(pnlSettings);
            pnlLeft.Dock = DockStyle.Left;
            pnlLeft.Location = new System.Drawing.Point(0, 39);
            pnlLeft.Margin = new Padding(4, 3, 4, 3);
            pnlLeft.Name = "pnlLeft";
            pnlLeft.Size = new System.Drawing.Size(323, 819);
            pnlLeft.TabIndex = 3;
            // 
            // pnlSummary
            // 
            pnlSummary.Controls.Add(fc_Data);
            pnlSummary.Dock = DockStyle.Fill;
            pnlSummary.Location = new System.Drawing.Point(0, 232);
            pnlSummary.Margin = new Padding(4, 3, 4, 3);
            pnlSummary.Name = "pnlSummary";
            pnlSummary.Size = new System.Drawing.Size(323, 587);
            pnlSummary.TabIndex = 1;
            // 
            // fc_Data
            // 
            fc_Data.BorderStyle = BorderStyle.FixedSingle;
            fc_Data.Dock = DockStyle.Fill;
            fc_Data.Location = new System.Drawing.Point(0, 0);
            fc_Data.Margin = new Padding(5, 3, 5, 3);
            fc_Data.Name = "fc_Data";
            fc_Data.Size = new System.Drawing.Size(323, 587);
            fc_Data.TabIndex = 0;
            // 
            // pnlSettings
            // 
            pnlSettings.Controls.Add(fc_Control);
            pnlSettings.Dock = DockStyle.Top;
            pnlSettings.Location = new System.Drawing.Point(0, 0);
            pnlSettings.Margin = new Padding(4, 3, 4, 3);
            pnlSettings.Name = "pnlSettings";
            pnlSettings.Size = new System.Drawing.Size(323, 232);
            pnlSettings.TabIndex = 0;
            // 
            // fc_Control
            // 
            fc_Control.Dock = DockStyle.Fill;
            fc_Control.Location = new System.Drawing.Point(0, 0);
            fc_Control.Margin = new Padding(5, 3, 5, 3);
            fc_Control.Name = "fc_Control";
            fc_Control.Size = new System.Drawing.Size(323, 232);
            fc_Control.TabIndex = 0;
            // 
            // pnlStatus
            // 
            pnlStatus.Controls.Add(lblProgress);
            pnlStatus.Controls.Add(progressBar);
            pnlStatus.Dock = DockStyle.Top;
            pnlStatus.Location = new System.Drawing.Point(323, 39);
            pnlStatus.Margin = new Padding(4, 3, 4, 3);
            pnlStatus.Name = "pnlStatus";
            pnlStatus.Size = new System.Drawing.Size(961, 53);
            pnlStatus.TabIndex = 6;
            // 
            // lblProgress
            // 
            lblProgress.AutoSize = true;
            lblProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblProgress.Location = new System.Drawing.Point(6, 6);
            lblProgress.Margin = new Padding(4, 0, 4, 0);
            lblProgress.Name = "lblProgress";
            lblProgress.Size = new System.Drawing.Size(128, 13);
            lblProgress.TabIndex = 4;
            lblProgress.Text = "No Records Selected";
            // 
            // progressBar
            // 
            progressBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            progressBar.Location = new System.Drawing.Point(6, 27);
            progressBar.Margin = new Padding(4, 3, 4, 3);
            progressBar.Name = "progressBar";
            progressBar.Size = new System.Drawing.Size(950, 21);
            progressBar.TabIndex = 0;
            // 
            // spcMessages
            // 
            spcMessages.Dock = DockStyle.Fill;
            spcMessages.Location = new System.Drawing.Point(323, 92);
            spcMessages.Margin = new Padding(4, 3, 4, 3);
            spcMessages.Name = "spcMessages";
            // 
            // spcMessages.Panel1
            // 
            spcMessages.Panel1.Controls.Add(batchFileMessageList);
            // 
            // spcMessages.Panel2
            // 
            spcMessages.Panel2.Controls.Add(spcModule);
            spcMessages.Size = new System.Drawing.Size(961, 766);
            spcMessages.SplitterDistance = 274;
            spcMessages.SplitterWidth = 5;
            spcMessages.TabIndex = 7;
            // 
            // batchFileMessageList
            // 
            batchFileMessageList.Dock = DockStyle.Fill;
            batchFileMessageList.Location = new System.Drawing.Point(0, 0);
            batchFileMessageList.Margin = new Padding(5, 3, 5, 3);
            batchFileMessageList.Name = "batchFileMessageList";
            batchFileMessageList.Size = new System.Drawing.Size(274, 766);
            batchFileMessageList.TabIndex = 0;
            // 
            // spcModule
            // 
            spcModule.Dock = DockStyle.Fill;
            spcModule.Location = new System.Drawing.Point(0, 0);
            spcModule.Margin = new Padding(4, 3, 4, 3);
            spcModule.Name = "spcModule";
            spcModule.Orientation = Orientation.Horizontal;
            // 
            // spcModule.Panel1
            // 
            spcModule.Panel1.Controls.Add(pnlModule);
            spcModule.Panel1.Controls.Add(toolStrip1);
            // 
            // spcModule.Panel2
            // 
            spcModule.Panel2.Controls.Add(pnlTools);
            spcModule.Size = new System.Drawing.Size(682, 766);
            spcModule.SplitterDistance = 583;
            spcModule.SplitterWidth = 5;
            spcModule.TabIndex = 1;
            // 
            // pnlModule
            // 
            pnlModule.Dock = DockStyle.Fill;
            pnlModule.Location = new System.Drawing.Point(0, 39);
            pnlModule.Margin = new Padding(4, 3, 4, 3);
            pnlModule.Name = "pnlModule";
            pnlModule.Size = new System.Drawing.Size(682, 544);
            pnlModule.TabIndex = 4;
            // 
            // toolStrip1
            // 
            toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            toolStrip1.Items.AddRange(new ToolStripItem[] { tbSave, tbCancel, tlStatus, tbVerify, tbReports, toolStripSeparator4, tbTools });
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(682, 39);
            toolStrip1.TabIndex = 3;
            // 
            // tbSave
            // 
            tbSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbSave.Image = (System.Drawing.Image)resources.GetObject("tbSave.Image");
            tbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            tbSave.Name = "tbSave";
            tbSave.Size = new System.Drawing.Size(36, 36);
            tbSave.ToolTipText = "Save [F7]";
            // 
            // tbCancel
            // 
            tbCancel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbCancel.Image = (System.Drawing.Image)resources.GetObject("tbCancel.Image");
            tbCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            tbCancel.Name = "tbCancel";
            tbCancel.Size = new System.Drawing.Size(36, 36);
            // 
            // tlStatus
            // 
            tlStatus.Alignment = ToolStripItemAlignment.Right;
            tlStatus.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tlStatus.Name = "tlStatus";
            tlStatus.Size = new System.Drawing.Size(102, 36);
            tlStatus.Text = "Record State: IDLE";
            // 
            // tbVerify
            // 
            tbVerify.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbVerify.Image = (System.Drawing.Image)resources.GetObject("tbVerify.Image");
            tbVerify.ImageTransparentColor = System.Drawing.Color.Magenta;
            tbVerify.Name = "tbVerify";
            tbVerify.Size = new System.Drawing.Size(36, 36);
            tbVerify.ToolTipText = "Record Verify [F11]";
            // 
            // tbReports
            // 
            tbReports.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbReports.Image = (System.Drawing.Image)resources.GetObject("tbReports.Image");
            tbReports.ImageTransparentColor = System.Drawing.Color.Magenta;
            tbReports.Name = "tbReports";
            tbReports.Size = new System.Drawing.Size(36, 36);
            tbReports.ToolTipText = "Report Manager [F10]";
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
            // 
            // tbTools
            // 
            tbTools.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbTools.DropDownItems.AddRange(new ToolStripItem[] { tmuMessageList, tmuChartInfo, tmuVisitH, tmuAssessLinks, tmuVolumeList, tmuRequestHist, tmuDefHist, tmuChartDef, tmuGrouper, tmuZENVAFENRegister, tmuChartAct, tmuFieldAuditHist, tmuRecordHist, tmuInterfaceHist, tmuFileHist, tmuFieldDef });
            tbTools.Image = (System.Drawing.Image)resources.GetObject("tbTools.Image");
            tbTools.ImageTransparentColor = System.Drawing.Color.Magenta;
            tbTools.Name = "tbTools";
            tbTools.Size = new System.Drawing.Size(45, 36);
            tbTools.Text = "toolStripDropDownButton1";
            tbTools.ToolTipText = "Tools";
            // 
            // tmuMessageList
            // 
            tmuMessageList.Name = "tmuMessageList";
            tmuMessageList.Size = new System.Drawing.Size(219, 22);
            tmuMessageList.Text = "Message List";
            // 
            // tmuChartInfo
            // 
            tmuChartInfo.Name = "tmuChartInfo";
            tmuChartInfo.Size = new System.Drawing.Size(219, 22);
            tmuChartInfo.Text = "Chart Inforrmation";
            // 
            // tmuVisitH
            // 
            tmuVisitH.Name = "tmuVisitH";
            tmuVisitH.Size = new System.Drawing.Size(219, 22);
            tmuVisitH.Text = "Visit History";
            // 
            // tmuAssessLinks
            // 
            tmuAssessLinks.Name = "tmuAssessLinks";
            tmuAssessLinks.Size = new System.Drawing.Size(219, 22);
            tmuAssessLinks.Text = "Assessment Links";
            // 
            // tmuVolumeList
            // 
            tmuVolumeList.Name = "tmuVolumeList";
            tmuVolumeList.Size = new System.Drawing.Size(219, 22);
            tmuVolumeList.Text = "Chart Volume List";
            // 
            // tmuRequestHist
            // 
            tmuRequestHist.Name = "tmuRequestHist";
            tmuRequestHist.Size = new System.Drawing.Size(219, 22);
            tmuRequestHist.Text = "Request History";
            // 
            // tmuDefHist
            // 
            tmuDefHist.Name = "tmuDefHist";
            tmuDefHist.Size = new System.Drawing.Size(219, 22);
            tmuDefHist.Text = "Deficiency History";
            // 
            // tmuChartDef
            // 
            tmuChartDef.Name = "tmuChartDef";
            tmuChartDef.Size = new System.Drawing.Size(219, 22);
            tmuChartDef.Text = "Chart Deficiency";
            // 
            // tmuGrouper
            // 
            tmuGrouper.Name = "tmuGrouper";
            tmuGrouper.Size = new System.Drawing.Size(219, 22);
            tmuGrouper.Text = "Grouper Calculator";
            // 
            // tmuZENVAFENRegister
            // 
            tmuZENVAFENRegister.Name = "tmuZENVAFENRegister";
            tmuZENVAFENRegister.Size = new System.Drawing.Size(219, 22);
            tmuZENVAFENRegister.Text = "Cancer Disease Registration";
            // 
            // tmuChartAct
            // 
            tmuChartAct.Name = "tmuChartAct";
            tmuChartAct.Size = new System.Drawing.Size(219, 22);
            tmuChartAct.Text = "Chart Activity";
            // 
            // tmuFieldAuditHist
            // 
            tmuFieldAuditHist.Name = "tmuFieldAuditHist";
            tmuFieldAuditHist.Size = new System.Drawing.Size(219, 22);
            tmuFieldAuditHist.Text = "Field Audit History";
            // 
            // tmuRecordHist
            // 
            tmuRecordHist.Name = "tmuRecordHist";
            tmuRecordHist.Size = new System.Drawing.Size(219, 22);
            tmuRecordHist.Text = "Record Update History";
            // 
            // tmuInterfaceHist
            // 
            tmuInterfaceHist.Name = "tmuInterfaceHist";
            tmuInterfaceHist.Size = new System.Drawing.Size(219, 22);
            tmuInterfaceHist.Text = "Interface Update History";
            // 
            // tmuFileHist
            // 
            tmuFileHist.Name = "tmuFileHist";
            tmuFileHist.Size = new System.Drawing.Size(219, 22);
            tmuFileHist.Text = "File Create History";
            // 
            // tmuFieldDef
            // 
            tmuFieldDef.Name = "tmuFieldDef";
            tmuFieldDef.Size = new System.Drawing.Size(219, 22);
            tmuFieldDef.Text = "Field Definition";
            // 
            // pnlTools
            // 
            pnlTools.Dock = DockStyle.Fill;
            pnlTools.Location = new System.Drawing.Point(0, 0);
            pnlTools.Margin = new Padding(4, 3, 4, 3);
            pnlTools.Name = "pnlTools";
            pnlTools.Size = new System.Drawing.Size(682, 178);
            pnlTools.TabIndex = 0;
            // 
            // fBatchVerifyIRRS
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1284, 858);
            Controls.Add(spcMessages);
            Controls.Add(pnlStatus);
            Controls.Add(pnlLeft);
            Controls.Add(tsEMT);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            Margin = new Padding(4, 3, 4, 3);
            MinimizeBox = false;
            Name = "fBatchVerifyIRRS";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "CIHI Submission Controller IRRS";
            tsEMT.ResumeLayout(false);
            tsEMT.PerformLayout();
            pnlLeft.ResumeLayout(false);
            pnlSummary.ResumeLayout(false);
            pnlSettings.ResumeLayout(false);
            pnlStatus.ResumeLayout(false);
            pnlStatus.PerformLayout();
            spcMessages.Panel1.ResumeLayout(false);
            spcMessages.Panel2.ResumeLayout(false);
            ((ISupportInitialize)spcMessages).EndInit();
            spcMessages.ResumeLayout(false);
            spcModule.Panel1.ResumeLayout(false);
            spcModule.Panel1.PerformLayout();
            spcModule.Panel2.ResumeLayout(false);
            ((ISupportInitialize)spcModule).EndInit();
            spcModule.ResumeLayout(false);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
