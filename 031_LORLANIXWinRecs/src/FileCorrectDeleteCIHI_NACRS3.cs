/*
 * Collects institution, batch year, batch period, date range, care type and a complete re-verify
 * flag, then builds NACRS correct/delete file-create jobs and hands them to the batch messages
 * tool window. Choosing an institution fills year, period and care type. Editing the year or
 * period recomputes the read-only date range. The host calls ExecuteAction, and both Verify and
 * FileCreate go through GetFileCreates, GetFileSettings and CheckFileSettings, reading the
 * controls at that moment. One settings object is shared by every job built in a call, and
 * FileCreateType is rewritten before each job is constructed.
 */
using System;
using System.Windows.Forms;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.FileCreate;
using Xceed.UI;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    public class FileCorrectDeleteCIHI_NACRS3 : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        private System.ComponentModel.IContainer components;
        private Label lblInstitutionNumber;
        private Label lblBatchYear;
        private Label lblBatchPeriod;
        private Label lblDateTo;
        private Label lblDateFrom;
        private Xceed.Editors.WinComboBox wcboInstitutionNumber;
        private Xceed.Editors.WinButton winButton2;
        private Xceed.Editors.WinTextBox wtxtBatchYear;
        private Xceed.Editors.WinCheckBox wchkCompleteReVerify;
        private Label lblCompleteReverify;
        private Xceed.Editors.WinComboBox wcboBatchPeriod;
        private Xceed.Editors.WinButton winButton1;
        private Xceed.Editors.WinComboBox wcboCareType;
        private Xceed.Editors.WinButton winButton3;
        private Label lblCareType;
        private Xceed.Editors.WinButton wbtnCheckLocks;
        private Xceed.Editors.WinButton wbtnClearLocks;
        private MaintenanceInputBox mibDateTo;
        private MaintenanceInputBox mibDateFrom;

        /// <summary>
        /// InitializeComponent must run first because Build fills the controls it creates, and
        /// MaintenanceElements must be set before Build reads it. Handlers are attached only after
        /// Build, so filling the combos does not run the institution or period logic. Clear Locks
        /// stays disabled, as InitializeComponent leaves it, unless the user ID is 2 or less or the
        /// ClearRecordLock profile element is "1".
        /// </summary>
        public FileCorrectDeleteCIHI_NACRS3(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();
            this.MaintenanceElements = maintenanceElements;
            Build();
            this.wcboInstitutionNumber.SelectedIndexChanged += new EventHandler(this.wcboInstitutionNumber_SelectedIndexChanged);
            this.wtxtBatchYear.TextBoxArea.TextChanged += new EventHandler(this.wtxtBatchYear_TextChanged);
            this.wcboBatchPeriod.SelectedIndexChanged += new EventHandler(this.wcboBatchPeriod_SelectedIndexChanged);
            this.wchkCompleteReVerify.CheckedChanged += new System.EventHandler(this.wchkCompleteReVerify_CheckedChanged);
            this.wbtnCheckLocks.Click += new EventHandler(this.wbtnCheckLocks_Click);
            this.wbtnClearLocks.Click += new EventHandler(this.wbtnClearLocks_Click);

            //Only allow admin users to clear locks
            if (maintenanceElements.CoreController.CoreControlDetail.User.UserID <= 2 || this.MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClearRecordLock) == "1")
                this.wbtnClearLocks.Enabled = true;
        }

        private IMaintenanceElements MaintenanceElements { get; set; }

        /// <summary>
        /// Sets up the host toolbar with Verify, FileCreate and Reports shown and Find, Execute and
        /// Save hidden. It loads institutions filtered by the NACRS module id, plus the period and
        /// care-type lists. The date boxes are built as date inputs and then disabled, so their
        /// text comes only from SetBatchDates or FillMaintenanceSettings.
        /// </summary>
        private void Build()
        {
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;
            this.MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Find, false);
            this.MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Execute, false);
            this.MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Save, false);
            this.MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Verify, true);
            this.MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.FileCreate, true);
            this.MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Reports, true);
            cFillWinComboBox.Execute(this.wcboInstitutionNumber, cGetLookUpTable.Execute("INST_LookUp", ((int)eModuleType.NACRS).ToString(), this.MaintenanceElements.CoreController), false, true, 60, false);
            cFillWinComboBox.Execute(this.wcboBatchPeriod, cGetLookUpList.Execute("BatchPeriod", ""), false, true, 40, false);
            cFillWinComboBox.Execute(this.wcboCareType, cGetLookUpList.Execute("AmCareType", ""), false, true, 40, false);

            this.mibDateFrom.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            this.mibDateTo.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            this.mibDateFrom.EnableControl(false);
            this.mibDateTo.EnableControl(false);
        }

        /// <summary>
        /// Writes through TextBoxArea.Text, the same area whose TextChanged handler is attached in
        /// the constructor. A year of four or more characters therefore also recomputes the dates.
        /// </summary>
        private void SetBatchYear()
        {
            this.wtxtBatchYear.TextBoxArea.Text = cGetFileCreateBatchYear.Execute(cGetWinComboBoxRecordID.Execute(this.wcboInstitutionNumber));
        }

        /// <summary>
        /// Selects the batch period derived from the institution's record ID. If the selection
        /// changes, the period handler recomputes the dates with the year already set by
        /// SetBatchYear.
        /// </summary>
        private void SetBatchPeriod()
        {
            cSetWinComboBoxValue.Execute(this.wcboBatchPeriod, cGetFileCreateBatchPeriod.Execute(cGetWinComboBoxRecordID.Execute(this.wcboInstitutionNumber)), false);
        }

        /// <summary>
        /// Every institution change resets care type to "B", overriding any earlier choice.
        /// </summary>
        private void SetCareType()
        {
            cSetWinComboBoxValue.Execute(this.wcboCareType, "B", false);
        }

        /// <summary>
        /// Combines the profile's province number, the raw year text and the selected period.
        /// SetBatchPeriodDates must run before BatchDateTo and BatchDateFrom are read.
        /// </summary>
        private void SetBatchDates()
        {
            cFileCreateBatchDates fileCreateBatchDates = new cFileCreateBatchDates(this.MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber), this.wtxtBatchYear.TextBoxArea.Text, cGetWinComboBoxValue.Execute(this.wcboBatchPeriod));
            fileCreateBatchDates.SetBatchPeriodDates();
            this.mibDateTo.InputText = fileCreateBatchDates.BatchDateTo;
            this.mibDateFrom.InputText = fileCreateBatchDates.BatchDateFrom;
        }

        /// <summary>
        /// Fails, showing one error window, if the institution record ID is 0 or less, the year or
        /// period text is empty, or either date text is not a date. Care type and the re-verify
        /// flag are not checked.
        /// </summary>
        private bool CheckFileSettings()
        {
            if (cGetWinComboBoxRecordID.Execute(this.wcboInstitutionNumber) <= cConstant.ZeroLong ||
                this.wtxtBatchYear.Text.Length == cConstant.ZeroInteger ||
                cGetWinComboBoxValue.Execute(this.wcboBatchPeriod).Length == cConstant.ZeroInteger ||
                !cCommonMethods.IsDate(this.mibDateFrom.InputText) ||
                !cCommonMethods.IsDate(this.mibDateTo.InputText))
            {
                cShowMessageWindow.Execute(eMessageType.Error, "Cannot create CIHI NACRS submission file without Institution Number, Batch Year, or Batch Period");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns null when validation fails, and that null is passed on to the tool window by
        /// Verify and Execute. The NACRS job is always included. A CJRR correct job is added only
        /// when the year parses to 2022 or later and the institution's UseWorkSheetCJRR element is
        /// "1": year "2023" with "1" gives two jobs, year "2021" gives one.
        /// </summary>
        private cFileCreates GetFileCreates(bool batchVerifyOnly)
        {
            IFileSettings fileSettings = GetFileSettings(batchVerifyOnly);
            if (fileSettings == null)
                return null;

            cFileCreates fileCreates = new cFileCreates(
                this.MaintenanceElements.CoreController, new cMaintenanceSettings(eMaintenanceWorkAreaType.FileNACRS3_CIHI_CorrectDelete, fileSettings),
                eModuleType.NACRS, true);
            fileCreates.Include(GetFileCreateNACRS(fileSettings));
            if (cCommonMethods.ParseInteger(fileSettings[eFileSetting.BatchYear]) >= 2022)
            {
                if (cSelectInstitutionElement.Execute(cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]), "UseWorkSheetCJRR") == "1")
                {
                    fileCreates.Include(GetFileCreateCJRRC(fileSettings));
                }
            }
            return fileCreates;
        }

        /// <summary>
        /// Booleans are stored as their ToString text ("True"/"False"). CorrectDelete,
        /// InstitutionType "3" and InstitutionComplex "0" are fixed for this screen. FileCreateType
        /// is left for the GetFileCreate methods to set.
        /// </summary>
        private IFileSettings GetFileSettings(bool batchVerifyOnly)
        {
            if (!CheckFileSettings())
                return null;

            IFileSettings fileSettings = new cFileSettings();
            fileSettings[eFileSetting.CorrectDelete] = true.ToString();
            fileSettings[eFileSetting.ModuleID] = ((int)eModuleType.NACRS).ToString();
            fileSettings[eFileSetting.BatchVerifyOnly] = batchVerifyOnly.ToString();
            fileSettings[eFileSetting.CompleteReVerify] = cGetWinCheckBoxValueNumeric.Execute(this.wchkCompleteReVerify);
            fileSettings[eFileSetting.InstitutionSystem] = cGetWinComboBoxRecordID.Execute(this.wcboInstitutionNumber).ToString();
            fileSettings[eFileSetting.InstitutionDisplay] = cGetWinComboBoxValue.Execute(this.wcboInstitutionNumber);
            fileSettings[eFileSetting.BatchYear] = this.wtxtBatchYear.Text;
            fileSettings[eFileSetting.BatchPeriod] = cGetWinComboBoxValue.Execute(this.wcboBatchPeriod);
            fileSettings[eFileSetting.DateFrom] = this.mibDateFrom.InputText;
            fileSettings[eFileSetting.DateTo] = this.mibDateTo.InputText;
            fileSettings[eFileSetting.CareType] = cGetWinComboBoxValue.Execute(this.wcboCareType);
            fileSettings[eFileSetting.InstitutionType] = "3";
            fileSettings[eFileSetting.InstitutionComplex] = "0";
            return fileSettings;
        }
        
        /// <summary>
        /// Each GetFileCreate method writes its own FileCreateType into the passed object and then
        /// constructs cFileCreate. When GetFileCreates builds two jobs, the key ends up holding the
        /// CJRR value.
        /// </summary>
        private cFileCreate GetFileCreateNACRS(IFileSettings fileSettings)
        {
            fileSettings[eFileSetting.FileCreateType] = ((int)eFileCreateType.NACRS3_CIHI_CorrectDelete).ToString();
            return new cFileCreate(this.MaintenanceElements.CoreController, fileSettings);
        }

        private cFileCreate GetFileCreateCJRRC(IFileSettings fileSettings)
        {
            fileSettings[eFileSetting.FileCreateType] = ((int)eFileCreateType.NACRS_CJRR3_CIHI_Correct).ToString();
            return new cFileCreate(this.MaintenanceElements.CoreController, fileSettings);
        }

        private cFileCreate GetFileCreateCJRRD(IFileSettings fileSettings)
        {
            fileSettings[eFileSetting.FileCreateType] = ((int)eFileCreateType.NACRS_CJRR3_CIHI_Delete).ToString();
            return new cFileCreate(this.MaintenanceElements.CoreController, fileSettings);
        }

        /// <summary>
        /// The login check runs before any settings are read. Settings are built verify-only, and
        /// the tool window is opened with true. When the window reports success, the work area is
        /// terminated and true is returned to ExecuteAction.
        /// </summary>
        private bool Verify()
        {
            if (!cCheckLogInStatus.GetInstance().Execute())
                return false;

            if (cLaunchBatchMessagesToolWindow.Execute(true, GetFileCreates(true)))
            {
                this.MaintenanceElements.Terminate();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same flow as Verify with the verify-only flag false. It returns nothing, so
        /// ExecuteAction reports false for FileCreate even on success.
        /// </summary>
        private void Execute()
        {
            if (!cCheckLogInStatus.GetInstance().Execute())
                return;

            if (cLaunchBatchMessagesToolWindow.Execute(false, GetFileCreates(false)))
                this.MaintenanceElements.Terminate();
        }

        //Overridden base
        public override void FillMaintenanceSettings(IMaintenanceSettings maintenanceSettings)
        {
            // Restores saved values onto the controls; care type is not restored. The dates are
            // assigned last, so they replace any dates recomputed by handlers that the earlier
            // assignments set off.
            if (maintenanceSettings == null)
                return;

            cSetWinCheckBoxValue.Execute(this.wchkCompleteReVerify, maintenanceSettings[eMaintenanceSetting.CompleteReVerify]);
            cSetWinComboBoxValue.Execute(this.wcboInstitutionNumber, maintenanceSettings[eMaintenanceSetting.InstitutionDisplay], false);
            this.wtxtBatchYear.Text = maintenanceSettings[eMaintenanceSetting.BatchYear];
            cSetWinComboBoxValue.Execute(this.wcboBatchPeriod, maintenanceSettings[eMaintenanceSetting.BatchPeriod], false);
            this.mibDateFrom.InputText = maintenanceSettings[eMaintenanceSetting.DateFrom];
            this.mibDateTo.InputText = maintenanceSettings[eMaintenanceSetting.DateTo];
        }

        /// <summary>
        /// Release and Keep return true and Verify returns its own result. Print opens report
        /// selection for the chosen institution under "File", and FileCreate runs Execute. Both of
        /// these fall through to false, as does any unhandled action.
        /// </summary>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            switch (maintenanceAction)
            {
                case eMaintenanceAction.Release:
                    return true;
                case eMaintenanceAction.Keep:
                    return true;
                case eMaintenanceAction.Print:
                    cLaunchReportSelect.Execute(this.MaintenanceElements.CoreController, null, cCommonMethods.ParseLong(cGetWinComboBoxRecordID.Execute(this.wcboInstitutionNumber).ToString()), cGetWinComboBoxValue.Execute(this.wcboInstitutionNumber), "File", null);
                    break;
                case eMaintenanceAction.Verify:
                    return Verify();
                case eMaintenanceAction.FileCreate:
                    Execute();
                    break;
            }
            return false;
        }

        //Overridden control
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // A message of 256 with WParam 13 moves focus forward as Tab would. The message is
            // still passed to the base afterwards.
            if (m.Msg == 256 && (int)m.WParam == 13)
                this.ProcessTabKey(true);

            return base.ProcessKeyPreview(ref m);
        }

        private void wcboInstitutionNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetBatchYear();
            SetBatchPeriod();
            SetCareType();
        }

        /// <summary>
        /// Below four characters both dates are cleared, so "202" empties them and "2024"
        /// recomputes them. Lengths above four also recompute.
        /// </summary>
        private void wtxtBatchYear_TextChanged(object sender, EventArgs e)
        {
            if (this.wtxtBatchYear.TextBoxArea.Text.Length >= 4)
                SetBatchDates();
            else
            {
                this.mibDateTo.InputText = string.Empty;
                this.mibDateFrom.InputText = string.Empty;
            }
        }

        /// <summary>
        /// Unlike the year handler, there is no length check here. The dates are recomputed from
        /// whatever year text is present.
        /// </summary>
        private void wcboBatchPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetBatchDates();
        }

        private void wchkCompleteReVerify_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Passes the institution record ID and the current date texts, which may be empty when no
        /// year has been entered.
        /// </summary>
        private void wbtnCheckLocks_Click(object sender, System.EventArgs e)
        {
            cShowReportRecordLock.Execute(this.MaintenanceElements.CoreController, cGetWinComboBoxRecordID.Execute(this.wcboInstitutionNumber), this.mibDateFrom.InputText, this.mibDateTo.InputText, false);
        }

        /// <summary>
        /// Reachable only when the constructor enabled the button. It uses the same institution and
        /// date range as Check Locks.
        /// </summary>
        private void wbtnClearLocks_Click(object sender, System.EventArgs e)
        {
            cClearRecordLockExcute.Execute(this.MaintenanceElements.CoreController, cGetWinComboBoxRecordID.Execute(this.wcboInstitutionNumber), this.mibDateFrom.InputText, this.mibDateTo.InputText);
        }

        /// <summary>
        /// The components container is disposed only on an explicit dispose; the base is always
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control, loading both lock-button images from the control's
        /// resources. Clear Locks starts disabled and the date boxes have no input property until
        /// Build. Each BeginInit and SuspendLayout at the top is matched by an EndInit or
        /// ResumeLayout at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileCorrectDeleteCIHI_NACRS3));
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
            this.wcboCareType = new Xceed.Editors.WinComboBox();
            this.winButton3 = new Xceed.Editors.WinButton();
            this.lblCareType = new System.Windows.Forms.Label();
            this.wbtnCheckLocks = new Xceed.Editors.WinButton();
            this.wbtnClearLocks = new Xceed.Editors.WinButton();
            this.mibDateTo = new MaintenanceInputBox();
            this.mibDateFrom = new MaintenanceInputBox();
            ((System.ComponentModel.ISupportInitialize)(this.wcboInstitutionNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wcboInstitutionNumber.DropDownControl)).BeginInit();
            this.wcboInstitutionNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wtxtBatchYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wcboBatchPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wcboBatchPeriod.DropDownControl)).BeginInit();
            this.wcboBatchPeriod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wcboCareType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wcboCareType.DropDownControl)).BeginInit();
            this.wcboCareType.SuspendLayout();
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
            this.lblBatchYear.Location = new System.Drawing.Point(15, 126);
            this.lblBatchYear.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBatchYear.Name = "lblBatchYear";
            this.lblBatchYear.Size = new System.Drawing.Size(89, 20);
            this.lblBatchYear.TabIndex = 4;
            this.lblBatchYear.Text = "Batch Year";
            // 
            // lblBatchPeriod
            // 
            this.lblBatchPeriod.AutoSize = true;
            this.lblBatchPeriod.Location = new System.Drawing.Point(15, 174);
            this.lblBatchPeriod.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBatchPeriod.Name = "lblBatchPeriod";
            this.lblBatchPeriod.Size = new System.Drawing.Size(100, 20);
            this.lblBatchPeriod.TabIndex = 6;
            this.lblBatchPeriod.Text = "Batch Period";
            // 
            // lblDateTo
            // 
            this.lblDateTo.AutoSize = true;
            this.lblDateTo.Location = new System.Drawing.Point(15, 269);
            this.lblDateTo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Size = new System.Drawing.Size(66, 20);
            this.lblDateTo.TabIndex = 10;
            this.lblDateTo.Text = "Date To";
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.AutoSize = true;
            this.lblDateFrom.Location = new System.Drawing.Point(15, 222);
            this.lblDateFrom.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Size = new System.Drawing.Size(85, 20);
            this.lblDateFrom.TabIndex = 8;
            this.lblDateFrom.Text = "Date From";
            // 
            // wcboInstitutionNumber
            // 
            this.wcboInstitutionNumber.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
            this.wcboInstitutionNumber.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
            new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.Ascending, true)});
            this.wcboInstitutionNumber.Controls.Add(this.winButton2);
            this.wcboInstitutionNumber.DropDownButton = this.winButton2;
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
            this.winButton2.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.OfficeXP, Xceed.Editors.ButtonImageType.ComboBox);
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
            this.wtxtBatchYear.Location = new System.Drawing.Point(195, 120);
            this.wtxtBatchYear.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wtxtBatchYear.Name = "wtxtBatchYear";
            this.wtxtBatchYear.Size = new System.Drawing.Size(62, 30);
            this.wtxtBatchYear.TabIndex = 5;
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
            this.wchkCompleteReVerify.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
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
            this.wcboBatchPeriod.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
            this.wcboBatchPeriod.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
            new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.Ascending, true)});
            this.wcboBatchPeriod.Controls.Add(this.winButton1);
            this.wcboBatchPeriod.DropDownButton = this.winButton1;
            this.wcboBatchPeriod.DropDownControl.TabIndex = 0;
            this.wcboBatchPeriod.Location = new System.Drawing.Point(195, 168);
            this.wcboBatchPeriod.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wcboBatchPeriod.Name = "wcboBatchPeriod";
            this.wcboBatchPeriod.Size = new System.Drawing.Size(392, 30);
            this.wcboBatchPeriod.TabIndex = 7;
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
            this.winButton1.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.OfficeXP, Xceed.Editors.ButtonImageType.ComboBox);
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
            // wcboCareType
            // 
            this.wcboCareType.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
            this.wcboCareType.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
            new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.Ascending, true)});
            this.wcboCareType.Controls.Add(this.winButton3);
            this.wcboCareType.DropDownButton = this.winButton3;
            this.wcboCareType.DropDownControl.TabIndex = 0;
            this.wcboCareType.Location = new System.Drawing.Point(194, 303);
            this.wcboCareType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wcboCareType.Name = "wcboCareType";
            this.wcboCareType.Size = new System.Drawing.Size(392, 30);
            this.wcboCareType.TabIndex = 13;
            // 
            // wcboCareType.TextBoxArea
            // 
            this.wcboCareType.TextBoxArea.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wcboCareType.TextBoxArea.Name = "";
            this.wcboCareType.TextBoxArea.TabIndex = 0;
            // 
            // winButton3
            // 
            this.winButton3.BackColor = System.Drawing.SystemColors.Control;
            this.winButton3.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.OfficeXP, Xceed.Editors.ButtonImageType.ComboBox);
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
            // lblCareType
            // 
            this.lblCareType.AutoSize = true;
            this.lblCareType.Location = new System.Drawing.Point(14, 309);
            this.lblCareType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCareType.Name = "lblCareType";
            this.lblCareType.Size = new System.Drawing.Size(81, 20);
            this.lblCareType.TabIndex = 12;
            this.lblCareType.Text = "Care Type";
            // 
            // wbtnCheckLocks
            // 
            this.wbtnCheckLocks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wbtnCheckLocks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wbtnCheckLocks.Image = ((System.Drawing.Image)(resources.GetObject("wbtnCheckLocks.Image")));
            this.wbtnCheckLocks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wbtnCheckLocks.Location = new System.Drawing.Point(189, 343);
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
            this.wbtnClearLocks.Image = ((System.Drawing.Image)(resources.GetObject("wbtnClearLocks.Image")));
            this.wbtnClearLocks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wbtnClearLocks.Location = new System.Drawing.Point(392, 343);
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
            this.mibDateTo.InputText = "";
            this.mibDateTo.Location = new System.Drawing.Point(195, 263);
            this.mibDateTo.MaintenanceInputProperty = null;
            this.mibDateTo.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibDateTo.MaxLength = 0;
            this.mibDateTo.Name = "mibDateTo";
            this.mibDateTo.Size = new System.Drawing.Size(144, 31);
            this.mibDateTo.TabIndex = 11;
            this.mibDateTo.TagText = "";
            // 
            // mibDateFrom
            // 
            this.mibDateFrom.BackColor = System.Drawing.SystemColors.Window;
            this.mibDateFrom.InputText = "";
            this.mibDateFrom.Location = new System.Drawing.Point(195, 215);
            this.mibDateFrom.MaintenanceInputProperty = null;
            this.mibDateFrom.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibDateFrom.MaxLength = 0;
            this.mibDateFrom.Name = "mibDateFrom";
            this.mibDateFrom.Size = new System.Drawing.Size(144, 31);
            this.mibDateFrom.TabIndex = 9;
            this.mibDateFrom.TagText = "";
            // 
            // FileCorrectDeleteCIHI_NACRS3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mibDateTo);
            this.Controls.Add(this.mibDateFrom);
            this.Controls.Add(this.wbtnClearLocks);
            this.Controls.Add(this.wbtnCheckLocks);
            this.Controls.Add(this.wcboCareType);
            this.Controls.Add(this.lblCareType);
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
            this.Name = "FileCorrectDeleteCIHI_NACRS3";
            this.Size = new System.Drawing.Size(620, 451);
            ((System.ComponentModel.ISupportInitialize)(this.wcboInstitutionNumber.DropDownControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wcboInstitutionNumber)).EndInit();
            this.wcboInstitutionNumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wtxtBatchYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wcboBatchPeriod.DropDownControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wcboBatchPeriod)).EndInit();
            this.wcboBatchPeriod.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wcboCareType.DropDownControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wcboCareType)).EndInit();
            this.wcboCareType.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
