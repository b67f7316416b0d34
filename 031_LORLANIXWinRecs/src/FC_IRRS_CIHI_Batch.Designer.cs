namespace LORLANIX.WinRecs
{
    partial class FC_IRRS_CIHI_Batch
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FC_IRRS_CIHI_Batch));
            this.btnClear = new System.Windows.Forms.Button();
            this.txtDateTo = new System.Windows.Forms.TextBox();
            this.txtDateFrom = new System.Windows.Forms.TextBox();
            this.cboInstNum = new System.Windows.Forms.ComboBox();
            this.chkReVerify = new System.Windows.Forms.CheckBox();
            this.lblReVerify = new System.Windows.Forms.Label();
            this.lblDateTo = new System.Windows.Forms.Label();
            this.lblDateFrom = new System.Windows.Forms.Label();
            this.lblInstNum = new System.Windows.Forms.Label();
            this.lblClinicYear = new System.Windows.Forms.Label();
            this.txtClinicYear = new System.Windows.Forms.Label();
            this.chkKeepDisabled = new System.Windows.Forms.CheckBox();
            this.lblKeepDisabled = new System.Windows.Forms.Label();
            this.chkSubmit = new System.Windows.Forms.CheckBox();
            this.lblSubmit = new System.Windows.Forms.Label();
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
            this.btnClear.TabIndex = 14;
            this.btnClear.UseVisualStyleBackColor = true;
            // 
            // txtDateTo
            // 
            this.txtDateTo.Location = new System.Drawing.Point(108, 193);
            this.txtDateTo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtDateTo.Name = "txtDateTo";
            this.txtDateTo.Size = new System.Drawing.Size(97, 23);
            this.txtDateTo.TabIndex = 13;
            // 
            // txtDateFrom
            // 
            this.txtDateFrom.Location = new System.Drawing.Point(108, 163);
            this.txtDateFrom.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtDateFrom.Name = "txtDateFrom";
            this.txtDateFrom.Size = new System.Drawing.Size(97, 23);
            this.txtDateFrom.TabIndex = 11;
            // 
            // cboInstNum
            // 
            this.cboInstNum.FormattingEnabled = true;
            this.cboInstNum.Location = new System.Drawing.Point(4, 98);
            this.cboInstNum.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cboInstNum.Name = "cboInstNum";
            this.cboInstNum.Size = new System.Drawing.Size(304, 23);
            this.cboInstNum.TabIndex = 7;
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
            this.lblDateTo.Location = new System.Drawing.Point(4, 198);
            this.lblDateTo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Size = new System.Drawing.Size(53, 13);
            this.lblDateTo.TabIndex = 12;
            this.lblDateTo.Text = "Date To";
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.AutoSize = true;
            this.lblDateFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDateFrom.Location = new System.Drawing.Point(4, 168);
            this.lblDateFrom.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Size = new System.Drawing.Size(65, 13);
            this.lblDateFrom.TabIndex = 10;
            this.lblDateFrom.Text = "Date From";
            // 
            // lblInstNum
            // 
            this.lblInstNum.AutoSize = true;
            this.lblInstNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstNum.Location = new System.Drawing.Point(4, 80);
            this.lblInstNum.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInstNum.Name = "lblInstNum";
            this.lblInstNum.Size = new System.Drawing.Size(110, 13);
            this.lblInstNum.TabIndex = 6;
            this.lblInstNum.Text = "Institution Number";
            // 
            // lblClinicYear
            // 
            this.lblClinicYear.AutoSize = true;
            this.lblClinicYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClinicYear.Location = new System.Drawing.Point(4, 135);
            this.lblClinicYear.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblClinicYear.Name = "lblClinicYear";
            this.lblClinicYear.Size = new System.Drawing.Size(68, 13);
            this.lblClinicYear.TabIndex = 8;
            this.lblClinicYear.Text = "Clinic Year";
            // 
            // txtClinicYear
            // 
            this.txtClinicYear.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtClinicYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClinicYear.Location = new System.Drawing.Point(108, 130);
            this.txtClinicYear.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.txtClinicYear.Name = "txtClinicYear";
            this.txtClinicYear.Size = new System.Drawing.Size(53, 23);
            this.txtClinicYear.TabIndex = 9;
            this.txtClinicYear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            // chkSubmit
            // 
            this.chkSubmit.AutoSize = true;
            this.chkSubmit.Location = new System.Drawing.Point(144, 53);
            this.chkSubmit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkSubmit.Name = "chkSubmit";
            this.chkSubmit.Size = new System.Drawing.Size(15, 14);
            this.chkSubmit.TabIndex = 5;
            this.chkSubmit.UseVisualStyleBackColor = true;
            // 
            // lblSubmit
            // 
            this.lblSubmit.AutoSize = true;
            this.lblSubmit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubmit.Location = new System.Drawing.Point(4, 53);
            this.lblSubmit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSubmit.Name = "lblSubmit";
            this.lblSubmit.Size = new System.Drawing.Size(121, 13);
            this.lblSubmit.TabIndex = 4;
            this.lblSubmit.Text = "Set Submission Flag";
            // 
            // FC_IRRS_CIHI_Batch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkSubmit);
            this.Controls.Add(this.lblSubmit);
            this.Controls.Add(this.chkKeepDisabled);
            this.Controls.Add(this.lblKeepDisabled);
            this.Controls.Add(this.txtClinicYear);
            this.Controls.Add(this.lblClinicYear);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.txtDateTo);
            this.Controls.Add(this.txtDateFrom);
            this.Controls.Add(this.cboInstNum);
            this.Controls.Add(this.chkReVerify);
            this.Controls.Add(this.lblReVerify);
            this.Controls.Add(this.lblDateTo);
            this.Controls.Add(this.lblDateFrom);
            this.Controls.Add(this.lblInstNum);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "FC_IRRS_CIHI_Batch";
            this.Size = new System.Drawing.Size(326, 235);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.TextBox txtDateTo;
        private System.Windows.Forms.TextBox txtDateFrom;
        private System.Windows.Forms.ComboBox cboInstNum;
        private System.Windows.Forms.CheckBox chkReVerify;
        private System.Windows.Forms.Label lblReVerify;
        private System.Windows.Forms.Label lblDateTo;
        private System.Windows.Forms.Label lblDateFrom;
        private System.Windows.Forms.Label lblInstNum;
        private System.Windows.Forms.Label lblClinicYear;
        private System.Windows.Forms.Label txtClinicYear;
        private System.Windows.Forms.CheckBox chkKeepDisabled;
        private System.Windows.Forms.Label lblKeepDisabled;
        private System.Windows.Forms.CheckBox chkSubmit;
        private System.Windows.Forms.Label lblSubmit;
    }
}
