namespace LORLANIX.WinRecs
{
    partial class FC_NACRS1_CIHI_Submit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FC_NACRS1_CIHI_Submit));
            chkSubmitted = new System.Windows.Forms.CheckBox();
            lblSubmitted = new System.Windows.Forms.Label();
            btnClear = new System.Windows.Forms.Button();
            txtDateTo = new System.Windows.Forms.TextBox();
            txtDateFrom = new System.Windows.Forms.TextBox();
            cboCareType = new System.Windows.Forms.ComboBox();
            cboBatchPeriod = new System.Windows.Forms.ComboBox();
            txtBatchYear = new System.Windows.Forms.TextBox();
            cboInstNum = new System.Windows.Forms.ComboBox();
            chkReVerify = new System.Windows.Forms.CheckBox();
            cboEditLibrary = new System.Windows.Forms.ComboBox();
            lblCareType = new System.Windows.Forms.Label();
            lblEditLibrary = new System.Windows.Forms.Label();
            lblReVerify = new System.Windows.Forms.Label();
            lblDateTo = new System.Windows.Forms.Label();
            lblDateFrom = new System.Windows.Forms.Label();
            lblBatchPeriod = new System.Windows.Forms.Label();
            lblBatchYear = new System.Windows.Forms.Label();
            lblInstNum = new System.Windows.Forms.Label();
            chkKeepDisabled = new System.Windows.Forms.CheckBox();
            lblKeepDisabled = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // chkSubmitted
            // 
            chkSubmitted.AutoSize = true;
            chkSubmitted.Location = new System.Drawing.Point(144, 54);
            chkSubmitted.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            chkSubmitted.Name = "chkSubmitted";
            chkSubmitted.Size = new System.Drawing.Size(15, 14);
            chkSubmitted.TabIndex = 5;
            chkSubmitted.UseVisualStyleBackColor = true;
            // 
            // lblSubmitted
            // 
            lblSubmitted.AutoSize = true;
            lblSubmitted.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSubmitted.Location = new System.Drawing.Point(4, 55);
            lblSubmitted.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblSubmitted.Name = "lblSubmitted";
            lblSubmitted.Size = new System.Drawing.Size(109, 13);
            lblSubmitted.TabIndex = 4;
            lblSubmitted.Text = "Include Submitted";
            // 
            // btnClear
            // 
            btnClear.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnClear.Image = (System.Drawing.Image)resources.GetObject("btnClear.Image");
            btnClear.Location = new System.Drawing.Point(273, 6);
            btnClear.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnClear.Name = "btnClear";
            btnClear.Size = new System.Drawing.Size(41, 40);
            btnClear.TabIndex = 20;
            btnClear.UseVisualStyleBackColor = true;
            // 
            // txtDateTo
            // 
            txtDateTo.Location = new System.Drawing.Point(108, 319);
            txtDateTo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtDateTo.Name = "txtDateTo";
            txtDateTo.Size = new System.Drawing.Size(97, 23);
            txtDateTo.TabIndex = 19;
            // 
            // txtDateFrom
            // 
            txtDateFrom.Location = new System.Drawing.Point(108, 289);
            txtDateFrom.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtDateFrom.Name = "txtDateFrom";
            txtDateFrom.Size = new System.Drawing.Size(97, 23);
            txtDateFrom.TabIndex = 17;
            // 
            // cboCareType
            // 
            cboCareType.FormattingEnabled = true;
            cboCareType.Location = new System.Drawing.Point(4, 99);
            cboCareType.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            cboCareType.Name = "cboCareType";
            cboCareType.Size = new System.Drawing.Size(304, 23);
            cboCareType.TabIndex = 7;
            // 
            // cboBatchPeriod
            // 
            cboBatchPeriod.FormattingEnabled = true;
            cboBatchPeriod.Location = new System.Drawing.Point(108, 261);
            cboBatchPeriod.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            cboBatchPeriod.Name = "cboBatchPeriod";
            cboBatchPeriod.Size = new System.Drawing.Size(200, 23);
            cboBatchPeriod.TabIndex = 15;
            // 
            // txtBatchYear
            // 
            txtBatchYear.Location = new System.Drawing.Point(108, 231);
            txtBatchYear.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtBatchYear.Name = "txtBatchYear";
            txtBatchYear.Size = new System.Drawing.Size(53, 23);
            txtBatchYear.TabIndex = 13;
            // 
            // cboInstNum
            // 
            cboInstNum.FormattingEnabled = true;
            cboInstNum.Location = new System.Drawing.Point(4, 199);
            cboInstNum.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            cboInstNum.Name = "cboInstNum";
            cboInstNum.Size = new System.Drawing.Size(304, 23);
            cboInstNum.TabIndex = 11;
            // 
            // chkReVerify
            // 
            chkReVerify.AutoSize = true;
            chkReVerify.Location = new System.Drawing.Point(144, 30);
            chkReVerify.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            chkReVerify.Name = "chkReVerify";
            chkReVerify.Size = new System.Drawing.Size(15, 14);
            chkReVerify.TabIndex = 3;
            chkReVerify.UseVisualStyleBackColor = true;
            // 
            // cboEditLibrary
            // 
            cboEditLibrary.FormattingEnabled = true;
            cboEditLibrary.Location = new System.Drawing.Point(4, 150);
            cboEditLibrary.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            cboEditLibrary.Name = "cboEditLibrary";
            cboEditLibrary.Size = new System.Drawing.Size(304, 23);
            cboEditLibrary.TabIndex = 9;
            // 
            // lblCareType
            // 
            lblCareType.AutoSize = true;
            lblCareType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblCareType.Location = new System.Drawing.Point(4, 82);
            lblCareType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblCareType.Name = "lblCareType";
            lblCareType.Size = new System.Drawing.Size(65, 13);
            lblCareType.TabIndex = 6;
            lblCareType.Text = "Care Type";
            // 
            // lblEditLibrary
            // 
            lblEditLibrary.AutoSize = true;
            lblEditLibrary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblEditLibrary.Location = new System.Drawing.Point(4, 131);
            lblEditLibrary.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblEditLibrary.Name = "lblEditLibrary";
            lblEditLibrary.Size = new System.Drawing.Size(111, 13);
            lblEditLibrary.TabIndex = 8;
            lblEditLibrary.Text = "Select Edit Library";
            // 
            // lblReVerify
            // 
            lblReVerify.AutoSize = true;
            lblReVerify.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblReVerify.Location = new System.Drawing.Point(4, 30);
            lblReVerify.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblReVerify.Name = "lblReVerify";
            lblReVerify.Size = new System.Drawing.Size(114, 13);
            lblReVerify.TabIndex = 2;
            lblReVerify.Text = "Complete Re-verify";
            // 
            // lblDateTo
            // 
            lblDateTo.AutoSize = true;
            lblDateTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblDateTo.Location = new System.Drawing.Point(4, 324);
            lblDateTo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDateTo.Name = "lblDateTo";
            lblDateTo.Size = new System.Drawing.Size(53, 13);
            lblDateTo.TabIndex = 18;
            lblDateTo.Text = "Date To";
            // 
            // lblDateFrom
            // 
            lblDateFrom.AutoSize = true;
            lblDateFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblDateFrom.Location = new System.Drawing.Point(4, 294);
            lblDateFrom.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDateFrom.Name = "lblDateFrom";
            lblDateFrom.Size = new System.Drawing.Size(65, 13);
            lblDateFrom.TabIndex = 16;
            lblDateFrom.Text = "Date From";
            // 
            // lblBatchPeriod
            // 
            lblBatchPeriod.AutoSize = true;
            lblBatchPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblBatchPeriod.Location = new System.Drawing.Point(4, 264);
            lblBatchPeriod.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblBatchPeriod.Name = "lblBatchPeriod";
            lblBatchPeriod.Size = new System.Drawing.Size(80, 13);
            lblBatchPeriod.TabIndex = 14;
            lblBatchPeriod.Text = "Batch Period";
            // 
            // lblBatchYear
            // 
            lblBatchYear.AutoSize = true;
            lblBatchYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblBatchYear.Location = new System.Drawing.Point(4, 234);
            lblBatchYear.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblBatchYear.Name = "lblBatchYear";
            lblBatchYear.Size = new System.Drawing.Size(70, 13);
            lblBatchYear.TabIndex = 12;
            lblBatchYear.Text = "Batch Year";
            // 
            // lblInstNum
            // 
            lblInstNum.AutoSize = true;
            lblInstNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblInstNum.Location = new System.Drawing.Point(4, 182);
            lblInstNum.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblInstNum.Name = "lblInstNum";
            lblInstNum.Size = new System.Drawing.Size(110, 13);
            lblInstNum.TabIndex = 10;
            lblInstNum.Text = "Institution Number";
            // 
            // chkKeepDisabled
            // 
            chkKeepDisabled.AutoSize = true;
            chkKeepDisabled.Location = new System.Drawing.Point(144, 6);
            chkKeepDisabled.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            chkKeepDisabled.Name = "chkKeepDisabled";
            chkKeepDisabled.Size = new System.Drawing.Size(15, 14);
            chkKeepDisabled.TabIndex = 1;
            chkKeepDisabled.UseVisualStyleBackColor = true;
            // 
            // lblKeepDisabled
            // 
            lblKeepDisabled.AutoSize = true;
            lblKeepDisabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblKeepDisabled.Location = new System.Drawing.Point(4, 7);
            lblKeepDisabled.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblKeepDisabled.Name = "lblKeepDisabled";
            lblKeepDisabled.Size = new System.Drawing.Size(131, 13);
            lblKeepDisabled.TabIndex = 0;
            lblKeepDisabled.Text = "Keep Disabled Values";
            // 
            // FC_NACRS1_CIHI_Submit
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(chkKeepDisabled);
            Controls.Add(lblKeepDisabled);
            Controls.Add(chkSubmitted);
            Controls.Add(lblSubmitted);
            Controls.Add(btnClear);
            Controls.Add(txtDateTo);
            Controls.Add(txtDateFrom);
            Controls.Add(cboCareType);
            Controls.Add(cboBatchPeriod);
            Controls.Add(txtBatchYear);
            Controls.Add(cboInstNum);
            Controls.Add(chkReVerify);
            Controls.Add(cboEditLibrary);
            Controls.Add(lblCareType);
            Controls.Add(lblEditLibrary);
            Controls.Add(lblReVerify);
            Controls.Add(lblDateTo);
            Controls.Add(lblDateFrom);
            Controls.Add(lblBatchPeriod);
            Controls.Add(lblBatchYear);
            Controls.Add(lblInstNum);
            Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            Name = "FC_NACRS1_CIHI_Submit";
            Size = new System.Drawing.Size(326, 362);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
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
