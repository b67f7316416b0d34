using LORLANIX.WinRecs.EditEngineControls;
namespace LORLANIX.WinRecs
{
    partial class BatchOut
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList ilstMessageTypes;
        private System.Windows.Forms.Panel pnlSettings;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel pnlMessages;
        private Xceed.SmartUI.Controls.TreeView.SmartTreeView stvTreeView;
        private MaintenanceInputBox mibFolder;
        private System.Windows.Forms.Label lblFolder;
        private MaintenanceInputBox mibFileName;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Panel pnlCriteria;
        private System.Windows.Forms.RadioButton rbSubmission;
        private System.Windows.Forms.CheckBox chkValidOnly;
        private System.Windows.Forms.RadioButton rbCorrection;
        private System.Windows.Forms.CheckBox chkResubmit;
        private System.Windows.Forms.Button wbtnMore;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchOut));
            this.ilstMessageTypes = new System.Windows.Forms.ImageList(this.components);
            this.pnlSettings = new System.Windows.Forms.Panel();
            this.chkResubmit = new System.Windows.Forms.CheckBox();
            this.chkValidOnly = new System.Windows.Forms.CheckBox();
            this.rbCorrection = new System.Windows.Forms.RadioButton();
            this.rbSubmission = new System.Windows.Forms.RadioButton();
            this.pnlCriteria = new System.Windows.Forms.Panel();
            this.mibFileName = new MaintenanceInputBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.mibFolder = new MaintenanceInputBox();
            this.lblFolder = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlMessages = new System.Windows.Forms.Panel();
            this.stvTreeView = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(this.components);
            this.wbtnMore = new System.Windows.Forms.Button();
            this.pnlSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stvTreeView)).BeginInit();
            this.SuspendLayout();
            // 
            // ilstMessageTypes
            // 
            this.ilstMessageTypes.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ilstMessageTypes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilstMessageTypes.ImageStream")));
            this.ilstMessageTypes.TransparentColor = System.Drawing.Color.Transparent;
            this.ilstMessageTypes.Images.SetKeyName(0, "0_info24.png");
            this.ilstMessageTypes.Images.SetKeyName(1, "5_error24.png");
            this.ilstMessageTypes.Images.SetKeyName(2, "6_warn24.png");
            // 
            // pnlSettings
            // 
            this.pnlSettings.Controls.Add(this.wbtnMore);
            this.pnlSettings.Controls.Add(this.chkResubmit);
            this.pnlSettings.Controls.Add(this.chkValidOnly);
            this.pnlSettings.Controls.Add(this.rbCorrection);
            this.pnlSettings.Controls.Add(this.rbSubmission);
            this.pnlSettings.Controls.Add(this.pnlCriteria);
            this.pnlSettings.Controls.Add(this.mibFileName);
            this.pnlSettings.Controls.Add(this.lblFileName);
            this.pnlSettings.Controls.Add(this.mibFolder);
            this.pnlSettings.Controls.Add(this.lblFolder);
            this.pnlSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSettings.Location = new System.Drawing.Point(0, 0);
            this.pnlSettings.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pnlSettings.Name = "pnlSettings";
            this.pnlSettings.Size = new System.Drawing.Size(712, 193);
            this.pnlSettings.TabIndex = 0;
            // 
            // chkResubmit
            // 
            this.chkResubmit.AutoSize = true;
            this.chkResubmit.Location = new System.Drawing.Point(382, 66);
            this.chkResubmit.Name = "chkResubmit";
            this.chkResubmit.Size = new System.Drawing.Size(82, 19);
            this.chkResubmit.TabIndex = 63;
            this.chkResubmit.Text = "Re-Submit";
            this.chkResubmit.UseVisualStyleBackColor = true;
            this.chkResubmit.Visible = false;
            // 
            // chkValidOnly
            // 
            this.chkValidOnly.AutoSize = true;
            this.chkValidOnly.Checked = true;
            this.chkValidOnly.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkValidOnly.Location = new System.Drawing.Point(253, 66);
            this.chkValidOnly.Name = "chkValidOnly";
            this.chkValidOnly.Size = new System.Drawing.Size(95, 19);
            this.chkValidOnly.TabIndex = 62;
            this.chkValidOnly.Text = "Validate Only";
            this.chkValidOnly.UseVisualStyleBackColor = true;
            this.chkValidOnly.Visible = false;
            // 
            // rbCorrection
            // 
            this.rbCorrection.AutoSize = true;
            this.rbCorrection.Location = new System.Drawing.Point(135, 66);
            this.rbCorrection.Name = "rbCorrection";
            this.rbCorrection.Size = new System.Drawing.Size(81, 19);
            this.rbCorrection.TabIndex = 61;
            this.rbCorrection.Text = "Correction";
            this.rbCorrection.UseVisualStyleBackColor = true;
            this.rbCorrection.Visible = false;
            // 
            // rbSubmission
            // 
            this.rbSubmission.AutoSize = true;
            this.rbSubmission.Checked = true;
            this.rbSubmission.Location = new System.Drawing.Point(12, 66);
            this.rbSubmission.Name = "rbSubmission";
            this.rbSubmission.Size = new System.Drawing.Size(86, 19);
            this.rbSubmission.TabIndex = 60;
            this.rbSubmission.TabStop = true;
            this.rbSubmission.Text = "Submission";
            this.rbSubmission.UseVisualStyleBackColor = true;
            this.rbSubmission.Visible = false;
            // 
            // pnlCriteria
            // 
            this.pnlCriteria.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlCriteria.AutoScroll = true;
            this.pnlCriteria.Location = new System.Drawing.Point(0, 91);
            this.pnlCriteria.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pnlCriteria.Name = "pnlCriteria";
            this.pnlCriteria.Size = new System.Drawing.Size(712, 133);
            this.pnlCriteria.TabIndex = 59;
            // 
            // mibFileName
            // 
            this.mibFileName.BackColor = System.Drawing.SystemColors.Window;
            this.mibFileName.InputText = "";
            this.mibFileName.Location = new System.Drawing.Point(152, 37);
            this.mibFileName.MaintenanceInputProperty = null;
            this.mibFileName.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.mibFileName.MaxLength = 0;
            this.mibFileName.Name = "mibFileName";
            this.mibFileName.Size = new System.Drawing.Size(524, 23);
            this.mibFileName.TabIndex = 51;
            this.mibFileName.TagText = "";
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(12, 42);
            this.lblFileName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(60, 15);
            this.lblFileName.TabIndex = 50;
            this.lblFileName.Text = "File Name";
            // 
            // mibFolder
            // 
            this.mibFolder.BackColor = System.Drawing.SystemColors.Window;
            this.mibFolder.InputText = "";
            this.mibFolder.Location = new System.Drawing.Point(152, 7);
            this.mibFolder.MaintenanceInputProperty = null;
            this.mibFolder.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.mibFolder.MaxLength = 0;
            this.mibFolder.Name = "mibFolder";
            this.mibFolder.Size = new System.Drawing.Size(524, 23);
            this.mibFolder.TabIndex = 48;
            this.mibFolder.TagText = "";
            // 
            // lblFolder
            // 
            this.lblFolder.AutoSize = true;
            this.lblFolder.Location = new System.Drawing.Point(12, 12);
            this.lblFolder.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new System.Drawing.Size(40, 15);
            this.lblFolder.TabIndex = 47;
            this.lblFolder.Text = "Folder";
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 193);
            this.splitter1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitter1.MinSize = 75;
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(712, 3);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // pnlMessages
            // 
            this.pnlMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMessages.Location = new System.Drawing.Point(0, 196);
            this.pnlMessages.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pnlMessages.Name = "pnlMessages";
            this.pnlMessages.Size = new System.Drawing.Size(712, 346);
            this.pnlMessages.TabIndex = 2;
            // 
            // stvTreeView
            // 
            this.stvTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stvTreeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stvTreeView.HotTracking = true;
            this.stvTreeView.Location = new System.Drawing.Point(0, 0);
            this.stvTreeView.Name = "stvTreeView";
            this.stvTreeView.Size = new System.Drawing.Size(610, 300);
            this.stvTreeView.TabIndex = 9;
            this.stvTreeView.TabStop = false;
            // 
            // wbtnMore
            // 
            this.wbtnMore.Location = new System.Drawing.Point(679, 8);
            this.wbtnMore.Name = "wbtnMore";
            this.wbtnMore.Size = new System.Drawing.Size(25, 22);
            this.wbtnMore.TabIndex = 64;
            this.wbtnMore.Text = "...";
            this.wbtnMore.UseVisualStyleBackColor = true;
            // 
            // BatchOut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMessages);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlSettings);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "BatchOut";
            this.Size = new System.Drawing.Size(712, 542);
            this.pnlSettings.ResumeLayout(false);
            this.pnlSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stvTreeView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
