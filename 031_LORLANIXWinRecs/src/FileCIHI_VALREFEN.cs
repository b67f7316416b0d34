/*
 * Collects an institution, batch year, batch period and date range, then turns them into a
 * file-settings object that either verifies or creates a VALREFEN submission batch. Choosing an
 * institution looks up its batch year, batch period and clinic fiscal year. Editing the year or
 * the period recomputes the date range. The Verify and FileCreate actions both build their
 * settings through GetFileSettings, which returns null when the inputs are incomplete. Each action
 * opens the batch messages tool window and closes the work area when that window reports success.
 * The reset-status menu reuses the same settings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xceed.Editors;
using Xceed.UI;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.FileCreate;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	public class FileCIHI_VALREFEN : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
		/// <summary>
		/// Build runs before the change handlers are attached, so filling the combo boxes in Build
		/// does not yet run SetBatchYear, SetBatchDates or the other handlers.
		/// </summary>
		public FileCIHI_VALREFEN(IMaintenanceElements maintenanceElements)
		{
            InitializeComponent();

            MaintenanceElements = maintenanceElements;

            Build();

            wcboInstitutionNumber.SelectedIndexChanged += wcboInstitutionNumber_SelectedIndexChanged;
            wtxtBatchYear.TextBoxArea.TextChanged += wtxtBatchYear_TextChanged;
            wcboBatchPeriod.SelectedIndexChanged += wcboBatchPeriod_SelectedIndexChanged;
            wchkCompleteReVerify.CheckedChanged += wchkCompleteReVerify_CheckedChanged;
            wbtnCheckLocks.Click += wbtnCheckLocks_Click;
            wbtnClearLocks.Click += wbtnClearLocks_Click;

            // Clear Locks starts disabled in InitializeComponent. It is enabled only for user IDs
            // up to 2 or when the ClearRecordLock profile element is exactly "1".
            if (maintenanceElements.CoreController.CoreControlDetail.User.UserID <= 2 || maintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClearRecordLock) == "1")
            {
                wbtnClearLocks.Enabled = true;
            }

		}
		/// <summary>
		/// Holds the core controller and work type. It is assigned before Build because Build and
		/// every handler read through it.
		/// </summary>
		private IMaintenanceElements MaintenanceElements { get; set; }

        #region Private 
        private void Build()
        {
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            // The reset-status menu item is shown only to users flagged IsLORLANIXCoder;
            // ExecuteMenu is what acts on it.
            if (MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                MaintenanceElements.MaintenanceWorkType.ShowMenuItem(eMaintenanceMenu.FileReSetStatus, true);
            }

            // Find, Execute and Save are hidden, while Verify, FileCreate and Reports are shown;
            // these are the actions ExecuteAction responds to.
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Find, false);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Execute, false);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Save, false);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Verify, true);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.FileCreate, true);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Reports, true);

            cFillWinComboBox.Execute(wcboInstitutionNumber, cGetLookUpTable.Execute("INST_LookUp", 100000.ToString(), MaintenanceElements.CoreController), false, true, 60);
            cFillWinComboBox.Execute(wcboBatchPeriod, cGetLookUpList.Execute("BatchPeriodQ", ""), false, true, 40);

            // The clinic year and the two date boxes are disabled in the designer, so their text
            // comes only from SetClinicFiscalYear and SetBatchDates.
            mibClinicYear.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Numeric));
            mibDateFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            mibDateTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
        }
        private void SetBatchYear()
        {
            string year = cGetFileCreateBatchYear.Execute(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber));

            // A blank lookup result leaves the year box unchanged, so a year from an earlier
            // institution can stay in place.
            if (year.Trim().Length > 0)
            {
                // Writing the year box can raise its TextChanged handler, which recomputes dates
                // and clinic year once the text has four or more characters.
                wtxtBatchYear.TextBoxArea.Text = year;
            }
        }
        private void SetBatchPeriod()
        {
            cSetWinComboBoxValue.Execute(wcboBatchPeriod, cGetFileCreateBatchPeriod.Execute(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber)), true);
        }
        private void SetBatchDates()
        {
            // Dates come from the province profile element, the raw year text and the selected
            // period. SetBatchPeriodDates must run before BatchDateTo and BatchDateFrom are read.
            cFileCreateBatchDatesQ batchPeriodDatesLT = new cFileCreateBatchDatesQ(MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber), wtxtBatchYear.TextBoxArea.Text, cGetWinComboBoxValue.Execute(wcboBatchPeriod));

            batchPeriodDatesLT.SetBatchPeriodDates();

            mibDateTo.InputText = batchPeriodDatesLT.BatchDateTo;
            mibDateFrom.InputText = batchPeriodDatesLT.BatchDateFrom;
        }
        private void SetClinicFiscalYear()
        {
            // The year is parsed from wtxtBatchYear.Text and evaluated against the current clock,
            // so the same inputs can give a different clinic year on another day.
            int year = cCommonMethods.GetClinicFileFiscalYear(MaintenanceElements.CoreController, cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber), cCommonMethods.ParseInteger(wtxtBatchYear.Text), cCommonMethods.ClinicSubmissionDateVALREFEN, DateTime.Now);

            mibClinicYear.InputText = year.ToString();
        }
        private bool CheckFileSettings()
        {
            // Fails when no institution ID above zero is selected, the year or period is empty, or
            // either date box does not hold a date.
            if(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber) <= 0 || wtxtBatchYear.Text.Length == 0 || cGetWinComboBoxValue.Execute(wcboBatchPeriod).Length == 0 || !cCommonMethods.IsDate(mibDateFrom.InputText) ||  !cCommonMethods.IsDate(mibDateTo.InputText))
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "Cannot create CIHI VALREFEN submission file without Institution Number, Batch Year, or Batch Period");
                return false;
            }

            return true;
        }
        /// <summary>
        /// A null from GetFileSettings is returned as is, so Verify and Execute pass null to the
        /// launcher when validation fails.
        /// </summary>
        private cFileCreates? GetFileCreates(bool batchVerifyOnly)
        {
            IFileSettings? fileSettings = GetFileSettings(batchVerifyOnly);

            if (fileSettings == null)
            {
                return null;
            }

            // A single cFileCreate sharing the same settings object is included in the collection.
            cFileCreates fileCreates = new cFileCreates(MaintenanceElements.CoreController, new cMaintenanceSettings(eMaintenanceWorkAreaType.FileVALREFEN_CIHI_InsertUpdate, fileSettings), eModuleType.VALREFEN, true);

            fileCreates.Include(new cFileCreate(MaintenanceElements.CoreController, fileSettings));

            return fileCreates;
        }
        private IFileSettings? GetFileSettings(bool batchVerifyOnly)
        {
            if (!CheckFileSettings())
            {
                return null;
            }

            cFileSettings fileSettings = new cFileSettings();

            // Every setting is stored as text. The batch period is converted by
            // cGetQuarterForClinic, and FillMaintenanceSettings converts it back with
            // cGetPeriodForClinic.
            fileSettings[eFileSetting.OutputTypeCreated] = 192.ToString();
            fileSettings[eFileSetting.DupCheckYearOnly] = false.ToString();
            fileSettings[eFileSetting.BatchVerifyOnly] = batchVerifyOnly.ToString();
            fileSettings[eFileSetting.ModuleID] = ((int)eModuleType.VALREFEN).ToString();
            fileSettings[eFileSetting.CompleteReVerify] = cGetWinCheckBoxValueNumeric.Execute(wchkCompleteReVerify);
            fileSettings[eFileSetting.InstitutionSystem] = cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber).ToString();
            fileSettings[eFileSetting.InstitutionDisplay] = cGetWinComboBoxValue.Execute(wcboInstitutionNumber);
            fileSettings[eFileSetting.ClinciYear] = mibClinicYear.InputText;
            fileSettings[eFileSetting.BatchYear] = wtxtBatchYear.Text;
            fileSettings[eFileSetting.BatchPeriod] = cGetQuarterForClinic.Execute(cGetWinComboBoxValue.Execute(wcboBatchPeriod));
            fileSettings[eFileSetting.DateFrom] = mibDateFrom.InputText;
            fileSettings[eFileSetting.DateTo] = mibDateTo.InputText;
            fileSettings[eFileSetting.File2SingleHospital] = "0";

            return fileSettings;
        }
        private bool Verify()
        {
            // The login check runs before any settings are built; if it fails, nothing is
            // validated or launched.
            if (!cCheckLogInStatus.GetInstance().Execute())
            {
                return false;
            }

            // True is passed both to the launcher and to GetFileCreates, marking this as a
            // verify-only batch. The work area is terminated only when the launcher returns true.
            if(cLaunchBatchMessagesToolWindow.Execute(true, GetFileCreates(true)))
            {
                MaintenanceElements.Terminate();
                return true;
            }

            return false;
        }
        /// <summary>
        /// Same flow as Verify but with batchVerifyOnly false and no result returned, so
        /// ExecuteAction reports false for FileCreate whatever happens.
        /// </summary>
        private void Execute()
        {
            if (!cCheckLogInStatus.GetInstance().Execute())
            {
                return;
            }
            if (cLaunchBatchMessagesToolWindow.Execute(false, GetFileCreates(false)))
            {
                MaintenanceElements.Terminate();
            }
        }
        #endregion

        #region MaintenanceWorkArea Overrides
        public override void FillMaintenanceSettings(IMaintenanceSettings maintenanceSettings)
        {
            // A null settings object leaves the form untouched.
            if (maintenanceSettings == null)
            {
                return;
            }

            cSetWinCheckBoxValue.Execute(wchkCompleteReVerify, maintenanceSettings[eMaintenanceSetting.CompleteReVerify]);
            // The institution is restored first. If its change handler fires, it loads looked-up
            // year and period values, and the saved year and period assigned afterwards then
            // replace them.
            cSetWinComboBoxValue.Execute(wcboInstitutionNumber, maintenanceSettings[eMaintenanceSetting.InstitutionDisplay], false);
            wtxtBatchYear.Text = maintenanceSettings[eMaintenanceSetting.BatchYear];
            cSetWinComboBoxValue.Execute(wcboBatchPeriod, cGetPeriodForClinic.Execute(maintenanceSettings[eMaintenanceSetting.BatchPeriod], maintenanceSettings[eMaintenanceSetting.DateFrom], maintenanceSettings[eMaintenanceSetting.DateTo]), true);
        }
        public override bool ExecuteMenu(eMaintenanceMenu maintenanceMenu)
        {
            // Returns true for the reset menu even when the reset check refuses. It returns false
            // only for invalid inputs or for any other menu.
            if(maintenanceMenu == eMaintenanceMenu.FileReSetStatus)
            {
                IFileSettings? refFileSettings = GetFileSettings(false);

                if (refFileSettings == null)
                {
                    return false;
                }

                // The reset and its completion message happen only when
                // cCheckReSetFileCIHI_VALREFEN approves the settings.
                if(cCheckReSetFileCIHI_VALREFEN.Execute(refFileSettings))
                {
                    cReSetFileCIHI_VALREFEN.Execute(refFileSettings);

                    cShowMessageWindow.Execute(eMessageType.Information, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.FileResetComplete]);
                }
                return true;
            }
            return false;
        }
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            switch (maintenanceAction)
            {
                // Release and Keep need no work here and report true. Verify returns its own
                // result, and every other case falls through to false.
                case eMaintenanceAction.Release: // Edit Quit
                    return true;

                case eMaintenanceAction.Keep: // Edit Keep
                    return true;
                    
                case eMaintenanceAction.Print: // View Print
                    // The institution ID is turned into text and parsed back as a long to fit the
                    // report launcher's parameter.
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, cCommonMethods.ParseLong(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber).ToString()), cGetWinComboBoxValue.Execute(wcboInstitutionNumber), "File", null);
                    break;
                    
                case eMaintenanceAction.Verify: // Execute Verify
                    return Verify();

                case eMaintenanceAction.FileCreate: // Execute FileCreate
                    Execute();
                    break;

                case eMaintenanceAction.Reports: // View Reports
                    break;

                case eMaintenanceAction.Execute: // Process Execute
                    break;
            }

            return false;
        }
        #endregion

        #region Methods
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // Message 256 is WM_KEYDOWN and WParam 13 is the Enter key, so Enter moves focus to
            // the next control. The base call still runs afterwards, so the key is not swallowed.
            if (m.Msg == 256 && (int)m.WParam == 13)
            {
                ProcessTabKey(true);
            }

            return base.ProcessKeyPreview(ref m);
        }
        #endregion

        #region Base Class Event Handlers
        private void wcboInstitutionNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetBatchYear();
            SetBatchPeriod();
            SetClinicFiscalYear();
        }
        private void wtxtBatchYear_TextChanged(object sender, EventArgs e)
        {
            // Four characters are required before dates are computed, so partial input such as
            // "202" does not produce a range.
            if(wtxtBatchYear.TextBoxArea.Text.Length >= 4)
            {
                SetBatchDates();
                SetClinicFiscalYear();
            }
            else
            {
                // Clearing all three derived boxes keeps stale dates from an earlier year. Once
                // cleared, CheckFileSettings rejects the inputs until a full year is entered
                // again.
                this.mibDateTo.InputText = "";
                this.mibDateFrom.InputText = "";
                this.mibClinicYear.InputText = "";
            }
        }
        private void wcboBatchPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetBatchDates();
        }
        private void wchkCompleteReVerify_CheckedChanged(object sender, EventArgs e)
        {
        }
        private void wbtnCheckLocks_Click(object sender, EventArgs e)
        {
            // Uses whatever institution and date text are currently shown. The dates may be empty
            // if the year has fewer than four characters.
            cShowReportRecordLock.Execute(MaintenanceElements.CoreController, cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber), this.mibDateFrom.InputText, this.mibDateTo.InputText, false);
        }
        private void wbtnClearLocks_Click(object sender, EventArgs e)
        {
            // Reachable only when the constructor enabled the button; it uses the same institution
            // and date range as Check Locks.
            cClearRecordLockExcute.Execute(MaintenanceElements.CoreController, cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber), this.mibDateFrom.InputText, this.mibDateTo.InputText);
        }
        #endregion

        #region Component Designer generated code

		private System.ComponentModel.IContainer components = null;
		private Label lblInstitutionNumber;
		private Label lblBatchYear;
		private Label lblBatchPeriod;
		private Label lblDateTo;
		private Label lblDateFrom;
		private WinComboBox wcboInstitutionNumber;
		private WinButton winButton2;
		private WinTextBox wtxtBatchYear;
		private WinCheckBox  wchkCompleteReVerify;
		private System.Windows.Forms.Label  lblCompleteReverify;
		private WinComboBox wcboBatchPeriod;
		private WinButton winButton1;
		private WinButton wbtnCheckLocks;
		private WinButton wbtnClearLocks;
		private MaintenanceInputBox mibDateTo;
		private MaintenanceInputBox mibDateFrom;
		private MaintenanceInputBox mibClinicYear;
		private Label label1;

		protected override void Dispose(bool disposing )
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing );
		}

		/// <summary>
		/// Lays out the controls. The clinic year and date boxes, along with Clear Locks, start
		/// disabled here, and the constructor and handlers change them later.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileCIHI_VALREFEN));
			this.lblInstitutionNumber = new System.Windows.Forms.Label();
			this.lblBatchYear = new System.Windows.Forms.Label();
			this.lblBatchPeriod = new System.Windows.Forms.Label();
			this.lblDateTo = new System.Windows.Forms.Label();
			this.lblDateFrom = new System.Windows.Forms.Label();
			this.wcboInstitutionNumber = new Xceed.Editors.WinComboBox();
			this.winButton2 = new Xceed.Editors.WinButton();
			this.wtxtBatchYear = new Xceed.Editors.WinTextBox();
			this.wchkCompleteReVerify = new Xceed.Editors.WinCheckBox();
			this.lblCompleteReverify = new System.Windows.Forms.Label();
			this.wcboBatchPeriod = new Xceed.Editors.WinComboBox();
			this.winButton1 = new Xceed.Editors.WinButton();
			this.wbtnCheckLocks = new Xceed.Editors.WinButton();
			this.wbtnClearLocks = new Xceed.Editors.WinButton();
			this.mibDateTo = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.mibDateFrom = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.mibClinicYear = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.wcboInstitutionNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.wcboInstitutionNumber.DropDownControl)).BeginInit();
			this.wcboInstitutionNumber.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.wtxtBatchYear)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.wcboBatchPeriod)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.wcboBatchPeriod.DropDownControl)).BeginInit();
			this.wcboBatchPeriod.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblInstitutionNumber
			// 
			this.lblInstitutionNumber.AutoSize = true;
			this.lblInstitutionNumber.Location = new System.Drawing.Point(15, 78);
			this.lblInstitutionNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblInstitutionNumber.Name = "lblInstitutionNumber";
			this.lblInstitutionNumber.Size = new System.Drawing.Size(139, 20);
			this.lblInstitutionNumber.TabIndex = 2;
			this.lblInstitutionNumber.Text = "Institution Number";
			// 
			// lblBatchYear
			// 
			this.lblBatchYear.AutoSize = true;
			this.lblBatchYear.Location = new System.Drawing.Point(15, 165);
			this.lblBatchYear.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblBatchYear.Name = "lblBatchYear";
			this.lblBatchYear.Size = new System.Drawing.Size(89, 20);
			this.lblBatchYear.TabIndex = 6;
			this.lblBatchYear.Text = "Batch Year";
			// 
			// lblBatchPeriod
			// 
			this.lblBatchPeriod.AutoSize = true;
			this.lblBatchPeriod.Location = new System.Drawing.Point(15, 213);
			this.lblBatchPeriod.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblBatchPeriod.Name = "lblBatchPeriod";
			this.lblBatchPeriod.Size = new System.Drawing.Size(100, 20);
			this.lblBatchPeriod.TabIndex = 8;
			this.lblBatchPeriod.Text = "Batch Period";
			// 
			// lblDateTo
			// 
			this.lblDateTo.AutoSize = true;
			this.lblDateTo.Location = new System.Drawing.Point(15, 308);
			this.lblDateTo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblDateTo.Name = "lblDateTo";
			this.lblDateTo.Size = new System.Drawing.Size(66, 20);
			this.lblDateTo.TabIndex = 12;
			this.lblDateTo.Text = "Date To";
			// 
			// lblDateFrom
			// 
			this.lblDateFrom.AutoSize = true;
			this.lblDateFrom.Location = new System.Drawing.Point(15, 261);
			this.lblDateFrom.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblDateFrom.Name = "lblDateFrom";
			this.lblDateFrom.Size = new System.Drawing.Size(85, 20);
			this.lblDateFrom.TabIndex = 10;
			this.lblDateFrom.Text = "Date From";
			// 
			// wcboInstitutionNumber
			// 
			this.wcboInstitutionNumber.BorderStyle = Xceed.Editors.EnhancedBorderStyle.SingleFlat;
			this.wcboInstitutionNumber.Columns.AddRange(new Xceed.Editors.ColumnInfo[] { new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
			this.wcboInstitutionNumber.Controls.Add(this.winButton2);
			this.wcboInstitutionNumber.DropDownButton = this.winButton2;
			// 
			// wcboInstitutionNumber.DropDownControl
			// 
			this.wcboInstitutionNumber.DropDownControl.TabIndex = 0;
			this.wcboInstitutionNumber.Location = new System.Drawing.Point(195, 72);
			this.wcboInstitutionNumber.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.wcboInstitutionNumber.Name = "wcboInstitutionNumber";
			this.wcboInstitutionNumber.Size = new System.Drawing.Size(392, 30);
			this.wcboInstitutionNumber.TabIndex = 3;
			// 
			// wcboInstitutionNumber.TextBoxArea
			// 
			this.wcboInstitutionNumber.TextBoxArea.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.wcboInstitutionNumber.TextBoxArea.Name = "";
			this.wcboInstitutionNumber.TextBoxArea.TabIndex = 0;
			// 
			// winButton2
			// 
			this.winButton2.BackColor = System.Drawing.SystemColors.Control;
			this.winButton2.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Arrow, Xceed.Editors.ButtonImageType.DownArrow);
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
			this.wtxtBatchYear.BorderStyle = Xceed.Editors.EnhancedBorderStyle.SingleFlat;
			this.wtxtBatchYear.DropDownButton = null;
			this.wtxtBatchYear.Location = new System.Drawing.Point(195, 159);
			this.wtxtBatchYear.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.wtxtBatchYear.Name = "wtxtBatchYear";
			this.wtxtBatchYear.Size = new System.Drawing.Size(62, 30);
			this.wtxtBatchYear.TabIndex = 7;
			// 
			// wtxtBatchYear.TextBoxArea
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
			this.wchkCompleteReVerify.Location = new System.Drawing.Point(195, 25);
			this.wchkCompleteReVerify.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.wchkCompleteReVerify.Name = "wchkCompleteReVerify";
			this.wchkCompleteReVerify.Size = new System.Drawing.Size(22, 31);
			this.wchkCompleteReVerify.TabIndex = 1;
			this.wchkCompleteReVerify.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// lblCompleteReverify
			// 
			this.lblCompleteReverify.AutoSize = true;
			this.lblCompleteReverify.Location = new System.Drawing.Point(15, 31);
			this.lblCompleteReverify.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblCompleteReverify.Name = "lblCompleteReverify";
			this.lblCompleteReverify.Size = new System.Drawing.Size(143, 20);
			this.lblCompleteReverify.TabIndex = 0;
			this.lblCompleteReverify.Text = "Complete Re-verify";
			// 
			// wcboBatchPeriod
			// 
			this.wcboBatchPeriod.BorderStyle = Xceed.Editors.EnhancedBorderStyle.SingleFlat;
			this.wcboBatchPeriod.Columns.AddRange(new Xceed.Editors.ColumnInfo[] { new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
			this.wcboBatchPeriod.Controls.Add(this.winButton1);
			this.wcboBatchPeriod.DropDownButton = this.winButton1;
			// 
			// wcboBatchPeriod.DropDownControl
			// 
			this.wcboBatchPeriod.DropDownControl.TabIndex = 0;
			this.wcboBatchPeriod.Location = new System.Drawing.Point(195, 207);
			this.wcboBatchPeriod.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.wcboBatchPeriod.Name = "wcboBatchPeriod";
			this.wcboBatchPeriod.Size = new System.Drawing.Size(392, 30);
			this.wcboBatchPeriod.TabIndex = 9;
			// 
			// wcboBatchPeriod.TextBoxArea
			// 
			this.wcboBatchPeriod.TextBoxArea.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.wcboBatchPeriod.TextBoxArea.Name = "";
			this.wcboBatchPeriod.TextBoxArea.TabIndex = 0;
			// 
			// winButton1
			// 
			this.winButton1.BackColor = System.Drawing.SystemColors.Control;
			this.winButton1.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Arrow, Xceed.Editors.ButtonImageType.DownArrow);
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
			// wbtnCheckLocks
			// 
			this.wbtnCheckLocks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.wbtnCheckLocks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.wbtnCheckLocks.Image = (System.Drawing.Image)resources.GetObject("wbtnCheckLocks.Image");
			this.wbtnCheckLocks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.wbtnCheckLocks.Location = new System.Drawing.Point(189, 354);
			this.wbtnCheckLocks.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.wbtnCheckLocks.Margins = new Xceed.Editors.Margins(5, 15, 0, 0);
			this.wbtnCheckLocks.Name = "wbtnCheckLocks";
			this.wbtnCheckLocks.Size = new System.Drawing.Size(196, 62);
			this.wbtnCheckLocks.TabIndex = 14;
			this.wbtnCheckLocks.Text = "Check Locks";
			this.wbtnCheckLocks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// wbtnClearLocks
			// 
			this.wbtnClearLocks.Enabled = false;
			this.wbtnClearLocks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.wbtnClearLocks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.wbtnClearLocks.Image = (System.Drawing.Image)resources.GetObject("wbtnClearLocks.Image");
			this.wbtnClearLocks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.wbtnClearLocks.Location = new System.Drawing.Point(392, 354);
			this.wbtnClearLocks.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.wbtnClearLocks.Margins = new Xceed.Editors.Margins(7, 20, 0, 0);
			this.wbtnClearLocks.Name = "wbtnClearLocks";
			this.wbtnClearLocks.Size = new System.Drawing.Size(196, 62);
			this.wbtnClearLocks.TabIndex = 15;
			this.wbtnClearLocks.Text = "Clear Locks";
			this.wbtnClearLocks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mibDateTo
			// 
			this.mibDateTo.BackColor = System.Drawing.SystemColors.Window;
			this.mibDateTo.Enabled = false;
			this.mibDateTo.InputText = "";
			this.mibDateTo.Location = new System.Drawing.Point(195, 302);
			this.mibDateTo.MaintenanceInputProperty = null;
			this.mibDateTo.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			this.mibDateTo.MaxLength = 0;
			this.mibDateTo.Name = "mibDateTo";
			this.mibDateTo.Size = new System.Drawing.Size(144, 31);
			this.mibDateTo.TabIndex = 13;
			this.mibDateTo.TagText = "";
			// 
			// mibDateFrom
			// 
			this.mibDateFrom.BackColor = System.Drawing.SystemColors.Window;
			this.mibDateFrom.Enabled = false;
			this.mibDateFrom.InputText = "";
			this.mibDateFrom.Location = new System.Drawing.Point(195, 254);
			this.mibDateFrom.MaintenanceInputProperty = null;
			this.mibDateFrom.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			this.mibDateFrom.MaxLength = 0;
			this.mibDateFrom.Name = "mibDateFrom";
			this.mibDateFrom.Size = new System.Drawing.Size(144, 31);
			this.mibDateFrom.TabIndex = 11;
			this.mibDateFrom.TagText = "";
			// 
			// mibClinicYear
			// 
			this.mibClinicYear.BackColor = System.Drawing.SystemColors.Window;
			this.mibClinicYear.Enabled = false;
			this.mibClinicYear.InputText = "";
			this.mibClinicYear.Location = new System.Drawing.Point(195, 115);
			this.mibClinicYear.MaintenanceInputProperty = null;
			this.mibClinicYear.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			this.mibClinicYear.MaxLength = 0;
			this.mibClinicYear.Name = "mibClinicYear";
			this.mibClinicYear.Size = new System.Drawing.Size(62, 31);
			this.mibClinicYear.TabIndex = 5;
			this.mibClinicYear.TagText = "";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(15, 122);
			this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(130, 20);
			this.label1.TabIndex = 4;
			this.label1.Text = "Clinic Batch Year";
			// 
			// FileCIHI_VALREFEN
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.mibClinicYear);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.mibDateTo);
			this.Controls.Add(this.mibDateFrom);
			this.Controls.Add(this.wbtnClearLocks);
			this.Controls.Add(this.wbtnCheckLocks);
			this.Controls.Add(this.wcboBatchPeriod);
			this.Controls.Add(this.wchkCompleteReVerify);
			this.Controls.Add(this.lblCompleteReverify);
			this.Controls.Add(this.wtxtBatchYear);
			this.Controls.Add(this.wcboInstitutionNumber);
			this.Controls.Add(this.lblDateTo);
			this.Controls.Add(this.lblDateFrom);
			this.Controls.Add(this.lblBatchPeriod);
			this.Controls.Add(this.lblBatchYear);
			this.Controls.Add(this.lblInstitutionNumber);
			this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.Name = "FileCIHI_VALREFEN";
			this.Size = new System.Drawing.Size(620, 448);
			((System.ComponentModel.ISupportInitialize)(this.wcboInstitutionNumber.DropDownControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.wcboInstitutionNumber)).EndInit();
			this.wcboInstitutionNumber.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.wtxtBatchYear)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.wcboBatchPeriod.DropDownControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.wcboBatchPeriod)).EndInit();
			this.wcboBatchPeriod.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

        #endregion
    }
}
