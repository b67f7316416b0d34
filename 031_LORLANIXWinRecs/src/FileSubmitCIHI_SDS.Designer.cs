using LORLANIX.WinRecs.EditEngineControls;
namespace LORLANIX.WinRecs
{
    partial class FileSubmitCIHI_SDS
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileSubmitCIHI_SDS));
            this.lblInstitutionNumber = new System.Windows.Forms.Label();
            this.lblBatchYear = new System.Windows.Forms.Label();
            this.lblBatchPeriod = new System.Windows.Forms.Label();
            this.wcboInstitutionNumber = new Xceed.Editors.WinComboBox();
            this.winButton2 = new Xceed.Editors.WinButton();
            this.wtxtBatchYear = new Xceed.Editors.WinTextBox();
            this.wchkCompleteReVerify = new Xceed.Editors.WinCheckBox();
            this.lblCompleteReverify = new System.Windows.Forms.Label();
            this.wcboBatchPeriod = new Xceed.Editors.WinComboBox();
            this.winButton1 = new Xceed.Editors.WinButton();
            this.wcboEditLibrary = new Xceed.Editors.WinComboBox();
            this.winButton3 = new Xceed.Editors.WinButton();
            this.lblEditLibrary = new System.Windows.Forms.Label();
            this.mibDateTo = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibDateFrom = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.wcboCareType = new Xceed.Editors.WinComboBox();
            this.winButton4 = new Xceed.Editors.WinButton();
            this.lblCareType = new System.Windows.Forms.Label();
            this.lblDateTo = new System.Windows.Forms.Label();
            this.lblDateFrom = new System.Windows.Forms.Label();
            this.wbtnClearLocks = new Xceed.Editors.WinButton();
            this.wbtnCheckLocks = new Xceed.Editors.WinButton();
            ((System.ComponentModel.ISupportInitialize)(this.wcboInstitutionNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wcboInstitutionNumber.DropDownControl)).BeginInit();
            this.wcboInstitutionNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wtxtBatchYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wcboBatchPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wcboBatchPeriod.DropDownControl)).BeginInit();
            this.wcboBatchPeriod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wcboEditLibrary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wcboEditLibrary.DropDownControl)).BeginInit();
            this.wcboEditLibrary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wcboCareType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wcboCareType.DropDownControl)).BeginInit();
            this.wcboCareType.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblInstitutionNumber
            // 
            this.lblInstitutionNumber.AutoSize = true;
            this.lblInstitutionNumber.Location = new System.Drawing.Point(18, 140);
            this.lblInstitutionNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInstitutionNumber.Name = "lblInstitutionNumber";
            this.lblInstitutionNumber.Size = new System.Drawing.Size(139, 20);
            this.lblInstitutionNumber.TabIndex = 2;
            this.lblInstitutionNumber.Text = "Institution Number";
            // 
            // lblBatchYear
            // 
            this.lblBatchYear.AutoSize = true;
            this.lblBatchYear.Location = new System.Drawing.Point(18, 189);
            this.lblBatchYear.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBatchYear.Name = "lblBatchYear";
            this.lblBatchYear.Size = new System.Drawing.Size(89, 20);
            this.lblBatchYear.TabIndex = 4;
            this.lblBatchYear.Text = "Batch Year";
            // 
            // lblBatchPeriod
            // 
            this.lblBatchPeriod.AutoSize = true;
            this.lblBatchPeriod.Location = new System.Drawing.Point(18, 238);
            this.lblBatchPeriod.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBatchPeriod.Name = "lblBatchPeriod";
            this.lblBatchPeriod.Size = new System.Drawing.Size(100, 20);
            this.lblBatchPeriod.TabIndex = 6;
            this.lblBatchPeriod.Text = "Batch Period";
            // 
            // wcboInstitutionNumber
            // 
            this.wcboInstitutionNumber.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
            // 
            // 
            // 
            this.wcboInstitutionNumber.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
            new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
            this.wcboInstitutionNumber.Controls.Add(this.winButton2);
            this.wcboInstitutionNumber.DropDownButton = this.winButton2;
            // 
            // 
            // 
            this.wcboInstitutionNumber.DropDownControl.TabIndex = 0;
            this.wcboInstitutionNumber.Location = new System.Drawing.Point(198, 134);
            this.wcboInstitutionNumber.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wcboInstitutionNumber.Name = "wcboInstitutionNumber";
            this.wcboInstitutionNumber.Size = new System.Drawing.Size(392, 30);
            this.wcboInstitutionNumber.TabIndex = 3;
            // 
            // 
            // 
            this.wcboInstitutionNumber.TextBoxArea.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wcboInstitutionNumber.TextBoxArea.Name = "";
            this.wcboInstitutionNumber.TextBoxArea.TabIndex = 0;
            // 
            // winButton2
            // 
            this.winButton2.BackColor = System.Drawing.SystemColors.Control;
            this.winButton2.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.WindowsUp, Xceed.Editors.ButtonImageType.DropDownButton);
            this.winButton2.CanSelect = false;
            this.winButton2.CausesValidation = false;
            this.winButton2.Dock = System.Windows.Forms.DockStyle.Right;
            this.winButton2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.winButton2.Location = new System.Drawing.Point(364, 0);
            this.winButton2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.winButton2.Name = "winButton2";
            this.winButton2.Size = new System.Drawing.Size(26, 28);
            this.winButton2.TabIndex = 1;
            // 
            // wtxtBatchYear
            // 
            this.wtxtBatchYear.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
            this.wtxtBatchYear.DropDownButton = null;
            this.wtxtBatchYear.Location = new System.Drawing.Point(198, 183);
            this.wtxtBatchYear.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wtxtBatchYear.Name = "wtxtBatchYear";
            this.wtxtBatchYear.Size = new System.Drawing.Size(62, 30);
            this.wtxtBatchYear.TabIndex = 5;
            // 
            // 
            // 
            this.wtxtBatchYear.TextBoxArea.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wtxtBatchYear.TextBoxArea.Name = "";
            this.wtxtBatchYear.TextBoxArea.TabIndex = 0;
            // 
            // wchkCompleteReVerify
            // 
            this.wchkCompleteReVerify.Checked = false;
            this.wchkCompleteReVerify.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.wchkCompleteReVerify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wchkCompleteReVerify.Location = new System.Drawing.Point(198, 85);
            this.wchkCompleteReVerify.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wchkCompleteReVerify.Name = "wchkCompleteReVerify";
            this.wchkCompleteReVerify.Size = new System.Drawing.Size(22, 31);
            this.wchkCompleteReVerify.TabIndex = 1;
            this.wchkCompleteReVerify.UIStyle = Xceed.UI.UIStyle.System;
            // 
            // lblCompleteReverify
            // 
            this.lblCompleteReverify.AutoSize = true;
            this.lblCompleteReverify.Location = new System.Drawing.Point(18, 91);
            this.lblCompleteReverify.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCompleteReverify.Name = "lblCompleteReverify";
            this.lblCompleteReverify.Size = new System.Drawing.Size(143, 20);
            this.lblCompleteReverify.TabIndex = 0;
            this.lblCompleteReverify.Text = "Complete Re-verify";
            // 
            // wcboBatchPeriod
            // 
            this.wcboBatchPeriod.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
            // 
            // 
            // 
            this.wcboBatchPeriod.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
            new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
            this.wcboBatchPeriod.Controls.Add(this.winButton1);
            this.wcboBatchPeriod.DropDownButton = this.winButton1;
            // 
            // 
            // 
            this.wcboBatchPeriod.DropDownControl.TabIndex = 0;
            this.wcboBatchPeriod.Location = new System.Drawing.Point(198, 232);
            this.wcboBatchPeriod.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wcboBatchPeriod.Name = "wcboBatchPeriod";
            this.wcboBatchPeriod.Size = new System.Drawing.Size(392, 30);
            this.wcboBatchPeriod.TabIndex = 7;
            // 
            // 
            // 
            this.wcboBatchPeriod.TextBoxArea.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wcboBatchPeriod.TextBoxArea.Name = "";
            this.wcboBatchPeriod.TextBoxArea.TabIndex = 0;
            // 
            // winButton1
            // 
            this.winButton1.BackColor = System.Drawing.SystemColors.Control;
            this.winButton1.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.WindowsUp, Xceed.Editors.ButtonImageType.DropDownButton);
            this.winButton1.CanSelect = false;
            this.winButton1.CausesValidation = false;
            this.winButton1.Dock = System.Windows.Forms.DockStyle.Right;
            this.winButton1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.winButton1.Location = new System.Drawing.Point(364, 0);
            this.winButton1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.winButton1.Name = "winButton1";
            this.winButton1.Size = new System.Drawing.Size(26, 28);
            this.winButton1.TabIndex = 1;
            // 
            // wcboEditLibrary
            // 
            this.wcboEditLibrary.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
            // 
            // 
            // 
            this.wcboEditLibrary.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
            new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
            this.wcboEditLibrary.Controls.Add(this.winButton3);
            this.wcboEditLibrary.DropDownButton = this.winButton3;
            // 
            // 
            // 
            this.wcboEditLibrary.DropDownControl.TabIndex = 0;
            this.wcboEditLibrary.Location = new System.Drawing.Point(198, 45);
            this.wcboEditLibrary.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wcboEditLibrary.Name = "wcboEditLibrary";
            this.wcboEditLibrary.Size = new System.Drawing.Size(392, 30);
            this.wcboEditLibrary.TabIndex = 20;
            // 
            // 
            // 
            this.wcboEditLibrary.TextBoxArea.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wcboEditLibrary.TextBoxArea.Name = "";
            this.wcboEditLibrary.TextBoxArea.TabIndex = 0;
            // 
            // winButton3
            // 
            this.winButton3.BackColor = System.Drawing.SystemColors.Control;
            this.winButton3.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.WindowsUp, Xceed.Editors.ButtonImageType.DropDownButton);
            this.winButton3.CanSelect = false;
            this.winButton3.CausesValidation = false;
            this.winButton3.Dock = System.Windows.Forms.DockStyle.Right;
            this.winButton3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.winButton3.Location = new System.Drawing.Point(364, 0);
            this.winButton3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.winButton3.Name = "winButton3";
            this.winButton3.Size = new System.Drawing.Size(26, 28);
            this.winButton3.TabIndex = 1;
            // 
            // lblEditLibrary
            // 
            this.lblEditLibrary.AutoSize = true;
            this.lblEditLibrary.Location = new System.Drawing.Point(18, 51);
            this.lblEditLibrary.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEditLibrary.Name = "lblEditLibrary";
            this.lblEditLibrary.Size = new System.Drawing.Size(137, 20);
            this.lblEditLibrary.TabIndex = 19;
            this.lblEditLibrary.Text = "Select Edit Library";
            // 
            // mibDateTo
            // 
            this.mibDateTo.BackColor = System.Drawing.SystemColors.Window;
            this.mibDateTo.InputText = "";
            this.mibDateTo.Location = new System.Drawing.Point(198, 334);
            this.mibDateTo.MaintenanceInputProperty = null;
            this.mibDateTo.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibDateTo.MaxLength = 0;
            this.mibDateTo.Name = "mibDateTo";
            this.mibDateTo.Size = new System.Drawing.Size(144, 31);
            this.mibDateTo.TabIndex = 24;
            this.mibDateTo.TagText = "";
            // 
            // mibDateFrom
            // 
            this.mibDateFrom.BackColor = System.Drawing.SystemColors.Window;
            this.mibDateFrom.InputText = "";
            this.mibDateFrom.Location = new System.Drawing.Point(198, 286);
            this.mibDateFrom.MaintenanceInputProperty = null;
            this.mibDateFrom.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibDateFrom.MaxLength = 0;
            this.mibDateFrom.Name = "mibDateFrom";
            this.mibDateFrom.Size = new System.Drawing.Size(144, 31);
            this.mibDateFrom.TabIndex = 22;
            this.mibDateFrom.TagText = "";
            // 
            // wcboCareType
            // 
            this.wcboCareType.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
            // 
            // 
            // 
            this.wcboCareType.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
            new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
            this.wcboCareType.Controls.Add(this.winButton4);
            this.wcboCareType.DropDownButton = this.winButton4;
            // 
            // 
            // 
            this.wcboCareType.DropDownControl.TabIndex = 0;
            this.wcboCareType.Location = new System.Drawing.Point(196, 388);
            this.wcboCareType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wcboCareType.Name = "wcboCareType";
            this.wcboCareType.Size = new System.Drawing.Size(392, 30);
            this.wcboCareType.TabIndex = 26;
            // 
            // 
            // 
            this.wcboCareType.TextBoxArea.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wcboCareType.TextBoxArea.Name = "";
            this.wcboCareType.TextBoxArea.TabIndex = 0;
            // 
            // winButton4
            // 
            this.winButton4.BackColor = System.Drawing.SystemColors.Control;
            this.winButton4.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.WindowsUp, Xceed.Editors.ButtonImageType.DropDownButton);
            this.winButton4.CanSelect = false;
            this.winButton4.CausesValidation = false;
            this.winButton4.Dock = System.Windows.Forms.DockStyle.Right;
            this.winButton4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.winButton4.Location = new System.Drawing.Point(364, 0);
            this.winButton4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.winButton4.Name = "winButton4";
            this.winButton4.Size = new System.Drawing.Size(26, 28);
            this.winButton4.TabIndex = 1;
            // 
            // lblCareType
            // 
            this.lblCareType.AutoSize = true;
            this.lblCareType.Location = new System.Drawing.Point(18, 394);
            this.lblCareType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCareType.Name = "lblCareType";
            this.lblCareType.Size = new System.Drawing.Size(81, 20);
            this.lblCareType.TabIndex = 25;
            this.lblCareType.Text = "Care Type";
            // 
            // lblDateTo
            // 
            this.lblDateTo.AutoSize = true;
            this.lblDateTo.Location = new System.Drawing.Point(18, 340);
            this.lblDateTo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Size = new System.Drawing.Size(66, 20);
            this.lblDateTo.TabIndex = 23;
            this.lblDateTo.Text = "Date To";
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.AutoSize = true;
            this.lblDateFrom.Location = new System.Drawing.Point(18, 292);
            this.lblDateFrom.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Size = new System.Drawing.Size(85, 20);
            this.lblDateFrom.TabIndex = 21;
            this.lblDateFrom.Text = "Date From";
            // 
            // wbtnClearLocks
            // 
            this.wbtnClearLocks.Enabled = false;
            this.wbtnClearLocks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wbtnClearLocks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wbtnClearLocks.Image = ((System.Drawing.Image)(resources.GetObject("wbtnClearLocks.Image")));
            this.wbtnClearLocks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wbtnClearLocks.Location = new System.Drawing.Point(394, 426);
            this.wbtnClearLocks.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wbtnClearLocks.Margins = new Xceed.Editors.Margins(7, 20, 0, 0);
            this.wbtnClearLocks.Name = "wbtnClearLocks";
            this.wbtnClearLocks.Size = new System.Drawing.Size(196, 62);
            this.wbtnClearLocks.TabIndex = 28;
            this.wbtnClearLocks.Text = "Clear Locks";
            this.wbtnClearLocks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wbtnCheckLocks
            // 
            this.wbtnCheckLocks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wbtnCheckLocks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wbtnCheckLocks.Image = ((System.Drawing.Image)(resources.GetObject("wbtnCheckLocks.Image")));
            this.wbtnCheckLocks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wbtnCheckLocks.Location = new System.Drawing.Point(196, 428);
            this.wbtnCheckLocks.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wbtnCheckLocks.Margins = new Xceed.Editors.Margins(5, 15, 0, 0);
            this.wbtnCheckLocks.Name = "wbtnCheckLocks";
            this.wbtnCheckLocks.Size = new System.Drawing.Size(196, 62);
            this.wbtnCheckLocks.TabIndex = 27;
            this.wbtnCheckLocks.Text = "Check Locks";
            this.wbtnCheckLocks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FileSubmitCIHI_SDS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mibDateTo);
            this.Controls.Add(this.mibDateFrom);
            this.Controls.Add(this.wcboCareType);
            this.Controls.Add(this.lblCareType);
            this.Controls.Add(this.lblDateTo);
            this.Controls.Add(this.lblDateFrom);
            this.Controls.Add(this.wbtnClearLocks);
            this.Controls.Add(this.wbtnCheckLocks);
            this.Controls.Add(this.wcboEditLibrary);
            this.Controls.Add(this.lblEditLibrary);
            this.Controls.Add(this.wcboBatchPeriod);
            this.Controls.Add(this.wchkCompleteReVerify);
            this.Controls.Add(this.lblCompleteReverify);
            this.Controls.Add(this.wtxtBatchYear);
            this.Controls.Add(this.wcboInstitutionNumber);
            this.Controls.Add(this.lblBatchPeriod);
            this.Controls.Add(this.lblBatchYear);
            this.Controls.Add(this.lblInstitutionNumber);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FileSubmitCIHI_SDS";
            this.Size = new System.Drawing.Size(608, 523);
            ((System.ComponentModel.ISupportInitialize)(this.wcboInstitutionNumber.DropDownControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wcboInstitutionNumber)).EndInit();
            this.wcboInstitutionNumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wtxtBatchYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wcboBatchPeriod.DropDownControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wcboBatchPeriod)).EndInit();
            this.wcboBatchPeriod.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wcboEditLibrary.DropDownControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wcboEditLibrary)).EndInit();
            this.wcboEditLibrary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wcboCareType.DropDownControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wcboCareType)).EndInit();
            this.wcboCareType.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblInstitutionNumber;
        private System.Windows.Forms.Label lblBatchYear;
        private System.Windows.Forms.Label lblBatchPeriod;
        private Xceed.Editors.WinComboBox wcboInstitutionNumber;
        private Xceed.Editors.WinButton winButton2;
        private Xceed.Editors.WinTextBox wtxtBatchYear;
        private Xceed.Editors.WinCheckBox wchkCompleteReVerify;
        private System.Windows.Forms.Label lblCompleteReverify;
        private Xceed.Editors.WinComboBox wcboBatchPeriod;
        private Xceed.Editors.WinButton winButton1;
        private Xceed.Editors.WinComboBox wcboEditLibrary;
        private Xceed.Editors.WinButton winButton3;
        private System.Windows.Forms.Label lblEditLibrary;
        private MaintenanceInputBox mibDateTo;
        private MaintenanceInputBox mibDateFrom;
        private Xceed.Editors.WinComboBox wcboCareType;
        private Xceed.Editors.WinButton winButton4;
        private System.Windows.Forms.Label lblCareType;
        private System.Windows.Forms.Label lblDateTo;
        private System.Windows.Forms.Label lblDateFrom;
        private Xceed.Editors.WinButton wbtnClearLocks;
        private Xceed.Editors.WinButton wbtnCheckLocks;
    }
}
