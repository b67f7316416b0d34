namespace LORLANIX.WinRecs
{
    partial class FC_NACRS1_CIHI_CorrectDelete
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FC_NACRS1_CIHI_CorrectDelete));
            this.btnClear = new System.Windows.Forms.Button();
            this.txtDateTo = new System.Windows.Forms.TextBox();
            this.txtDateFrom = new System.Windows.Forms.TextBox();
            this.cboBatchPeriod = new System.Windows.Forms.ComboBox();
            this.txtBatchYear = new System.Windows.Forms.TextBox();
            this.cboInstNum = new System.Windows.Forms.ComboBox();
            this.chkReVerify = new System.Windows.Forms.CheckBox();
            this.lblReVerify = new System.Windows.Forms.Label();
            this.lblDateTo = new System.Windows.Forms.Label();
            this.lblDateFrom = new System.Windows.Forms.Label();
            this.lblBatchPeriod = new System.Windows.Forms.Label();
            this.lblBatchYear = new System.Windows.Forms.Label();
            this.lblInstNum = new System.Windows.Forms.Label();
            this.cboCareType = new System.Windows.Forms.ComboBox();
            this.lblCareType = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
            this.btnClear.Location = new System.Drawing.Point(234, 5);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(35, 35);
            this.btnClear.TabIndex = 14;
            this.btnClear.UseVisualStyleBackColor = true;
            // 
            // txtDateTo
            // 
            this.txtDateTo.Location = new System.Drawing.Point(97, 208);
            this.txtDateTo.Name = "txtDateTo";
            this.txtDateTo.Size = new System.Drawing.Size(84, 20);
            this.txtDateTo.TabIndex = 13;
            // 
            // txtDateFrom
            // 
            this.txtDateFrom.Location = new System.Drawing.Point(97, 182);
            this.txtDateFrom.Name = "txtDateFrom";
            this.txtDateFrom.Size = new System.Drawing.Size(84, 20);
            this.txtDateFrom.TabIndex = 11;
            // 
            // cboBatchPeriod
            // 
            this.cboBatchPeriod.FormattingEnabled = true;
            this.cboBatchPeriod.Location = new System.Drawing.Point(97, 157);
            this.cboBatchPeriod.Name = "cboBatchPeriod";
            this.cboBatchPeriod.Size = new System.Drawing.Size(172, 21);
            this.cboBatchPeriod.TabIndex = 9;
            // 
            // txtBatchYear
            // 
            this.txtBatchYear.Location = new System.Drawing.Point(97, 131);
            this.txtBatchYear.Name = "txtBatchYear";
            this.txtBatchYear.Size = new System.Drawing.Size(46, 20);
            this.txtBatchYear.TabIndex = 7;
            // 
            // cboInstNum
            // 
            this.cboInstNum.FormattingEnabled = true;
            this.cboInstNum.Location = new System.Drawing.Point(8, 104);
            this.cboInstNum.Name = "cboInstNum";
            this.cboInstNum.Size = new System.Drawing.Size(261, 21);
            this.cboInstNum.TabIndex = 5;
            // 
            // chkReVerify
            // 
            this.chkReVerify.AutoSize = true;
            this.chkReVerify.Location = new System.Drawing.Point(128, 16);
            this.chkReVerify.Name = "chkReVerify";
            this.chkReVerify.Size = new System.Drawing.Size(15, 14);
            this.chkReVerify.TabIndex = 1;
            this.chkReVerify.UseVisualStyleBackColor = true;
            // 
            // lblReVerify
            // 
            this.lblReVerify.AutoSize = true;
            this.lblReVerify.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReVerify.Location = new System.Drawing.Point(8, 16);
            this.lblReVerify.Name = "lblReVerify";
            this.lblReVerify.Size = new System.Drawing.Size(114, 13);
            this.lblReVerify.TabIndex = 0;
            this.lblReVerify.Text = "Complete Re-verify";
            // 
            // lblDateTo
            // 
            this.lblDateTo.AutoSize = true;
            this.lblDateTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDateTo.Location = new System.Drawing.Point(8, 212);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Size = new System.Drawing.Size(53, 13);
            this.lblDateTo.TabIndex = 12;
            this.lblDateTo.Text = "Date To";
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.AutoSize = true;
            this.lblDateFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDateFrom.Location = new System.Drawing.Point(8, 186);
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Size = new System.Drawing.Size(65, 13);
            this.lblDateFrom.TabIndex = 10;
            this.lblDateFrom.Text = "Date From";
            // 
            // lblBatchPeriod
            // 
            this.lblBatchPeriod.AutoSize = true;
            this.lblBatchPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBatchPeriod.Location = new System.Drawing.Point(8, 160);
            this.lblBatchPeriod.Name = "lblBatchPeriod";
            this.lblBatchPeriod.Size = new System.Drawing.Size(80, 13);
            this.lblBatchPeriod.TabIndex = 8;
            this.lblBatchPeriod.Text = "Batch Period";
            // 
            // lblBatchYear
            // 
            this.lblBatchYear.AutoSize = true;
            this.lblBatchYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBatchYear.Location = new System.Drawing.Point(8, 134);
            this.lblBatchYear.Name = "lblBatchYear";
            this.lblBatchYear.Size = new System.Drawing.Size(70, 13);
            this.lblBatchYear.TabIndex = 6;
            this.lblBatchYear.Text = "Batch Year";
            // 
            // lblInstNum
            // 
            this.lblInstNum.AutoSize = true;
            this.lblInstNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstNum.Location = new System.Drawing.Point(8, 89);
            this.lblInstNum.Name = "lblInstNum";
            this.lblInstNum.Size = new System.Drawing.Size(110, 13);
            this.lblInstNum.TabIndex = 4;
            this.lblInstNum.Text = "Institution Number";
            // 
            // cboCareType
            // 
            this.cboCareType.FormattingEnabled = true;
            this.cboCareType.Location = new System.Drawing.Point(8, 57);
            this.cboCareType.Name = "cboCareType";
            this.cboCareType.Size = new System.Drawing.Size(261, 21);
            this.cboCareType.TabIndex = 3;
            // 
            // lblCareType
            // 
            this.lblCareType.AutoSize = true;
            this.lblCareType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCareType.Location = new System.Drawing.Point(8, 42);
            this.lblCareType.Name = "lblCareType";
            this.lblCareType.Size = new System.Drawing.Size(65, 13);
            this.lblCareType.TabIndex = 2;
            this.lblCareType.Text = "Care Type";
            // 
            // FC_NACRS1_CIHI_CorrectDelete
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cboCareType);
            this.Controls.Add(this.lblCareType);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.txtDateTo);
            this.Controls.Add(this.txtDateFrom);
            this.Controls.Add(this.cboBatchPeriod);
            this.Controls.Add(this.txtBatchYear);
            this.Controls.Add(this.cboInstNum);
            this.Controls.Add(this.chkReVerify);
            this.Controls.Add(this.lblReVerify);
            this.Controls.Add(this.lblDateTo);
            this.Controls.Add(this.lblDateFrom);
            this.Controls.Add(this.lblBatchPeriod);
            this.Controls.Add(this.lblBatchYear);
            this.Controls.Add(this.lblInstNum);
            this.Name = "FC_NACRS1_CIHI_CorrectDelete";
            this.Size = new System.Drawing.Size(279, 241);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.TextBox txtDateTo;
        private System.Windows.Forms.TextBox txtDateFrom;
        private System.Windows.Forms.ComboBox cboBatchPeriod;
        private System.Windows.Forms.TextBox txtBatchYear;
        private System.Windows.Forms.ComboBox cboInstNum;
        private System.Windows.Forms.CheckBox chkReVerify;
        private System.Windows.Forms.Label lblReVerify;
        private System.Windows.Forms.Label lblDateTo;
        private System.Windows.Forms.Label lblDateFrom;
        private System.Windows.Forms.Label lblBatchPeriod;
        private System.Windows.Forms.Label lblBatchYear;
        private System.Windows.Forms.Label lblInstNum;
        private System.Windows.Forms.ComboBox cboCareType;
        private System.Windows.Forms.Label lblCareType;
    }
}
