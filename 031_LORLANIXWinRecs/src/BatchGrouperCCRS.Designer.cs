using LORLANIX.WinRecs.EditEngineControls;
namespace LORLANIX.WinRecs
{
    partial class BatchGrouperCCRS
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchGrouperVALREFEN));
            this.lblDateTo = new System.Windows.Forms.Label();
            this.lblDateFrom = new System.Windows.Forms.Label();
            this.lblBatchYear = new System.Windows.Forms.Label();
            this.lblInstitutionNumber = new System.Windows.Forms.Label();
            this.lblOnlyValid = new System.Windows.Forms.Label();
            this.mibInstitutionNumber = new MaintenanceInputBox();
            this.mibBatchYear = new MaintenanceInputBox();
            this.mibOnlyValid = new MaintenanceInputBox();
            this.mibFlagForCorrection = new MaintenanceInputBox();
            this.lblFlagChanged = new System.Windows.Forms.Label();
            this.mibStoreOptimizedData = new MaintenanceInputBox();
            this.lblStoreOptimized = new System.Windows.Forms.Label();
            this.lblPurgeOptimizedAfter = new System.Windows.Forms.Label();
            this.btnCheckLocks = new Xceed.Editors.WinButton();
            this.btnClearLocks = new Xceed.Editors.WinButton();
            this.mibPurgeOptimizedAfter = new MaintenanceInputBox();
            this.mibDateTo = new MaintenanceInputBox();
            this.mibDateFrom = new MaintenanceInputBox();
            this.SuspendLayout();
            // 
            // lblDateTo
            // 
            this.lblDateTo.AutoSize = true;
            this.lblDateTo.Location = new System.Drawing.Point(10, 72);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Size = new System.Drawing.Size(46, 13);
            this.lblDateTo.TabIndex = 4;
            this.lblDateTo.Text = "Date To";
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.AutoSize = true;
            this.lblDateFrom.Location = new System.Drawing.Point(10, 46);
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Size = new System.Drawing.Size(56, 13);
            this.lblDateFrom.TabIndex = 2;
            this.lblDateFrom.Text = "Date From";
            // 
            // lblBatchYear
            // 
            this.lblBatchYear.AutoSize = true;
            this.lblBatchYear.Location = new System.Drawing.Point(10, 98);
            this.lblBatchYear.Name = "lblBatchYear";
            this.lblBatchYear.Size = new System.Drawing.Size(60, 13);
            this.lblBatchYear.TabIndex = 6;
            this.lblBatchYear.Text = "Batch Year";
            // 
            // lblInstitutionNumber
            // 
            this.lblInstitutionNumber.AutoSize = true;
            this.lblInstitutionNumber.Location = new System.Drawing.Point(10, 20);
            this.lblInstitutionNumber.Name = "lblInstitutionNumber";
            this.lblInstitutionNumber.Size = new System.Drawing.Size(92, 13);
            this.lblInstitutionNumber.TabIndex = 0;
            this.lblInstitutionNumber.Text = "Institution Number";
            // 
            // lblOnlyValid
            // 
            this.lblOnlyValid.AutoSize = true;
            this.lblOnlyValid.Location = new System.Drawing.Point(10, 124);
            this.lblOnlyValid.Name = "lblOnlyValid";
            this.lblOnlyValid.Size = new System.Drawing.Size(101, 13);
            this.lblOnlyValid.TabIndex = 8;
            this.lblOnlyValid.Text = "Only Valid Abstracts";
            // 
            // mibInstitutionNumber
            // 
            this.mibInstitutionNumber.BackColor = System.Drawing.SystemColors.Window;
            this.mibInstitutionNumber.InputText = "";
            this.mibInstitutionNumber.Location = new System.Drawing.Point(127, 16);
            this.mibInstitutionNumber.MaintenanceInputProperty = null;
            this.mibInstitutionNumber.MaxLength = 0;
            this.mibInstitutionNumber.Name = "mibInstitutionNumber";
            this.mibInstitutionNumber.Size = new System.Drawing.Size(241, 20);
            this.mibInstitutionNumber.TabIndex = 1;
            this.mibInstitutionNumber.TagText = "";
            // 
            // mibBatchYear
            // 
            this.mibBatchYear.BackColor = System.Drawing.SystemColors.Window;
            this.mibBatchYear.InputText = "";
            this.mibBatchYear.Location = new System.Drawing.Point(127, 94);
            this.mibBatchYear.MaintenanceInputProperty = null;
            this.mibBatchYear.MaxLength = 0;
            this.mibBatchYear.Name = "mibBatchYear";
            this.mibBatchYear.Size = new System.Drawing.Size(133, 20);
            this.mibBatchYear.TabIndex = 7;
            this.mibBatchYear.TagText = "";
            // 
            // mibOnlyValid
            // 
            this.mibOnlyValid.BackColor = System.Drawing.SystemColors.Window;
            this.mibOnlyValid.InputText = "";
            this.mibOnlyValid.Location = new System.Drawing.Point(127, 120);
            this.mibOnlyValid.MaintenanceInputProperty = null;
            this.mibOnlyValid.MaxLength = 0;
            this.mibOnlyValid.Name = "mibOnlyValid";
            this.mibOnlyValid.Size = new System.Drawing.Size(15, 20);
            this.mibOnlyValid.TabIndex = 9;
            this.mibOnlyValid.TagText = "";
            // 
            // mibFlagForCorrection
            // 
            this.mibFlagForCorrection.BackColor = System.Drawing.SystemColors.Window;
            this.mibFlagForCorrection.InputText = "";
            this.mibFlagForCorrection.Location = new System.Drawing.Point(202, 145);
            this.mibFlagForCorrection.MaintenanceInputProperty = null;
            this.mibFlagForCorrection.MaxLength = 0;
            this.mibFlagForCorrection.Name = "mibFlagForCorrection";
            this.mibFlagForCorrection.Size = new System.Drawing.Size(15, 20);
            this.mibFlagForCorrection.TabIndex = 11;
            this.mibFlagForCorrection.TagText = "";
            this.mibFlagForCorrection.Visible = false;
            // 
            // lblFlagChanged
            // 
            this.lblFlagChanged.AutoSize = true;
            this.lblFlagChanged.Location = new System.Drawing.Point(10, 150);
            this.lblFlagChanged.Name = "lblFlagChanged";
            this.lblFlagChanged.Size = new System.Drawing.Size(182, 13);
            this.lblFlagChanged.TabIndex = 10;
            this.lblFlagChanged.Text = "Flag Changed Records for Correction";
            this.lblFlagChanged.Visible = false;
            // 
            // mibStoreOptimizedData
            // 
            this.mibStoreOptimizedData.BackColor = System.Drawing.SystemColors.Window;
            this.mibStoreOptimizedData.InputText = "";
            this.mibStoreOptimizedData.Location = new System.Drawing.Point(127, 172);
            this.mibStoreOptimizedData.MaintenanceInputProperty = null;
            this.mibStoreOptimizedData.MaxLength = 0;
            this.mibStoreOptimizedData.Name = "mibStoreOptimizedData";
            this.mibStoreOptimizedData.Size = new System.Drawing.Size(15, 20);
            this.mibStoreOptimizedData.TabIndex = 13;
            this.mibStoreOptimizedData.TagText = "";
            this.mibStoreOptimizedData.Visible = false;
            // 
            // lblStoreOptimized
            // 
            this.lblStoreOptimized.AutoSize = true;
            this.lblStoreOptimized.Location = new System.Drawing.Point(10, 176);
            this.lblStoreOptimized.Name = "lblStoreOptimized";
            this.lblStoreOptimized.Size = new System.Drawing.Size(107, 13);
            this.lblStoreOptimized.TabIndex = 12;
            this.lblStoreOptimized.Text = "Store Optimized Data";
            this.lblStoreOptimized.Visible = false;
            // 
            // lblPurgeOptimizedAfter
            // 
            this.lblPurgeOptimizedAfter.AutoSize = true;
            this.lblPurgeOptimizedAfter.Location = new System.Drawing.Point(13, 201);
            this.lblPurgeOptimizedAfter.Name = "lblPurgeOptimizedAfter";
            this.lblPurgeOptimizedAfter.Size = new System.Drawing.Size(137, 13);
            this.lblPurgeOptimizedAfter.TabIndex = 14;
            this.lblPurgeOptimizedAfter.Text = "Clear Optimized Data After: ";
            this.lblPurgeOptimizedAfter.Visible = false;
            // 
            // btnCheckLocks
            // 
            this.btnCheckLocks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheckLocks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCheckLocks.Image = ((System.Drawing.Image)(resources.GetObject("btnCheckLocks.Image")));
            this.btnCheckLocks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCheckLocks.Location = new System.Drawing.Point(300, 60);
            this.btnCheckLocks.Margins = new Xceed.Editors.Margins(5, 15, 0, 0);
            this.btnCheckLocks.Name = "btnCheckLocks";
            this.btnCheckLocks.Size = new System.Drawing.Size(131, 40);
            this.btnCheckLocks.TabIndex = 16;
            this.btnCheckLocks.Text = "Check Locks";
            this.btnCheckLocks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnClearLocks
            // 
            this.btnClearLocks.Enabled = false;
            this.btnClearLocks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearLocks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearLocks.Image = ((System.Drawing.Image)(resources.GetObject("btnClearLocks.Image")));
            this.btnClearLocks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClearLocks.Location = new System.Drawing.Point(300, 105);
            this.btnClearLocks.Margins = new Xceed.Editors.Margins(7, 20, 0, 0);
            this.btnClearLocks.Name = "btnClearLocks";
            this.btnClearLocks.Size = new System.Drawing.Size(131, 40);
            this.btnClearLocks.TabIndex = 17;
            this.btnClearLocks.Text = "Clear Locks";
            this.btnClearLocks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mibPurgeOptimizedAfter
            // 
            this.mibPurgeOptimizedAfter.BackColor = System.Drawing.SystemColors.Window;
            this.mibPurgeOptimizedAfter.InputText = "";
            this.mibPurgeOptimizedAfter.Location = new System.Drawing.Point(155, 197);
            this.mibPurgeOptimizedAfter.MaintenanceInputProperty = null;
            this.mibPurgeOptimizedAfter.MaxLength = 0;
            this.mibPurgeOptimizedAfter.Name = "mibPurgeOptimizedAfter";
            this.mibPurgeOptimizedAfter.Size = new System.Drawing.Size(177, 20);
            this.mibPurgeOptimizedAfter.TabIndex = 15;
            this.mibPurgeOptimizedAfter.TagText = "";
            this.mibPurgeOptimizedAfter.Visible = false;
            // 
            // mibDateTo
            // 
            this.mibDateTo.BackColor = System.Drawing.SystemColors.Window;
            this.mibDateTo.InputText = "";
            this.mibDateTo.Location = new System.Drawing.Point(127, 68);
            this.mibDateTo.MaintenanceInputProperty = null;
            this.mibDateTo.MaxLength = 0;
            this.mibDateTo.Name = "mibDateTo";
            this.mibDateTo.Size = new System.Drawing.Size(133, 20);
            this.mibDateTo.TabIndex = 5;
            this.mibDateTo.Tag = "To";
            this.mibDateTo.TagText = "";
            // 
            // mibDateFrom
            // 
            this.mibDateFrom.BackColor = System.Drawing.SystemColors.Window;
            this.mibDateFrom.InputText = "";
            this.mibDateFrom.Location = new System.Drawing.Point(127, 42);
            this.mibDateFrom.MaintenanceInputProperty = null;
            this.mibDateFrom.MaxLength = 0;
            this.mibDateFrom.Name = "mibDateFrom";
            this.mibDateFrom.Size = new System.Drawing.Size(133, 20);
            this.mibDateFrom.TabIndex = 3;
            this.mibDateFrom.Tag = "From";
            this.mibDateFrom.TagText = "";
            // 
            // BatchGrouperCCRS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mibDateTo);
            this.Controls.Add(this.mibDateFrom);
            this.Controls.Add(this.mibPurgeOptimizedAfter);
            this.Controls.Add(this.btnClearLocks);
            this.Controls.Add(this.btnCheckLocks);
            this.Controls.Add(this.lblPurgeOptimizedAfter);
            this.Controls.Add(this.mibStoreOptimizedData);
            this.Controls.Add(this.lblStoreOptimized);
            this.Controls.Add(this.mibFlagForCorrection);
            this.Controls.Add(this.lblFlagChanged);
            this.Controls.Add(this.mibOnlyValid);
            this.Controls.Add(this.mibBatchYear);
            this.Controls.Add(this.mibInstitutionNumber);
            this.Controls.Add(this.lblOnlyValid);
            this.Controls.Add(this.lblDateTo);
            this.Controls.Add(this.lblDateFrom);
            this.Controls.Add(this.lblBatchYear);
            this.Controls.Add(this.lblInstitutionNumber);
            this.Name = "BatchGrouperVALREFEN";
            this.Size = new System.Drawing.Size(435, 230);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDateTo;
        private System.Windows.Forms.Label lblDateFrom;
        private System.Windows.Forms.Label lblBatchYear;
        private System.Windows.Forms.Label lblInstitutionNumber;
        private System.Windows.Forms.Label lblOnlyValid;
        private MaintenanceInputBox mibInstitutionNumber;
        private MaintenanceInputBox mibBatchYear;
        private MaintenanceInputBox mibOnlyValid;
        private MaintenanceInputBox mibFlagForCorrection;
        private System.Windows.Forms.Label lblFlagChanged;
        private MaintenanceInputBox mibStoreOptimizedData;
        private System.Windows.Forms.Label lblStoreOptimized;
        private System.Windows.Forms.Label lblPurgeOptimizedAfter;
        private Xceed.Editors.WinButton btnCheckLocks;
        private Xceed.Editors.WinButton btnClearLocks;
        private MaintenanceInputBox mibPurgeOptimizedAfter;
        private MaintenanceInputBox mibDateTo;
        private MaintenanceInputBox mibDateFrom;
    }
}
