using LORLANIX.WinRecs.EditEngineControls;
namespace LORLANIX.WinRecs
{
    partial class FileSubmitCIHI_NACRS1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileSubmitCIHI_NACRS1));
            lblInstitutionNumber = new System.Windows.Forms.Label();
            lblBatchYear = new System.Windows.Forms.Label();
            lblBatchPeriod = new System.Windows.Forms.Label();
            lblDateTo = new System.Windows.Forms.Label();
            lblDateFrom = new System.Windows.Forms.Label();
            wcboInstitutionNumber = new Xceed.Editors.WinComboBox();
            winButton2 = new Xceed.Editors.WinButton();
            wtxtBatchYear = new Xceed.Editors.WinTextBox();
            wchkCompleteReVerify = new Xceed.Editors.WinCheckBox();
            lblCompleteReverify = new System.Windows.Forms.Label();
            wcboBatchPeriod = new Xceed.Editors.WinComboBox();
            winButton1 = new Xceed.Editors.WinButton();
            wbtnCheckLocks = new Xceed.Editors.WinButton();
            wbtnClearLocks = new Xceed.Editors.WinButton();
            wcboEditLibrary = new Xceed.Editors.WinComboBox();
            winButton4 = new Xceed.Editors.WinButton();
            lblEditLibrary = new System.Windows.Forms.Label();
            mibDateFrom = new MaintenanceInputBox();
            mibDateTo = new MaintenanceInputBox();
            wcboCareType = new Xceed.Editors.WinComboBox();
            winButton3 = new Xceed.Editors.WinButton();
            lblCareType = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)wcboInstitutionNumber).BeginInit();
            ((System.ComponentModel.ISupportInitialize)wcboInstitutionNumber.DropDownControl).BeginInit();
            wcboInstitutionNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)wtxtBatchYear).BeginInit();
            ((System.ComponentModel.ISupportInitialize)wcboBatchPeriod).BeginInit();
            ((System.ComponentModel.ISupportInitialize)wcboBatchPeriod.DropDownControl).BeginInit();
            wcboBatchPeriod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)wcboEditLibrary).BeginInit();
            ((System.ComponentModel.ISupportInitialize)wcboEditLibrary.DropDownControl).BeginInit();
            wcboEditLibrary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)wcboCareType).BeginInit();
            ((System.ComponentModel.ISupportInitialize)wcboCareType.DropDownControl).BeginInit();
            wcboCareType.SuspendLayout();
            SuspendLayout();
            // 
            // lblInstitutionNumber
            // 
            lblInstitutionNumber.AutoSize = true;
            lblInstitutionNumber.Location = new System.Drawing.Point(13, 75);
            lblInstitutionNumber.Name = "lblInstitutionNumber";
            lblInstitutionNumber.Size = new System.Drawing.Size(92, 13);
            lblInstitutionNumber.TabIndex = 4;
            lblInstitutionNumber.Text = "Institution Number";
            // 
            // lblBatchYear
            // 
            lblBatchYear.AutoSize = true;
            lblBatchYear.Location = new System.Drawing.Point(13, 106);
            lblBatchYear.Name = "lblBatchYear";
            lblBatchYear.Size = new System.Drawing.Size(60, 13);
            lblBatchYear.TabIndex = 6;
            lblBatchYear.Text = "Batch Year";
            // 
            // lblBatchPeriod
            // 
            lblBatchPeriod.AutoSize = true;
            lblBatchPeriod.Location = new System.Drawing.Point(13, 137);
            lblBatchPeriod.Name = "lblBatchPeriod";
            lblBatchPeriod.Size = new System.Drawing.Size(68, 13);
            lblBatchPeriod.TabIndex = 8;
            lblBatchPeriod.Text = "Batch Period";
            // 
            // lblDateTo
            // 
            lblDateTo.AutoSize = true;
            lblDateTo.Location = new System.Drawing.Point(13, 199);
            lblDateTo.Name = "lblDateTo";
            lblDateTo.Size = new System.Drawing.Size(46, 13);
            lblDateTo.TabIndex = 12;
            lblDateTo.Text = "Date To";
            // 
            // lblDateFrom
            // 
            lblDateFrom.AutoSize = true;
            lblDateFrom.Location = new System.Drawing.Point(13, 168);
            lblDateFrom.Name = "lblDateFrom";
            lblDateFrom.Size = new System.Drawing.Size(56, 13);
            lblDateFrom.TabIndex = 10;
            lblDateFrom.Text = "Date From";
            // 
            // wcboInstitutionNumber
            // 
            wcboInstitutionNumber.BorderStyle = Xceed.Editors.EnhancedBorderStyle.SingleFlat;
            wcboInstitutionNumber.Columns.AddRange(new Xceed.Editors.ColumnInfo[] { new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true) });
            wcboInstitutionNumber.Controls.Add(winButton2);
            wcboInstitutionNumber.DropDownButton = winButton2;
            wcboInstitutionNumber.DropDownControl.TabIndex = 0;
            wcboInstitutionNumber.Location = new System.Drawing.Point(133, 71);
            wcboInstitutionNumber.Name = "wcboInstitutionNumber";
            wcboInstitutionNumber.Size = new System.Drawing.Size(262, 20);
            wcboInstitutionNumber.TabIndex = 5;
            wcboInstitutionNumber.TextBoxArea.Name = "";
            wcboInstitutionNumber.TextBoxArea.TabIndex = 0;
            // 
            // winButton2
            // 
            winButton2.BackColor = System.Drawing.SystemColors.Control;
            winButton2.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.ButtonImage, Xceed.Editors.ButtonImageType.DropdownTriangle);
            winButton2.CanSelect = false;
            winButton2.CausesValidation = false;
            winButton2.Dock = System.Windows.Forms.DockStyle.Right;
            winButton2.ForeColor = System.Drawing.SystemColors.ControlText;
            winButton2.Location = new System.Drawing.Point(243, 0);
            winButton2.Name = "winButton2";
            winButton2.Size = new System.Drawing.Size(17, 18);
            winButton2.TabIndex = 1;
            // 
            // wtxtBatchYear
            // 
            wtxtBatchYear.BorderStyle = Xceed.Editors.EnhancedBorderStyle.SingleFlat;
            wtxtBatchYear.DropDownButton = null;
            wtxtBatchYear.Location = new System.Drawing.Point(133, 102);
            wtxtBatchYear.Name = "wtxtBatchYear";
            wtxtBatchYear.Size = new System.Drawing.Size(42, 20);
            wtxtBatchYear.TabIndex = 7;
            wtxtBatchYear.TextBoxArea.Name = "";
            wtxtBatchYear.TextBoxArea.TabIndex = 0;
            // 
            // wchkCompleteReVerify
            // 
            wchkCompleteReVerify.Checked = false;
            wchkCompleteReVerify.CheckState = System.Windows.Forms.CheckState.Unchecked;
            wchkCompleteReVerify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            wchkCompleteReVerify.Location = new System.Drawing.Point(133, 42);
            wchkCompleteReVerify.Name = "wchkCompleteReVerify";
            wchkCompleteReVerify.Size = new System.Drawing.Size(15, 20);
            wchkCompleteReVerify.TabIndex = 3;
            wchkCompleteReVerify.UIStyle = Xceed.UI.UIStyle.WindowsXP;
            // 
            // lblCompleteReverify
            // 
            lblCompleteReverify.AutoSize = true;
            lblCompleteReverify.Location = new System.Drawing.Point(13, 46);
            lblCompleteReverify.Name = "lblCompleteReverify";
            lblCompleteReverify.Size = new System.Drawing.Size(96, 13);
            lblCompleteReverify.TabIndex = 2;
            lblCompleteReverify.Text = "Complete Re-verify";
            // 
            // wcboBatchPeriod
            // 
            wcboBatchPeriod.BorderStyle = Xceed.Editors.EnhancedBorderStyle.SingleFlat;
            wcboBatchPeriod.Columns.AddRange(new Xceed.Editors.ColumnInfo[] { new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true) });
            wcboBatchPeriod.Controls.Add(winButton1);
            wcboBatchPeriod.DropDownButton = winButton1;
            wcboBatchPeriod.DropDownControl.TabIndex = 0;
            wcboBatchPeriod.Location = new System.Drawing.Point(133, 133);
            wcboBatchPeriod.Name = "wcboBatchPeriod";
            wcboBatchPeriod.Size = new System.Drawing.Size(262, 20);
            wcboBatchPeriod.TabIndex = 9;
            wcboBatchPeriod.TextBoxArea.Name = "";
            wcboBatchPeriod.TextBoxArea.TabIndex = 0;
            // 
            // winButton1
            // 
            winButton1.BackColor = System.Drawing.SystemColors.Control;
            winButton1.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.ButtonImage, Xceed.Editors.ButtonImageType.DropdownTriangle);
            winButton1.CanSelect = false;
            winButton1.CausesValidation = false;
            winButton1.Dock = System.Windows.Forms.DockStyle.Right;
            winButton1.ForeColor = System.Drawing.SystemColors.ControlText;
            winButton1.Location = new System.Drawing.Point(243, 0);
            winButton1.Name = "winButton1";
            winButton1.Size = new System.Drawing.Size(17, 18);
            winButton1.TabIndex = 1;
            // 
            // wbtnCheckLocks
            // 
            wbtnCheckLocks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            wbtnCheckLocks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            wbtnCheckLocks.Image = (System.Drawing.Image)resources.GetObject("wbtnCheckLocks.Image");
            wbtnCheckLocks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            wbtnCheckLocks.Location = new System.Drawing.Point(132, 247);
            wbtnCheckLocks.Margins = new Xceed.Editors.Margins(5, 15, 0, 0);
            wbtnCheckLocks.Name = "wbtnCheckLocks";
            wbtnCheckLocks.Size = new System.Drawing.Size(131, 40);
            wbtnCheckLocks.TabIndex = 16;
            wbtnCheckLocks.Text = "Check Locks";
            wbtnCheckLocks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wbtnClearLocks
            // 
            wbtnClearLocks.Enabled = false;
            wbtnClearLocks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            wbtnClearLocks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            wbtnClearLocks.Image = (System.Drawing.Image)resources.GetObject("wbtnClearLocks.Image");
            wbtnClearLocks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            wbtnClearLocks.Location = new System.Drawing.Point(265, 247);
            wbtnClearLocks.Margins = new Xceed.Editors.Margins(7, 20, 0, 0);
            wbtnClearLocks.Name = "wbtnClearLocks";
            wbtnClearLocks.Size = new System.Drawing.Size(131, 40);
            wbtnClearLocks.TabIndex = 17;
            wbtnClearLocks.Text = "Clear Locks";
            wbtnClearLocks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wcboEditLibrary
            // 
            wcboEditLibrary.BorderStyle = Xceed.Editors.EnhancedBorderStyle.SingleFlat;
            wcboEditLibrary.Columns.AddRange(new Xceed.Editors.ColumnInfo[] { new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true) });
            wcboEditLibrary.Controls.Add(winButton4);
            wcboEditLibrary.DropDownButton = winButton4;
            wcboEditLibrary.DropDownControl.TabIndex = 0;
            wcboEditLibrary.Location = new System.Drawing.Point(133, 14);
            wcboEditLibrary.Name = "wcboEditLibrary";
            wcboEditLibrary.Size = new System.Drawing.Size(262, 20);
            wcboEditLibrary.TabIndex = 1;
            wcboEditLibrary.TextBoxArea.Name = "";
            wcboEditLibrary.TextBoxArea.TabIndex = 0;
            // 
            // winButton4
            // 
            winButton4.BackColor = System.Drawing.SystemColors.Control;
            winButton4.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.ButtonImage, Xceed.Editors.ButtonImageType.DropdownTriangle);
            winButton4.CanSelect = false;
            winButton4.CausesValidation = false;
            winButton4.Dock = System.Windows.Forms.DockStyle.Right;
            winButton4.ForeColor = System.Drawing.SystemColors.ControlText;
            winButton4.Location = new System.Drawing.Point(243, 0);
            winButton4.Name = "winButton4";
            winButton4.Size = new System.Drawing.Size(17, 18);
            winButton4.TabIndex = 1;
            // 
            // lblEditLibrary
            // 
            lblEditLibrary.AutoSize = true;
            lblEditLibrary.Location = new System.Drawing.Point(13, 18);
            lblEditLibrary.Name = "lblEditLibrary";
            lblEditLibrary.Size = new System.Drawing.Size(92, 13);
            lblEditLibrary.TabIndex = 0;
            lblEditLibrary.Text = "Select Edit Library";
            // 
            // mibDateFrom
            // 
            mibDateFrom.BackColor = System.Drawing.SystemColors.Window;
            mibDateFrom.InputText = "";
            mibDateFrom.Location = new System.Drawing.Point(133, 164);
            mibDateFrom.MaintenanceInputProperty = null;
            mibDateFrom.MaxLength = 0;
            mibDateFrom.Name = "mibDateFrom";
            mibDateFrom.Size = new System.Drawing.Size(96, 20);
            mibDateFrom.TabIndex = 11;
            mibDateFrom.TagText = "";
            // 
            // mibDateTo
            // 
            mibDateTo.BackColor = System.Drawing.SystemColors.Window;
            mibDateTo.InputText = "";
            mibDateTo.Location = new System.Drawing.Point(133, 195);
            mibDateTo.MaintenanceInputProperty = null;
            mibDateTo.MaxLength = 0;
            mibDateTo.Name = "mibDateTo";
            mibDateTo.Size = new System.Drawing.Size(96, 20);
            mibDateTo.TabIndex = 13;
            mibDateTo.TagText = "";
            // 
            // wcboCareType
            // 
            wcboCareType.BorderStyle = Xceed.Editors.EnhancedBorderStyle.SingleFlat;
            wcboCareType.Columns.AddRange(new Xceed.Editors.ColumnInfo[] { new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true) });
            wcboCareType.Controls.Add(winButton3);
            wcboCareType.DropDownButton = winButton3;
            wcboCareType.DropDownControl.TabIndex = 0;
            wcboCareType.Location = new System.Drawing.Point(133, 221);
            wcboCareType.Name = "wcboCareType";
            wcboCareType.Size = new System.Drawing.Size(262, 20);
            wcboCareType.TabIndex = 15;
            wcboCareType.TextBoxArea.Name = "";
            wcboCareType.TextBoxArea.TabIndex = 0;
            // 
            // winButton3
            // 
            winButton3.BackColor = System.Drawing.SystemColors.Control;
            winButton3.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.ButtonImage, Xceed.Editors.ButtonImageType.DropdownTriangle);
            winButton3.CanSelect = false;
            winButton3.CausesValidation = false;
            winButton3.Dock = System.Windows.Forms.DockStyle.Right;
            winButton3.ForeColor = System.Drawing.SystemColors.ControlText;
            winButton3.Location = new System.Drawing.Point(243, 0);
            winButton3.Name = "winButton3";
            winButton3.Size = new System.Drawing.Size(17, 18);
            winButton3.TabIndex = 1;
            // 
            // lblCareType
            // 
            lblCareType.AutoSize = true;
            lblCareType.Location = new System.Drawing.Point(13, 225);
            lblCareType.Name = "lblCareType";
            lblCareType.Size = new System.Drawing.Size(56, 13);
            lblCareType.TabIndex = 14;
            lblCareType.Text = "Care Type";
            // 
            // FileSubmitCIHI_NACRS1
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(wcboCareType);
            Controls.Add(lblCareType);
            Controls.Add(mibDateTo);
            Controls.Add(mibDateFrom);
            Controls.Add(wcboEditLibrary);
            Controls.Add(lblEditLibrary);
            Controls.Add(wbtnClearLocks);
            Controls.Add(wbtnCheckLocks);
            Controls.Add(wcboBatchPeriod);
            Controls.Add(wchkCompleteReVerify);
            Controls.Add(lblCompleteReverify);
            Controls.Add(wtxtBatchYear);
            Controls.Add(wcboInstitutionNumber);
            Controls.Add(lblDateTo);
            Controls.Add(lblDateFrom);
            Controls.Add(lblBatchPeriod);
            Controls.Add(lblBatchYear);
            Controls.Add(lblInstitutionNumber);
            Name = "FileSubmitCIHI_NACRS1";
            Size = new System.Drawing.Size(411, 299);
            ((System.ComponentModel.ISupportInitialize)wcboInstitutionNumber.DropDownControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)wcboInstitutionNumber).EndInit();
            wcboInstitutionNumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)wtxtBatchYear).EndInit();
            ((System.ComponentModel.ISupportInitialize)wcboBatchPeriod.DropDownControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)wcboBatchPeriod).EndInit();
            wcboBatchPeriod.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)wcboEditLibrary.DropDownControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)wcboEditLibrary).EndInit();
            wcboEditLibrary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)wcboCareType.DropDownControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)wcboCareType).EndInit();
            wcboCareType.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Label lblInstitutionNumber;
        private System.Windows.Forms.Label lblBatchYear;
        private System.Windows.Forms.Label lblBatchPeriod;
        private System.Windows.Forms.Label lblDateTo;
        private System.Windows.Forms.Label lblDateFrom;
        private Xceed.Editors.WinComboBox wcboInstitutionNumber;
        private Xceed.Editors.WinButton winButton2;
        private Xceed.Editors.WinTextBox wtxtBatchYear;
        private Xceed.Editors.WinCheckBox wchkCompleteReVerify;
        private System.Windows.Forms.Label lblCompleteReverify;
        private Xceed.Editors.WinComboBox wcboBatchPeriod;
        private Xceed.Editors.WinButton winButton1;
        private Xceed.Editors.WinButton wbtnCheckLocks;
        private Xceed.Editors.WinButton wbtnClearLocks;
        private Xceed.Editors.WinComboBox wcboEditLibrary;
        private Xceed.Editors.WinButton winButton4;
        private System.Windows.Forms.Label lblEditLibrary;
        private MaintenanceInputBox mibDateFrom;
        private MaintenanceInputBox mibDateTo;
        private Xceed.Editors.WinComboBox wcboCareType;
        private Xceed.Editors.WinButton winButton3;
        private System.Windows.Forms.Label lblCareType;


    }
}
