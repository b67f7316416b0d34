namespace LORLANIX.WinRecs
{
    partial class FC_NACRS2_CIHI_Submit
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FC_NACRS2_CIHI_Submit));
            this.chkSubmitted = new System.Windows.Forms.CheckBox();
            this.lblSubmitted = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.txtDateTo = new System.Windows.Forms.TextBox();
            this.txtDateFrom = new System.Windows.Forms.TextBox();
            this.cboCareType = new System.Windows.Forms.ComboBox();
            this.cboBatchPeriod = new System.Windows.Forms.ComboBox();
            this.txtBatchYear = new System.Windows.Forms.TextBox();
            this.cboInstNum = new System.Windows.Forms.ComboBox();
            this.chkReVerify = new System.Windows.Forms.CheckBox();
            this.cboEditLibrary = new System.Windows.Forms.ComboBox();
            this.lblCareType = new System.Windows.Forms.Label();
            this.lblEditLibrary = new System.Windows.Forms.Label();
            this.lblReVerify = new System.Windows.Forms.Label();
            this.lblDateTo = new System.Windows.Forms.Label();
            this.lblDateFrom = new System.Windows.Forms.Label();
            this.lblBatchPeriod = new System.Windows.Forms.Label();
            this.lblBatchYear = new System.Windows.Forms.Label();
            this.lblInstNum = new System.Windows.Forms.Label();
            this.chkKeepDisabled = new System.Windows.Forms.CheckBox();
            this.lblKeepDisabled = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // chkSubmitted
            // 
            this.chkSubmitted.AutoSize = true;
            this.chkSubmitted.Location = new System.Drawing.Point(144, 54);
            this.chkSubmitted.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkSubmitted.Name = "chkSubmitted";
            this.chkSubmitted.Size = new System.Drawing.Size(15, 14);
            this.chkSubmitted.TabIndex = 5;
            this.chkSubmitted.UseVisualStyleBackColor = true;
            // 
            // lblSubmitted
            // 
            this.lblSubmitted.AutoSize = true;
            this.lblSubmitted.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubmitted.Location = new System.Drawing.Point(4, 55);
            this.lblSubmitted.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSubmitted.Name = "lblSubmitted";
            this.lblSubmitted.Size = new System.Drawing.Size(109, 13);
            this.lblSubmitted.TabIndex = 4;
            this.lblSubmitted.Text = "Include Submitted";
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
            this.btnClear.Location = new System.Drawing.Point(273, 6);
            this.btnClear.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(41, 40);
            this.btnClear.TabIndex = 20;
            this.btnClear.UseVisualStyleBackColor = true;
            // 
            // txtDateTo
            // 
            this.txtDateTo.Location = new System.Drawing.Point(108, 319);
            this.txtDateTo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtDateTo.Name = "txtDateTo";
            this.txtDateTo.Size = new System.Drawing.Size(97, 23);
            this.txtDateTo.TabIndex = 19;
            // 
            // txtDateFrom
            // 
            this.txtDateFrom.Location = new System.Drawing.Point(108, 289);
            this.txtDateFrom.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtDateFrom.Name = "txtDateFrom";
            this.txtDateFrom.Size = new System.Drawing.Size(97, 23);
            this.txtDateFrom.TabIndex = 17;
            // 
            // cboCareType
            // 
            this.cboCareType.FormattingEnabled = true;
            this.cboCareType.Location = new System.Drawing.Point(4, 99);
            this.cboCareType.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cboCareType.Name = "cboCareType";
            this.cboCareType.Size = new System.Drawing.Size(304, 23);
            this.cboCareType.TabIndex = 7;
            // 
            // cboBatchPeriod
            // 
            this.cboBatchPeriod.FormattingEnabled = true;
            this.cboBatchPeriod.Location = new System.Drawing.Point(108, 261);
            this.cboBatchPeriod.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cboBatchPeriod.Name = "cboBatchPeriod";
            this.cboBatchPeriod.Size = new System.Drawing.Size(200, 23);
            this.cboBatchPeriod.TabIndex = 15;
            // 
            // txtBatchYear
            // 
            this.txtBatchYear.Location = new System.Drawing.Point(108, 231);
            this.txtBatchYear.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtBatchYear.Name = "txtBatchYear";
            this.txtBatchYear.Size = new System.Drawing.Size(53, 23);
            this.txtBatchYear.TabIndex = 13;
            // 
            // cboInstNum
            // 
            this.cboInstNum.FormattingEnabled = true;
            this.cboInstNum.Location = new System.Drawing.Point(4, 199);
            this.cboInstNum.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cboInstNum.Name = "cboInstNum";
            this.cboInstNum.Size = new System.Drawing.Size(304, 23);
            this.cboInstNum.TabIndex = 11;
            // 
            // chkReVerify
            // 
            this.chkReVerify.AutoSize = true;
            this.chkReVerify.Location = new System.Drawing.Point(144, 30);
            this.chkReVerify.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkReVerify.Name = "chkReVerify";
            this.chkReVerify.Size = new System.Drawing.Size(15, 14);
            this.chkReVerify.TabIndex = 3;
            this.chkReVerify.UseVisualStyleBackColor = true;
            // 
            // cboEditLibrary
            // 
            this.cboEditLibrary.FormattingEnabled = true;
            this.cboEditLibrary.Location = new System.Drawing.Point(4, 150);
            this.cboEditLibrary.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cboEditLibrary.Name = "cboEditLibrary";
            this.cboEditLibrary.Size = new System.Drawing.Size(304, 23);
            this.cboEditLibrary.TabIndex = 9;
            // 
            // lblCareType
            // 
            this.lblCareType.AutoSize = true;
            this.lblCareType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCareType.Location = new System.Drawing.Point(4, 82);
            this.lblCareType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCareType.Name = "lblCareType";
            this.lblCareType.Size = new System.Drawing.Size(65, 13);
            this.lblCareType.TabIndex = 6;
            this.lblCareType.Text = "Care Type";
            // 
            // lblEditLibrary
            // 
            this.lblEditLibrary.AutoSize = true;
            this.lblEditLibrary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEditLibrary.Location = new System.Drawing.Point(4, 131);
            this.lblEditLibrary.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEditLibrary.Name = "lblEditLibrary";
            this.lblEditLibrary.Size = new System.Drawing.Size(111, 13);
            this.lblEditLibrary.TabIndex = 8;
            this.lblEditLibrary.Text = "Select Edit Library";
            // 
            // lblReVerify
            // 
            this.lblReVerify.AutoSize = true;
            this.lblReVerify.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReVerify.Location = new System.Drawing.Point(4, 30);
            this.lblReVerify.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblReVerify.Name = "lblReVerify";
            this.lblReVerify.Size = new System.Drawing.Size(114, 13);
            this.lblReVerify.TabIndex = 2;
            this.lblReVerify.Text = "Complete Re-verify";
            // 
            // lblDateTo
            // 
            this.lblDateTo.AutoSize = true;
            this.lblDateTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDateTo.Location = new System.Drawing.Point(4, 324);
            this.lblDateTo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Size = new System.Drawing.Size(53, 13);
            this.lblDateTo.TabIndex = 18;
            this.lblDateTo.Text = "Date To";
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.AutoSize = true;
            this.lblDateFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDateFrom.Location = new System.Drawing.Point(4, 294);
            this.lblDateFrom.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Size = new System.Drawing.Size(65, 13);
            this.lblDateFrom.TabIndex = 16;
            this.lblDateFrom.Text = "Date From";
            // 
            // lblBatchPeriod
            // 
            this.lblBatchPeriod.AutoSize = true;
            this.lblBatchPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBatchPeriod.Location = new System.Drawing.Point(4, 264);
            this.lblBatchPeriod.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBatchPeriod.Name = "lblBatchPeriod";
            this.lblBatchPeriod.Size = new System.Drawing.Size(80, 13);
            this.lblBatchPeriod.TabIndex = 14;
            this.lblBatchPeriod.Text = "Batch Period";
            // 
            // lblBatchYear
            // 
            this.lblBatchYear.AutoSize = true;
            this.lblBatchYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBatchYear.Location = new System.Drawing.Point(4, 234);
            this.lblBatchYear.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBatchYear.Name = "lblBatchYear";
            this.lblBatchYear.Size = new System.Drawing.Size(70, 13);
            this.lblBatchYear.TabIndex = 12;
            this.lblBatchYear.Text = "Batch Year";
            // 
            // lblInstNum
            // 
            this.lblInstNum.AutoSize = true;
            this.lblInstNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstNum.Location = new System.Drawing.Point(4, 182);
            this.lblInstNum.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInstNum.Name = "lblInstNum";
            this.lblInstNum.Size = new System.Drawing.Size(110, 13);
            this.lblInstNum.TabIndex = 10;
            this.lblInstNum.Text = "Institution Number";
            // 
            // chkKeepDisabled
            // 
            this.chkKeepDisabled.AutoSize = true;
            this.chkKeepDisabled.Location = new System.Drawing.Point(144, 6);
            this.chkKeepDisabled.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkKeepDisabled.Name = "chkKeepDisabled";
            this.chkKeepDisabled.Size = new System.Drawing.Size(15, 14);
            this.chkKeepDisabled.TabIndex = 1;
            this.chkKeepDisabled.UseVisualStyleBackColor = true;
            // 
            // lblKeepDisabled
            // 
            this.lblKeepDisabled.AutoSize = true;
            this.lblKeepDisabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKeepDisabled.Location = new System.Drawing.Point(4, 7);
            this.lblKeepDisabled.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblKeepDisabled.Name = "lblKeepDisabled";
            this.lblKeepDisabled.Size = new System.Drawing.Size(131, 13);
            this.lblKeepDisabled.TabIndex = 0;
            this.lblKeepDisabled.Text = "Keep Disabled Values";
            // 
            // FC_NACRS2_CIHI_Submit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkKeepDisabled);
            this.Controls.Add(this.lblKeepDisabled);
            this.Controls.Add(this.chkSubmitted);
            this.Controls.Add(this.lblSubmitted);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.txtDateTo);
            this.Controls.Add(this.txtDateFrom);
            this.Controls.Add(this.cboCareType);
            this.Controls.Add(this.cboBatchPeriod);
            this.Controls.Add(this.txtBatchYear);
            this.Controls.Add(this.cboInstNum);
            this.Controls.Add(this.chkReVerify);
            this.Controls.Add(this.cboEditLibrary);
            this.Controls.Add(this.lblCareType);
            this.Controls.Add(this.lblEditLibrary);
            this.Controls.Add(this.lblReVerify);
            this.Controls.Add(this.lblDateTo);
            this.Controls.Add(this.lblDateFrom);
            this.Controls.Add(this.lblBatchPeriod);
            this.Controls.Add(this.lblBatchYear);
            this.Controls.Add(this.lblInstNum);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "FC_NACRS2_CIHI_Submit";
            this.Size = new System.Drawing.Size(326, 359);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox chkSubmitted;
        private System.Windows.Forms.Label lblSubmitted;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.TextBox txtDateTo;
        private System.Windows.Forms.TextBox txtDateFrom;
        private System.Windows.Forms.ComboBox cboCareType;
        private System.Windows.Forms.ComboBox cboBatchPeriod;
        private System.Windows.Forms.TextBox txtBatchYear;
        private System.Windows.Forms.ComboBox cboInstNum;
        private System.Windows.Forms.CheckBox chkReVerify;
        private System.Windows.Forms.ComboBox cboEditLibrary;
        private System.Windows.Forms.Label lblCareType;
        private System.Windows.Forms.Label lblEditLibrary;
        private System.Windows.Forms.Label lblReVerify;
        private System.Windows.Forms.Label lblDateTo;
        private System.Windows.Forms.Label lblDateFrom;
        private System.Windows.Forms.Label lblBatchPeriod;
        private System.Windows.Forms.Label lblBatchYear;
        private System.Windows.Forms.Label lblInstNum;
        private System.Windows.Forms.CheckBox chkKeepDisabled;
        private System.Windows.Forms.Label lblKeepDisabled;
    }
}
