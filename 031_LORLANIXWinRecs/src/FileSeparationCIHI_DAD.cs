/*
 * A WinForms work area that collects an institution, batch year and batch period for a DAD
 * submission, derives the from and to dates, and hands file-create jobs to a batch messages
 * window. Choosing an institution fills year and period through lookups keyed on its record ID,
 * and changing the year or period recomputes both dates through cFileCreateBatchDates. The Verify
 * and FileCreate actions both go through GetFileCreates, which checks the form, builds one
 * settings object and wraps one or two cFileCreate entries in a cFileCreates. When the batch
 * window reports success, the work area is terminated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.FileCreate;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Hosted as an IMaintenanceWorkAreaType; the host drives it through FillMaintenanceSettings
    /// and ExecuteAction.
    /// </summary>
    public class FileSeparationCIHI_DAD : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        #region constructors

        public FileSeparationCIHI_DAD(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();
            MaintenanceElements = maintenanceElements;

            // Build runs before the handlers below are attached, so a SelectedIndexChanged raised
            // while the combos are being filled does not reach SetBatchYear, SetBatchPeriod or
            // SetBatchDates.
            Build();

            this.wcboInstitutionNumber.SelectedIndexChanged += new EventHandler(wcboInstitutionNumber_SelectedIndexChanged);
            // The handler is on the inner TextBoxArea, so it sees every keystroke in the year box.
            this.wtxtBatchYear.TextBoxArea.TextChanged += new EventHandler(wtxtBatchYear_TextChanged);
            this.wcboBatchPeriod.SelectedIndexChanged += new EventHandler(wcboBatchPeriod_SelectedIndexChanged);
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Set in the constructor before Build, which reads both MaintenanceWorkType and
        /// CoreController from it.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }

        #endregion properties

        #region instance members

        private void Build()
        {
            base.VisibleProgressBar = false;
            base.VisibleMessageView = false;
            base.VisibleStatusBar = true;

            // Find, Execute and Save are hidden; Verify, FileCreate and Reports are shown, and
            // ExecuteAction handles these actions.
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Find, false);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Execute, false);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Save, false);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Verify, true);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.FileCreate, true);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Reports, true);

            // The institution lookup is filtered by the DAD module number, so only institutions
            // for that module are listed.
            cFillWinComboBox.Execute(this.wcboInstitutionNumber, cGetLookUpTable.Execute("INST_LookUp", ((int)eModuleType.DAD).ToString(), MaintenanceElements.CoreController), false, true, 60, false);
            cFillWinComboBox.Execute(this.wcboBatchPeriod, cGetLookUpList.Execute("BatchPeriod", ""), false, true, 40, false);
        }

        private void SetBatchYear()
        {
            // The year is looked up from the selected institution's record ID. Writing it raises
            // TextChanged, which in turn recomputes the dates.
            this.wtxtBatchYear.TextBoxArea.Text = cGetFileCreateBatchYear.Execute(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber));
        }

        private void SetBatchPeriod()
        {
            cSetWinComboBoxValue.Execute(wcboBatchPeriod, cGetFileCreateBatchPeriod.Execute(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber)), false);
        }

        private void SetBatchDates()
        {
            // The dates depend on the province profile element, the raw year text and the chosen
            // period, so any of the three changing calls for a rerun.
            cFileCreateBatchDates dates = new cFileCreateBatchDates(MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber), wtxtBatchYear.TextBoxArea.Text, cGetWinComboBoxValue.Execute(this.wcboBatchPeriod));

            dates.SetBatchPeriodDates();
            this.wtxtDateFrom.TextBoxArea.Text = dates.BatchDateFrom;
            this.wtxtDateTo.TextBoxArea.Text = dates.BatchDateTo;
        }

        private bool CheckFileSettings()
        {
            // A record ID of zero or below fails, as does an empty year or period. Both date boxes
            // must also parse as dates, so a year shorter than four characters, which clears them,
            // fails here too.
            if (cGetWinComboBoxRecordID.Execute(this.wcboInstitutionNumber) <= 0 ||
              wtxtBatchYear.Text.Length == 0 || cGetWinComboBoxValue.Execute(this.wcboBatchPeriod).Length == 0 ||
              !cCommonMethods.IsDate(wtxtDateFrom.Text) || !cCommonMethods.IsDate(wtxtDateTo.Text))

            {
                cShowMessageWindow.Execute(eMessageType.Critical, "Cannot create CIHI DAD submission file without Institution Number, Batch Year, or Batch Period");
                return false;
            }

            return true;
        }

        private cFileCreates GetFileCreates(bool batchVerifyOnly)
        {
            IFileSettings fileSettings = GetFileSettings(batchVerifyOnly);

            // A failed check yields null, and Verify and Execute pass that null on to
            // cLaunchBatchMessagesToolWindow.
            if (fileSettings == null) return null;

        cFileCreates result = new cFileCreates(MaintenanceElements.CoreController, new cMaintenanceSettings(eMaintenanceWorkAreaType.FileDAD_CIHI_Separation, fileSettings), eModuleType.DAD, true);

      // Each GetFileCreate call writes its own FileCreateType into the shared settings object
      // before it constructs its cFileCreate.
      result.Include(GetFileCreateDAD(fileSettings));

        const string Alberta = "6";
        const string Manitoba = "MB";
        string jurisdiction = MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber);
        // The check is an exact, case-sensitive string match: a profile value of "6" or "MB" adds
        // the MADE entry, while "mb" does not.
        if (jurisdiction == Alberta || jurisdiction == Manitoba)
        {
          result.Include(GetFileCreateMADE(fileSettings));
        }

        return result;
    }

        private IFileSettings GetFileSettings(bool batchVerifyOnly)
        {
            if (!CheckFileSettings()) return null;

            IFileSettings fileSettings;

            fileSettings = new cFileSettings();
            // bool.ToString stores "True" or "False".
            fileSettings[eFileSetting.BatchVerifyOnly] = batchVerifyOnly.ToString();
            fileSettings[eFileSetting.ModuleID] = ((int)eModuleType.DAD).ToString();
            // InstitutionSystem holds the numeric record ID, and InstitutionDisplay holds the text
            // shown in the combo.
            fileSettings[eFileSetting.InstitutionSystem] = cGetWinComboBoxRecordID.Execute(this.wcboInstitutionNumber).ToString();
            fileSettings[eFileSetting.InstitutionDisplay] = cGetWinComboBoxValue.Execute(this.wcboInstitutionNumber);
            fileSettings[eFileSetting.BatchYear] = this.wtxtBatchYear.Text;
            fileSettings[eFileSetting.BatchPeriod] = cGetWinComboBoxValue.Execute(this.wcboBatchPeriod);
            fileSettings[eFileSetting.DateFrom] = this.wtxtDateFrom.Text;
            fileSettings[eFileSetting.DateTo] = this.wtxtDateTo.Text;

            return fileSettings;
        }

        private cFileCreate GetFileCreateDAD(IFileSettings fileSettings)
        {
            fileSettings[eFileSetting.FileCreateType] = ((int)eFileCreateType.DAD_CIHI_Separation).ToString(); ;

            return new cFileCreate(MaintenanceElements.CoreController, fileSettings);
        }

        private cFileCreate GetFileCreateMADE(IFileSettings fileSettings)
        {
            fileSettings[eFileSetting.FileCreateType] = ((int)eFileCreateType.MADE_DAD_Separation).ToString(); ;

            return new cFileCreate(MaintenanceElements.CoreController, fileSettings);
        }

        private bool Verify()
        {
            // Without a valid login, nothing is built and the method returns false.
            if (!cCheckLogInStatus.GetInstance().Execute()) return false;
            // Passing true selects verify-only mode, matching the BatchVerifyOnly setting built in
            // GetFileCreates(true).
            if (cLaunchBatchMessagesToolWindow.Execute(true, GetFileCreates(true))) { MaintenanceElements.Terminate(); return true; }
            return false;
        }

        private void Execute()
        {
            if (!cCheckLogInStatus.GetInstance().Execute()) return;
            // Works the same way as Verify, but in full create mode, and it reports nothing back
            // to ExecuteAction.
            if (cLaunchBatchMessagesToolWindow.Execute(false, GetFileCreates(false))) MaintenanceElements.Terminate();
        }

        #endregion instance members

        #region IMaintenanceWorkAreaType Members

        public override void FillMaintenanceSettings(IMaintenanceSettings maintenanceSettings)
        {
            if (maintenanceSettings == null) return;

            // The institution is set first because its change handler rewrites year and period. If
            // setting it raises SelectedIndexChanged, the stored year and period written next
            // replace those lookup values.
            cSetWinComboBoxValue.Execute(wcboInstitutionNumber, maintenanceSettings[eMaintenanceSetting.InstitutionDisplay], false);
            this.wtxtBatchYear.Text = maintenanceSettings[eMaintenanceSetting.BatchYear];
            cSetWinComboBoxValue.Execute(wcboBatchPeriod, maintenanceSettings[eMaintenanceSetting.BatchPeriod], false);
        }

        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            // Release, Keep and a successful Verify return true. Every other action, including a
            // successful FileCreate, ends at return false.
            switch (maintenanceAction)
            {
                case eMaintenanceAction.Release:
                    {
                        return true;
                    }
                case eMaintenanceAction.Keep:
                    {
                        return true;
                    }

                case eMaintenanceAction.Print:
                    {
                        // The record ID is turned into a string and parsed back to a long for
                        // cLaunchReportSelect.
                        cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, cCommonMethods.ParseLong(cGetWinComboBoxRecordID.Execute(this.wcboInstitutionNumber).ToString()), cGetWinComboBoxValue.Execute(this.wcboInstitutionNumber), "File", null);
                        break;
                    }
                case eMaintenanceAction.Verify:
                    {
                        return Verify();
                    }

                case eMaintenanceAction.FileCreate:
                    {
                        Execute();
                        break;
                    }

                case eMaintenanceAction.Reports:
                    {
                        break;
                    }

                case eMaintenanceAction.Execute:
                    {
                        break;
                    }
            }


            return false;
        }

        #endregion IMaintenanceWorkAreaType Members

        #region overrides

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 256 is the Win32 WM_KEYDOWN message and 13 is the Enter key. Enter moves focus to
            // the next control as Tab would, and the message is still passed to the base class.
            if (m.Msg == 256 && (int)m.WParam == 13) this.ProcessTabKey(true);

            return base.ProcessKeyPreview(ref m);
        }

        #endregion overrides

        #region event handlers

        private void wcboInstitutionNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetBatchYear();
            SetBatchPeriod();
        }

        private void wtxtBatchYear_TextChanged(object sender, EventArgs e)
        {
            // For example, "202" clears both dates, while "2024" calls SetBatchDates. Only the
            // length is checked, so non-digit text of four or more characters still goes to
            // cFileCreateBatchDates.
            if (wtxtBatchYear.TextBoxArea.Text.Length >= 4) SetBatchDates(); else { this.wtxtDateFrom.TextBoxArea.Text = ""; this.wtxtDateTo.TextBoxArea.Text = ""; }
        }

        private void wcboBatchPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This fires whenever the period changes, even if the year is still shorter than four
            // characters.
            SetBatchDates();
        }

        private void wchkCompleteReVerify_CheckedChanged(object sender, EventArgs e)
        {
        }

        #endregion event handlers

        #region component designer code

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
            // Managed components are released only on an explicit Dispose and not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblInstitutionNumber = new System.Windows.Forms.Label();
            this.lblBatchYear = new System.Windows.Forms.Label();
            this.lblBatchPeriod = new System.Windows.Forms.Label();
            this.lblDateTo = new System.Windows.Forms.Label();
            this.lblDateFrom = new System.Windows.Forms.Label();
            this.wcboInstitutionNumber = new Xceed.Editors.WinComboBox();
            this.winButton2 = new Xceed.Editors.WinButton();
            this.wtxtBatchYear = new Xceed.Editors.WinTextBox();
            this.wcboBatchPeriod = new Xceed.Editors.WinComboBox();
            this.winButton1 = new Xceed.Editors.WinButton();
            this.wtxtDateFrom = new Xceed.Editors.WinTextBox();
            this.wtxtDateTo = new Xceed.Editors.WinTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.wcboInstitutionNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wcboInstitutionNumber.DropDownControl)).BeginInit();
            this.wcboInstitutionNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wtxtBatchYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wcboBatchPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wcboBatchPeriod.DropDownControl)).BeginInit();
            this.wcboBatchPeriod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wtxtDateFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wtxtDateTo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInstitutionNumber
            // 
            this.lblInstitutionNumber.AutoSize = true;
            this.lblInstitutionNumber.Location = new System.Drawing.Point(15, 31);
            this.lblInstitutionNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInstitutionNumber.Name = "lblInstitutionNumber";
            this.lblInstitutionNumber.Size = new System.Drawing.Size(139, 20);
            this.lblInstitutionNumber.TabIndex = 2;
            this.lblInstitutionNumber.Text = "Institution Number";
            // 
            // lblBatchYear
            // 
            this.lblBatchYear.AutoSize = true;
            this.lblBatchYear.Location = new System.Drawing.Point(15, 80);
            this.lblBatchYear.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBatchYear.Name = "lblBatchYear";
            this.lblBatchYear.Size = new System.Drawing.Size(89, 20);
            this.lblBatchYear.TabIndex = 4;
            this.lblBatchYear.Text = "Batch Year";
            // 
            // lblBatchPeriod
            // 
            this.lblBatchPeriod.AutoSize = true;
            this.lblBatchPeriod.Location = new System.Drawing.Point(15, 129);
            this.lblBatchPeriod.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBatchPeriod.Name = "lblBatchPeriod";
            this.lblBatchPeriod.Size = new System.Drawing.Size(100, 20);
            this.lblBatchPeriod.TabIndex = 6;
            this.lblBatchPeriod.Text = "Batch Period";
            // 
            // lblDateTo
            // 
            this.lblDateTo.AutoSize = true;
            this.lblDateTo.Location = new System.Drawing.Point(15, 228);
            this.lblDateTo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Size = new System.Drawing.Size(66, 20);
            this.lblDateTo.TabIndex = 10;
            this.lblDateTo.Text = "Date To";
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.AutoSize = true;
            this.lblDateFrom.Location = new System.Drawing.Point(15, 178);
            this.lblDateFrom.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Size = new System.Drawing.Size(85, 20);
            this.lblDateFrom.TabIndex = 8;
            this.lblDateFrom.Text = "Date From";
            // 
            // wcboInstitutionNumber
            // 
            this.wcboInstitutionNumber.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Solid;
            this.wcboInstitutionNumber.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
            new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
            this.wcboInstitutionNumber.Controls.Add(this.winButton2);
            this.wcboInstitutionNumber.DropDownButton = this.winButton2;
            this.wcboInstitutionNumber.DropDownControl.TabIndex = 0;
            this.wcboInstitutionNumber.Location = new System.Drawing.Point(195, 25);
            this.wcboInstitutionNumber.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wcboInstitutionNumber.Name = "wcboInstitutionNumber";
            this.wcboInstitutionNumber.Size = new System.Drawing.Size(392, 30);
            this.wcboInstitutionNumber.TabIndex = 3;
            this.wcboInstitutionNumber.TextBoxArea.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wcboInstitutionNumber.TextBoxArea.Name = "";
            this.wcboInstitutionNumber.TextBoxArea.TabIndex = 0;
            // 
            // winButton2
            // 
            this.winButton2.BackColor = System.Drawing.SystemColors.Control;
            this.winButton2.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Themed, Xceed.Editors.ButtonImageType.FlatArrowDown);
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
            this.wtxtBatchYear.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Solid;
            this.wtxtBatchYear.DropDownButton = null;
            this.wtxtBatchYear.Location = new System.Drawing.Point(195, 74);
            this.wtxtBatchYear.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wtxtBatchYear.Name = "wtxtBatchYear";
            this.wtxtBatchYear.Size = new System.Drawing.Size(62, 30);
            this.wtxtBatchYear.TabIndex = 5;
            this.wtxtBatchYear.TextBoxArea.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wtxtBatchYear.TextBoxArea.Name = "";
            this.wtxtBatchYear.TextBoxArea.TabIndex = 0;
            // 
            // wcboBatchPeriod
            // 
            this.wcboBatchPeriod.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Solid;
            this.wcboBatchPeriod.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
            new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
            this.wcboBatchPeriod.Controls.Add(this.winButton1);
            this.wcboBatchPeriod.DropDownButton = this.winButton1;
            this.wcboBatchPeriod.DropDownControl.TabIndex = 0;
            this.wcboBatchPeriod.Location = new System.Drawing.Point(195, 123);
            this.wcboBatchPeriod.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wcboBatchPeriod.Name = "wcboBatchPeriod";
            this.wcboBatchPeriod.Size = new System.Drawing.Size(392, 30);
            this.wcboBatchPeriod.TabIndex = 7;
            this.wcboBatchPeriod.TextBoxArea.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wcboBatchPeriod.TextBoxArea.Name = "";
            this.wcboBatchPeriod.TextBoxArea.TabIndex = 0;
            // 
            // winButton1
            // 
            this.winButton1.BackColor = System.Drawing.SystemColors.Control;
            this.winButton1.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Themed, Xceed.Editors.ButtonImageType.FlatArrowDown);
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
            // wtxtDateFrom
            // 
            this.wtxtDateFrom.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Solid;
            this.wtxtDateFrom.DropDownButton = null;
            this.wtxtDateFrom.Enabled = false;
            this.wtxtDateFrom.Location = new System.Drawing.Point(195, 172);
            this.wtxtDateFrom.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wtxtDateFrom.Name = "wtxtDateFrom";
            this.wtxtDateFrom.Size = new System.Drawing.Size(122, 30);
            this.wtxtDateFrom.TabIndex = 9;
            this.wtxtDateFrom.TextBoxArea.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wtxtDateFrom.TextBoxArea.Name = "";
            this.wtxtDateFrom.TextBoxArea.TabIndex = 0;
            // 
            // wtxtDateTo
            // 
            this.wtxtDateTo.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Solid;
            this.wtxtDateTo.DropDownButton = null;
            this.wtxtDateTo.Enabled = false;
            this.wtxtDateTo.Location = new System.Drawing.Point(195, 222);
            this.wtxtDateTo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wtxtDateTo.Name = "wtxtDateTo";
            this.wtxtDateTo.Size = new System.Drawing.Size(122, 30);
            this.wtxtDateTo.TabIndex = 11;
            this.wtxtDateTo.TextBoxArea.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wtxtDateTo.TextBoxArea.Name = "";
            this.wtxtDateTo.TextBoxArea.TabIndex = 0;
            // 
            // FileSeparationCIHI_DAD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wtxtDateTo);
            this.Controls.Add(this.wtxtDateFrom);
            this.Controls.Add(this.wcboBatchPeriod);
            this.Controls.Add(this.wtxtBatchYear);
            this.Controls.Add(this.wcboInstitutionNumber);
            this.Controls.Add(this.lblDateTo);
            this.Controls.Add(this.lblDateFrom);
            this.Controls.Add(this.lblBatchPeriod);
            this.Controls.Add(this.lblBatchYear);
            this.Controls.Add(this.lblInstitutionNumber);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FileSeparationCIHI_DAD";
            this.Size = new System.Drawing.Size(642, 319);
            ((System.ComponentModel.ISupportInitialize)(this.wcboInstitutionNumber.DropDownControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wcboInstitutionNumber)).EndInit();
            this.wcboInstitutionNumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wtxtBatchYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wcboBatchPeriod.DropDownControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wcboBatchPeriod)).EndInit();
            this.wcboBatchPeriod.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wtxtDateFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wtxtDateTo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion designer generated code

        /// <summary>
        /// Designer-created controls. wtxtDateFrom and wtxtDateTo are disabled and are filled only
        /// by SetBatchDates or cleared by the year handler.
        /// </summary>
        private Label lblInstitutionNumber;
        private Label lblBatchYear;
        private Label lblBatchPeriod;
        private Label lblDateTo;
        private Label lblDateFrom;
        private Xceed.Editors.WinComboBox wcboInstitutionNumber;
        private Xceed.Editors.WinButton winButton2;
        private Xceed.Editors.WinTextBox wtxtBatchYear;
        private Xceed.Editors.WinComboBox wcboBatchPeriod;
        private Xceed.Editors.WinButton winButton1;
        private Xceed.Editors.WinTextBox wtxtDateFrom;
        private Xceed.Editors.WinTextBox wtxtDateTo;


        #endregion component designer code
    }


}
