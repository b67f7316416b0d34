namespace LORLANIX.WinRecs
{
    partial class FC_VALREFEN_CIHI_File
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FC_VALREFEN_CIHI_File));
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
            this.lblClinicYear = new System.Windows.Forms.Label();
            this.txtClinicYear = new System.Windows.Forms.Label();
            this.chkKeepDisabled = new System.Windows.Forms.CheckBox();
            this.lblKeepDisabled = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
            this.btnClear.Location = new System.Drawing.Point(273, 6);
            this.btnClear.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(41, 40);
            this.btnClear.TabIndex = 16;
            this.btnClear.UseVisualStyleBackColor = true;
            // 
            // txtDateTo
            // 
            this.txtDateTo.Location = new System.Drawing.Point(108, 230);
            this.txtDateTo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtDateTo.Name = "txtDateTo";
            this.txtDateTo.Size = new System.Drawing.Size(97, 23);
            this.txtDateTo.TabIndex = 15;
            // 
            // txtDateFrom
            // 
            this.txtDateFrom.Location = new System.Drawing.Point(108, 200);
            this.txtDateFrom.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtDateFrom.Name = "txtDateFrom";
            this.txtDateFrom.Size = new System.Drawing.Size(97, 23);
            this.txtDateFrom.TabIndex = 13;
            // 
            // cboBatchPeriod
            // 
            this.cboBatchPeriod.FormattingEnabled = true;
            this.cboBatchPeriod.Location = new System.Drawing.Point(108, 171);
            this.cboBatchPeriod.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cboBatchPeriod.Name = "cboBatchPeriod";
            this.cboBatchPeriod.Size = new System.Drawing.Size(200, 23);
            this.cboBatchPeriod.TabIndex = 11;
            // 
            // txtBatchYear
            // 
            this.txtBatchYear.Location = new System.Drawing.Point(108, 141);
            this.txtBatchYear.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtBatchYear.Name = "txtBatchYear";
            this.txtBatchYear.Size = new System.Drawing.Size(53, 23);
            this.txtBatchYear.TabIndex = 9;
            // 
            // cboInstNum
            // 
            this.cboInstNum.FormattingEnabled = true;
            this.cboInstNum.Location = new System.Drawing.Point(4, 78);
            this.cboInstNum.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cboInstNum.Name = "cboInstNum";
            this.cboInstNum.Size = new System.Drawing.Size(304, 23);
            this.cboInstNum.TabIndex = 5;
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
            this.lblDateTo.Location = new System.Drawing.Point(4, 235);
            this.lblDateTo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Size = new System.Drawing.Size(53, 13);
            this.lblDateTo.TabIndex = 14;
            this.lblDateTo.Text = "Date To";
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.AutoSize = true;
            this.lblDateFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDateFrom.Location = new System.Drawing.Point(4, 205);
            this.lblDateFrom.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Size = new System.Drawing.Size(65, 13);
            this.lblDateFrom.TabIndex = 12;
            this.lblDateFrom.Text = "Date From";
            // 
            // lblBatchPeriod
            // 
            this.lblBatchPeriod.AutoSize = true;
            this.lblBatchPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBatchPeriod.Location = new System.Drawing.Point(4, 175);
            this.lblBatchPeriod.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBatchPeriod.Name = "lblBatchPeriod";
            this.lblBatchPeriod.Size = new System.Drawing.Size(80, 13);
            this.lblBatchPeriod.TabIndex = 10;
            this.lblBatchPeriod.Text = "Batch Period";
            // 
            // lblBatchYear
            // 
            this.lblBatchYear.AutoSize = true;
            this.lblBatchYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBatchYear.Location = new System.Drawing.Point(4, 146);
            this.lblBatchYear.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBatchYear.Name = "lblBatchYear";
            this.lblBatchYear.Size = new System.Drawing.Size(70, 13);
            this.lblBatchYear.TabIndex = 8;
            this.lblBatchYear.Text = "Batch Year";
            // 
            // lblInstNum
            // 
            this.lblInstNum.AutoSize = true;
            this.lblInstNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstNum.Location = new System.Drawing.Point(4, 60);
            this.lblInstNum.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInstNum.Name = "lblInstNum";
            this.lblInstNum.Size = new System.Drawing.Size(110, 13);
            this.lblInstNum.TabIndex = 4;
            this.lblInstNum.Text = "Institution Number";
            // 
            // lblClinicYear
            // 
            this.lblClinicYear.AutoSize = true;
            this.lblClinicYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClinicYear.Location = new System.Drawing.Point(4, 115);
            this.lblClinicYear.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblClinicYear.Name = "lblClinicYear";
            this.lblClinicYear.Size = new System.Drawing.Size(68, 13);
            this.lblClinicYear.TabIndex = 6;
            this.lblClinicYear.Text = "Clinic Year";
            // 
            // txtClinicYear
            // 
            this.txtClinicYear.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtClinicYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClinicYear.Location = new System.Drawing.Point(108, 110);
            this.txtClinicYear.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.txtClinicYear.Name = "txtClinicYear";
            this.txtClinicYear.Size = new System.Drawing.Size(53, 23);
            this.txtClinicYear.TabIndex = 7;
            this.txtClinicYear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // FC_VALREFEN_CIHI_File
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkKeepDisabled);
            this.Controls.Add(this.lblKeepDisabled);
            this.Controls.Add(this.txtClinicYear);
            this.Controls.Add(this.lblClinicYear);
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
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "FC_VALREFEN_CIHI_File";
            this.Size = new System.Drawing.Size(326, 277);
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
        private System.Windows.Forms.Label lblClinicYear;
        private System.Windows.Forms.Label txtClinicYear;
        private System.Windows.Forms.CheckBox chkKeepDisabled;
        private System.Windows.Forms.Label lblKeepDisabled;
    }
}
