namespace LORLANIX.WinRecs
{
    partial class fFileCreateSubmitNACRS2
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
            if (disposing && (components != null))
            {
                components.Dispose();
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
        	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::LORLANIX.WinRecs.fFileCreateSubmitNACRS2));
            tsEMT = new System.Windows.Forms.ToolStrip();
            tsbBatchVerify = new System.Windows.Forms.ToolStripButton();
            tsbFileCreate = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            tsbBatchReport = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            tsbChkLock = new System.Windows.Forms.ToolStripButton();
            tsbClrLock = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            tsbReset = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            tsbWorkStandard = new System.Windows.Forms.ToolStripButton();
            pnlLeft = new System.Windows.Forms.Panel();
            pnlSummary = new System.Windows.Forms.Panel();
            fc_Data = new FC_NACRS2_CIHI_SubmitData();
            pnlSettings = new System.Windows.Forms.Panel();
            fc_Control = new FC_NACRS2_CIHI_Submit();
            pnlStatus = new System.Windows.Forms.Panel();
            lblProgress = new System.Windows.Forms.Label();
            progressBar = new System.Windows.Forms.ProgressBar();
            spcMessages = new System.Windows.Forms.SplitContainer();
            batchFileMessageList = new BatchFileMessageList();
            spcModule = new System.Windows.Forms.SplitContainer();
            pnlModule = new System.Windows.Forms.Panel();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            tbSave = new System.Windows.Forms.ToolStripButton();
            tbCancel = new System.Windows.Forms.ToolStripButton();
            tlStatus = new System.Windows.Forms.ToolStripLabel();
            tbVerify = new System.Windows.Forms.ToolStripButton();
            tbReports = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            tbTools = new System.Windows.Forms.ToolStripDropDownButton();
            tmuMessageList = new System.Windows.Forms.ToolStripMenuItem();
            tmuChartInfo = new System.Windows.Forms.ToolStripMenuItem();
            tmuVisitH = new System.Windows.Forms.ToolStripMenuItem();
            tmuAssessLinks = new System.Windows.Forms.ToolStripMenuItem();
            tmuVolumeList = new System.Windows.Forms.ToolStripMenuItem();
            tmuRequestHist = new System.Windows.Forms.ToolStripMenuItem();
            tmuDefHist = new System.Windows.Forms.ToolStripMenuItem();
            tmuChartDef = new System.Windows.Forms.ToolStripMenuItem();
            tmuGrouper = new System.Windows.Forms.ToolStripMenuItem();
            tmuZENVAFENRegister = new System.Windows.Forms.ToolStripMenuItem();
            tmuChartAct = new System.Windows.Forms.ToolStripMenuItem();
            tmuFieldAuditHist = new System.Windows.Forms.ToolStripMenuItem();
            tmuRecordHist = new System.Windows.Forms.ToolStripMenuItem();
            tmuInterfaceHist = new System.Windows.Forms.ToolStripMenuItem();
            tmuFileHist = new System.Windows.Forms.ToolStripMenuItem();
            tmuFieldDef = new System.Windows.Forms.ToolStripMenuItem();
            pnlTools = new System.Windows.Forms.Panel();
            tsEMT.SuspendLayout();
            pnlLeft.SuspendLayout();
            pnlSummary.SuspendLayout();
            pnlSettings.SuspendLayout();
            pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)spcMessages).BeginInit();
            spcMessages.Panel1.SuspendLayout();
            spcMessages.Panel2.SuspendLayout();
            spcMessages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)spcModule).BeginInit();
            spcModule.Panel1.SuspendLayout();
            spcModule.Panel2.SuspendLayout();
            spcModule.SuspendLayout();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // tsEMT
            // 
            tsEMT.ImageScalingSize = new System.Drawing.Size(32, 32);
            tsEMT.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsbBatchVerify, tsbFileCreate, toolStripSeparator2, tsbBatchReport, toolStripSeparator3, tsbChkLock, tsbClrLock, toolStripSeparator1, tsbReset, toolStripSeparator5, tsbWorkStandard });
            tsEMT.Location = new System.Drawing.Point(0, 0);
            tsEMT.Name = "tsEMT";
            tsEMT.Size = new System.Drawing.Size(1284, 39);
            tsEMT.TabIndex = 2;
            // 
            // tsbBatchVerify
            // 
            tsbBatchVerify.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbBatchVerify.Image = (System.Drawing.Image)resources.GetObject("tsbBatchVerify.Image");
            tsbBatchVerify.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbBatchVerify.Name = "tsbBatchVerify";
            tsbBatchVerify.Size = new System.Drawing.Size(36, 36);
            tsbBatchVerify.ToolTipText = "Batch Verify [Shift+F11]";
            // 
            // tsbFileCreate
            // 
            tsbFileCreate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbFileCreate.Image = (System.Drawing.Image)resources.GetObject("tsbFileCreate.Image");
            tsbFileCreate.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbFileCreate.Name = "tsbFileCreate";
            tsbFileCreate.Size = new System.Drawing.Size(36, 36);
            tsbFileCreate.ToolTipText = "Create File [F12]";
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // tsbBatchReport
            // 
            tsbBatchReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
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
            tsbChkLock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbChkLock.Image = (System.Drawing.Image)resources.GetObject("tsbChkLock.Image");
            tsbChkLock.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbChkLock.Name = "tsbChkLock";
            tsbChkLock.Size = new System.Drawing.Size(36, 36);
            tsbChkLock.ToolTipText = "Check Record Locks";
            // 
            // tsbClrLock
            // 
            tsbClrLock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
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
            // tsbReset
            // 
            tsbReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbReset.Image = (System.Drawing.Image)resources.GetObject("tsbReset.Image");
            tsbReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbReset.Name = "tsbReset";
            tsbReset.Size = new System.Drawing.Size(36, 36);
            tsbReset.ToolTipText = "Re-set File Status";
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new System.Drawing.Size(6, 39);
            // 
            // tsbWorkStandard
            // 
            tsbWorkStandard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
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
            pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            pnlLeft.Location = new System.Drawing.Point(0, 39);
            pnlLeft.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            pnlLeft.Name = "pnlLeft";
            pnlLeft.Size = new System.Drawing.Size(323, 819);
            pnlLeft.TabIndex = 3;
            // 
            // pnlSummary
            // 
            pnlSummary.Controls.Add(fc_Data);
            pnlSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlSummary.Location = new System.Drawing.Point(0, 357);
            pnlSummary.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            pnlSummary.Name = "pnlSummary";
            pnlSummary.Size = new System.Drawing.Size(323, 462);
            pnlSummary.TabIndex = 1;
            // 
            // fc_Data
            // 
            fc_Data.BatchRecordCount = 0;
            fc_Data.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            fc_Data.Dock = System.Windows.Forms.DockStyle.Fill;
            fc_Data.Location = new System.Drawing.Point(0, 0);
            fc_Data.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            fc_Data.Name = "fc_Data";
            fc_Data.Size = new System.Drawing.Size(323, 462);
            fc_Data.TabIndex = 0;
            // 
            // pnlSettings
            // 
            pnlSettings.Controls.Add(fc_Control);
            pnlSettings.Dock = System.Windows.Forms.DockStyle.Top;
            pnlSettings.Location = new System.Drawing.Point(0, 0);
            pnlSettings.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            pnlSettings.Name = "pnlSettings";
            pnlSettings.Size = new System.Drawing.Size(323, 357);
            pnlSettings.TabIndex = 0;
            // 
            // fc_Control
            // 
            fc_Control.Dock = System.Windows.Forms.DockStyle.Fill;
            fc_Control.Location = new System.Drawing.Point(0, 0);
            fc_Control.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            fc_Control.Name = "fc_Control";
            fc_Control.Size = new System.Drawing.Size(323, 357);
            fc_Control.TabIndex = 0;
            // 
            // pnlStatus
            // 
            pnlStatus.Controls.Add(lblProgress);
            pnlStatus.Controls.Add(progressBar);
            pnlStatus.Dock = System.Windows.Forms.DockStyle.Top;
            pnlStatus.Location = new System.Drawing.Point(323, 39);
            pnlStatus.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            pnlStatus.Name = "pnlStatus";
            pnlStatus.Size = new System.Drawing.Size(961, 53);
            pnlStatus.TabIndex = 6;
            // 
            // lblProgress
            // 
            lblProgress.AutoSize = true;
            lblProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblProgress.Location = new System.Drawing.Point(6, 6);
            lblProgress.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblProgress.Name = "lblProgress";
            lblProgress.Size = new System.Drawing.Size(128, 13);
            lblProgress.TabIndex = 4;
            lblProgress.Text = "No Records Selected";
            // 
            // progressBar
            // 
            progressBar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            progressBar.Location = new System.Drawing.Point(6, 27);
            progressBar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            progressBar.Name = "progressBar";
            progressBar.Size = new System.Drawing.Size(950, 21);
            progressBar.TabIndex = 0;
            // 
            // spcMessages
            // 
            spcMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            spcMessages.Location = new System.Drawing.Point(323, 92);
            spcMessages.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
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
            batchFileMessageList.Dock = System.Windows.Forms.DockStyle.Fill;
            batchFileMessageList.Location = new System.Drawing.Point(0, 0);
            batchFileMessageList.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            batchFileMessageList.Name = "batchFileMessageList";
            batchFileMessageList.Size = new System.Drawing.Size(274, 766);
            batchFileMessageList.TabIndex = 0;
            // 
            // spcModule
            // 
            spcModule.Dock = System.Windows.Forms.DockStyle.Fill;
            spcModule.Location = new System.Drawing.Point(0, 0);
            spcModule.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            spcModule.Name = "spcModule";
            spcModule.Orientation = System.Windows.Forms.Orientation.Horizontal;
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
            pnlModule.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlModule.Location = new System.Drawing.Point(0, 39);
            pnlModule.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            pnlModule.Name = "pnlModule";
            pnlModule.Size = new System.Drawing.Size(682, 544);
            pnlModule.TabIndex = 4;
            // 
            // toolStrip1
            // 
            toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tbSave, tbCancel, tlStatus, tbVerify, tbReports, toolStripSeparator4, tbTools });
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(682, 39);
            toolStrip1.TabIndex = 3;
            // 
            // tbSave
            // 
            tbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tbSave.Image = (System.Drawing.Image)resources.GetObject("tbSave.Image");
            tbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            tbSave.Name = "tbSave";
            tbSave.Size = new System.Drawing.Size(36, 36);
            tbSave.ToolTipText = "Save [F7]";
            // 
            // tbCancel
            // 
            tbCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tbCancel.Image = (System.Drawing.Image)resources.GetObject("tbCancel.Image");
            tbCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            tbCancel.Name = "tbCancel";
            tbCancel.Size = new System.Drawing.Size(36, 36);
            // 
            // tlStatus
            // 
            tlStatus.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            tlStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            tlStatus.Name = "tlStatus";
            tlStatus.Size = new System.Drawing.Size(102, 36);
            tlStatus.Text = "Record State: IDLE";
            // 
            // tbVerify
            // 
            tbVerify.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tbVerify.Image = (System.Drawing.Image)resources.GetObject("tbVerify.Image");
            tbVerify.ImageTransparentColor = System.Drawing.Color.Magenta;
            tbVerify.Name = "tbVerify";
            tbVerify.Size = new System.Drawing.Size(36, 36);
            tbVerify.ToolTipText = "Record Verify [F11]";
            // 
            // tbReports
            // 
            tbReports.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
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
            tbTools.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tbTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { tmuMessageList, tmuChartInfo, tmuVisitH, tmuAssessLinks, tmuVolumeList, tmuRequestHist, tmuDefHist, tmuChartDef, tmuGrouper, tmuZENVAFENRegister, tmuChartAct, tmuFieldAuditHist, tmuRecordHist, tmuInterfaceHist, tmuFileHist, tmuFieldDef });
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
            pnlTools.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlTools.Location = new System.Drawing.Point(0, 0);
            pnlTools.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            pnlTools.Name = "pnlTools";
            pnlTools.Size = new System.Drawing.Size(682, 178);
            pnlTools.TabIndex = 0;
            // 
            // fFileCreateSubmitNACRS2
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1284, 858);
            Controls.Add(spcMessages);
            Controls.Add(pnlStatus);
            Controls.Add(pnlLeft);
            Controls.Add(tsEMT);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            MinimizeBox = false;
            Name = "fFileCreateSubmitNACRS2";
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "File Create - Submission NACRS3";
            tsEMT.ResumeLayout(false);
            tsEMT.PerformLayout();
            pnlLeft.ResumeLayout(false);
            pnlSummary.ResumeLayout(false);
            pnlSettings.ResumeLayout(false);
            pnlStatus.ResumeLayout(false);
            pnlStatus.PerformLayout();
            spcMessages.Panel1.ResumeLayout(false);
            spcMessages.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)spcMessages).EndInit();
            spcMessages.ResumeLayout(false);
            spcModule.Panel1.ResumeLayout(false);
            spcModule.Panel1.PerformLayout();
            spcModule.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)spcModule).EndInit();
            spcModule.ResumeLayout(false);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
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
        private FC_NACRS2_CIHI_Submit fc_Control;
        private FC_NACRS2_CIHI_SubmitData fc_Data;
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
