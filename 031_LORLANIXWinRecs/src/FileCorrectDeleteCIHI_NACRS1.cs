/*
 * Collects an institution, batch year, batch period, date range, care type and a complete
 * re-verify flag, then builds a one-file NACRS batch and passes it to the batch messages tool
 * window, either to verify only or to create the submission file. Choosing an institution fills in
 * the batch year, period and care type. Changes to the year and period derive the from/to dates,
 * and the date boxes stay read-only. The host calls ExecuteAction, and both Verify and FileCreate
 * go through GetFileCreates, which validates the inputs first. Two buttons show or clear record
 * locks for the selected institution and date range.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.FileCreate;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Maintenance control.
    /// </summary>
    public class FileCorrectDeleteCIHI_NACRS1 : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblInstitutionNumber;
        private System.Windows.Forms.Label lblBatchYear;
        private System.Windows.Forms.Label lblBatchPeriod;
        private System.Windows.Forms.Label lblDateTo;
        private System.Windows.Forms.Label lblDateFrom;
        /// <summary>
        /// The selected row's record ID drives every downstream call (batch year, batch period,
        /// file settings, printing, lock checks), so a missing selection blocks file creation.
        /// </summary>
        private Xceed.Editors.WinComboBox wcboInstitutionNumber;
        private Xceed.Editors.WinButton winButton2;
        private global::Xceed.Editors.WinTextBox wtxtBatchYear;
        private global::Xceed.Editors.WinCheckBox wchkCompleteReVerify;
        private System.Windows.Forms.Label lblCompleteReverify;
        private global::Xceed.Editors.WinComboBox wcboBatchPeriod;
        private global::Xceed.Editors.WinButton winButton1;
        private global::Xceed.Editors.WinButton wbtnCheckLocks;
        private global::Xceed.Editors.WinButton wbtnClearLocks;
        /// <summary>
        /// Both date boxes are disabled in Build, so their text comes only from SetBatchDates, from
        /// clearing in the year handler, or from FillMaintenanceSettings.
        /// </summary>
        private global::LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibDateTo;
        private global::LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibDateFrom;
        private Xceed.Editors.WinComboBox wcboCareType;
        private Xceed.Editors.WinButton winButton3;
        private System.Windows.Forms.Label lblCareType;        

        /// <summary>
        /// Initializes a new instance of the <see cref="FileCorrectDeleteCIHI_NACRS1"/> class.
        /// </summary>
        /// <param name="maintenanceElements">The maintenance elements.</param>
        public FileCorrectDeleteCIHI_NACRS1(IMaintenanceElements maintenanceElements)
        {
            // Controls must exist before Build fills them. The change handlers are attached only
            // after Build, so loading the combo lists during setup cannot trigger the year, period
            // or date cascade.
            InitializeComponent();
            MaintenanceElements = maintenanceElements;
            Build();
            this.wcboInstitutionNumber.SelectedIndexChanged += new EventHandler(wcboInstitutionNumber_SelectedIndexChanged);
            this.wtxtBatchYear.TextBoxArea.TextChanged += new EventHandler(wtxtBatchYear_TextChanged);            
            this.wcboBatchPeriod.SelectedIndexChanged += new EventHandler(wcboBatchPeriod_SelectedIndexChanged);
            this.wchkCompleteReVerify.CheckedChanged += new EventHandler(wchkCompleteReVerify_CheckedChanged);
            this.wbtnCheckLocks.Click += new EventHandler(wbtnCheckLocks_Click);
            // The clear-locks handler is always attached, but InitializeComponent creates the
            // button disabled, so it can only fire once the rights check below enables it.
            this.wbtnClearLocks.Click += new EventHandler(wbtnClearLocks_Click);
            //limit rights for user to reset locks
            if (maintenanceElements.CoreController.CoreControlDetail.User.UserID <= 2 || maintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClearRecordLock) == "1")
            { this.wbtnClearLocks.Enabled = true; }
        }

        /// <summary>
        /// Gets or sets the maintenance elements.
        /// </summary>
        /// <value>The maintenance elements.</value>
        private IMaintenanceElements MaintenanceElements { get; set; }

        /// <summary>
        /// Builds this instance.
        /// </summary>
        private void Build()
        {
            this.VisibleProgressBar = false;
            this.VisibleMessageView = false;
            this.VisibleStatusBar = true;
            // Find, Execute and Save are hidden while Verify, FileCreate and Reports are shown,
            // which matches the actions ExecuteAction actually acts on.
            this.MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Find, false);
            this.MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Execute, false);
            this.MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Save, false);
            this.MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Verify, true);
            this.MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.FileCreate, true);            
            this.MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Reports, true);
            //fill combo box
            cFillWinComboBox.Execute(this.wcboInstitutionNumber, cGetLookUpTable.Execute("INST_LookUp", "30000",
                this.MaintenanceElements.CoreController), false, true, 40 + 20, false);
            // Batch period and care type choices come from named lookup lists, and the
            // institutions come from a lookup table queried through the core controller.
            cFillWinComboBox.Execute(this.wcboBatchPeriod, cGetLookUpList.Execute("BatchPeriod", ""), false, true, 40, false);
            cFillWinComboBox.Execute(this.wcboCareType, cGetLookUpList.Execute("AmCareTypeL1", ""), false, true, 40, false);
            this.mibDateFrom.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(
                eMaintenanceInputDataType.Date));
            this.mibDateTo.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(
                eMaintenanceInputDataType.Date));
            // Disabling the date inputs keeps the submission range tied to the batch year and
            // period rather than to free typing.
            this.mibDateFrom.EnableControl(false);
            this.mibDateTo.EnableControl(false);
        }
            
        /// <summary>
        /// Writing TextBoxArea.Text raises wtxtBatchYear_TextChanged, so this call also
        /// recalculates or clears the dates.
        /// </summary>
        private void SetBatchYear()
        {
            this.wtxtBatchYear.TextBoxArea.Text = cGetFileCreateBatchYear.Execute(
                cGetWinComboBoxRecordID.Execute(this.wcboInstitutionNumber));
        }

        private void SetBatchPeriod()
        {
            // A change of selected value raises wcboBatchPeriod_SelectedIndexChanged, which
            // recomputes the dates from the year just set.
            cSetWinComboBoxValue.Execute(this.wcboBatchPeriod, cGetFileCreateBatchPeriod.Execute(
                cGetWinComboBoxRecordID.Execute(this.wcboInstitutionNumber)), false);
        }

        private void SetCareType()
        {
            // Every institution change resets the care type to this value, overwriting any earlier
            // choice.
            cSetWinComboBoxValue.Execute(this.wcboCareType, "B-E", false);
        }
        private void SetBatchDates()
        {
            // The period dates depend on three inputs: the profile's province number, the current
            // batch year text and the selected period value.
            cFileCreateBatchDates theFileCreateBatchDates = new cFileCreateBatchDates(
                this.MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber),
                this.wtxtBatchYear.TextBoxArea.Text, cGetWinComboBoxValue.Execute(this.wcboBatchPeriod));
            // SetBatchPeriodDates has to run before BatchDateTo and BatchDateFrom are read, or
            // they will not reflect these inputs.
            theFileCreateBatchDates.SetBatchPeriodDates();
            this.mibDateTo.InputText = theFileCreateBatchDates.BatchDateTo;
            this.mibDateFrom.InputText = theFileCreateBatchDates.BatchDateFrom;
        }

        #region FileCreate Methods

        /// <summary>
        /// Fails when the institution record ID is zero or less, the batch year or period is empty,
        /// or either date does not parse. Every failure shows the same information message and
        /// returns false. Care type is not checked here.
        /// </summary>
        private bool CheckFileSettings()
        {
            //select institution
            if (cGetWinComboBoxRecordID.Execute(this.wcboInstitutionNumber) <= 0 || 
                this.wtxtBatchYear.Text.Length == 0 || cGetWinComboBoxValue.Execute(this.wcboBatchPeriod).Length == 0 ||
                !LORLANIX.Common.cCommonMethods.IsDate(this.mibDateFrom.InputText) || 
                !LORLANIX.Common.cCommonMethods.IsDate(this.mibDateTo.InputText))
            {
                cShowMessageWindow.Execute(eMessageType.Information, "Cannot create CIHI NACRS submission file without " +
                    "Institution Number, Batch Year, or Batch Period");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns null when CheckFileSettings fails, after the user has already seen the message;
        /// otherwise it returns a batch holding exactly one file create.
        /// </summary>
        private cFileCreates GetFileCreates(bool batchVerifyOnly)
        {
            //check most popular input settings
            if (!CheckFileSettings())
            { return null; }
            //fill in file settings
            IFileSettings theFileSettings = new cFileSettings();
            theFileSettings[eFileSetting.FileCreateType] = "136";
            // All settings are stored as strings, so booleans become their ToString form and
            // Transmit is always set to true.
            theFileSettings[eFileSetting.Transmit] = true.ToString();
            // This flag is the only difference between a verify run and a file-create run.
            theFileSettings[eFileSetting.BatchVerifyOnly] = batchVerifyOnly.ToString();
            theFileSettings[eFileSetting.ModuleID] = "30001";
            // The checkbox is stored as its numeric value rather than as a boolean string.
            theFileSettings[eFileSetting.CompleteReVerify] = cGetWinCheckBoxValueNumeric.Execute(this.wchkCompleteReVerify);
            theFileSettings[eFileSetting.InstitutionSystem] = cGetWinComboBoxRecordID.Execute(this.wcboInstitutionNumber).ToString();
            theFileSettings[eFileSetting.InstitutionDisplay] = cGetWinComboBoxValue.Execute(this.wcboInstitutionNumber);
            theFileSettings[eFileSetting.BatchYear] = this.wtxtBatchYear.Text;
            theFileSettings[eFileSetting.BatchPeriod] = cGetWinComboBoxValue.Execute(this.wcboBatchPeriod);
            theFileSettings[eFileSetting.DateFrom] = this.mibDateFrom.InputText;
            theFileSettings[eFileSetting.DateTo] = this.mibDateTo.InputText;
            theFileSettings[eFileSetting.CareType] = cGetWinComboBoxValue.Execute(this.wcboCareType);
            theFileSettings[eFileSetting.IncludeLocked] = "1";
            theFileSettings[eFileSetting.BatchType] = "0";
            // The same settings object is given both to the batch's maintenance settings and to
            // the single cFileCreate included next.
            cFileCreates theFileCreates = new cFileCreates(this.MaintenanceElements.CoreController,
                new cMaintenanceSettings(eMaintenanceWorkAreaType.FileNACRS1_CIHI_CorrectDelete, theFileSettings),
                eModuleType.NACRS, true);
            //add the file create object to the batch
            theFileCreates.Include(new cFileCreate(this.MaintenanceElements.CoreController, theFileSettings));
            return theFileCreates;
        }

        /// <summary>
        /// Verifies this instance.
        /// </summary>
        /// <returns>True if the verify ran and the work area was closed</returns>
        private bool Verify()
        {
            // The login check runs before any file settings are built, so a failed check produces
            // no validation message.
            if (!cCheckLogInStatus.GetInstance().Execute())
            { return false; }
            // Returns true only when the tool window call succeeds, after Terminate has closed
            // this work area. ExecuteAction passes that result back to the host.
            if (cLaunchBatchMessagesToolWindow.Execute(true, GetFileCreates(true)))
            { 
                this.MaintenanceElements.Terminate();
                return true;
            }
            return false;
        }

        private void Execute()
        {
            if (!cCheckLogInStatus.GetInstance().Execute())
            { return; }
            // Mirrors Verify but with verify-only false. Because it returns nothing, ExecuteAction
            // reports false for FileCreate even after Terminate.
            if (cLaunchBatchMessagesToolWindow.Execute(false, GetFileCreates(false)))
            {
                this.MaintenanceElements.Terminate();
            }
        }
        #endregion FileCreate Methods

        /// <summary>
        /// Fills the maintenance settings.
        /// </summary>
        /// <param name="maintenanceSettings">The maintenance settings.</param>
        public override void FillMaintenanceSettings(IMaintenanceSettings maintenanceSettings)
        {
            // A null settings object leaves every control as it is.
            if (maintenanceSettings == null)
            { return; }
            cSetWinCheckBoxValue.Execute(this.wchkCompleteReVerify, maintenanceSettings[eMaintenanceSetting.CompleteReVerify]);
            // Selecting the institution can run its change handler, which sets a default year,
            // period and care type. The saved year, period and dates written after it then replace
            // those defaults, but the care type keeps the handler's value.
            cSetWinComboBoxValue.Execute(this.wcboInstitutionNumber, maintenanceSettings[eMaintenanceSetting.InstitutionDisplay], false);
            this.wtxtBatchYear.Text = maintenanceSettings[eMaintenanceSetting.BatchYear];
            cSetWinComboBoxValue.Execute(this.wcboBatchPeriod, maintenanceSettings[eMaintenanceSetting.BatchPeriod], false);
            // The dates are written last, so the saved dates win over any dates derived while
            // setting the year and period.
            this.mibDateFrom.InputText = maintenanceSettings[eMaintenanceSetting.DateFrom];
            this.mibDateTo.InputText = maintenanceSettings[eMaintenanceSetting.DateTo];
        }

        /// <summary>
        /// Executes the action.
        /// </summary>
        /// <param name="maintenanceAction">The maintenance action.</param>
        /// <returns>True if the new maintenance control needs to be assigned</returns>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            // Release and Keep return true, Verify returns whether verification completed, and
            // every other action falls through to false.
            switch (maintenanceAction)
            {
                case eMaintenanceAction.Release:
                    return true;

                case eMaintenanceAction.Keep:
                    return true;

                case eMaintenanceAction.Print: //print
                    // Opens report selection scoped to the selected institution's record ID and
                    // display text.
                    cLaunchReportSelect.Execute(this.MaintenanceElements.CoreController, null, cCommonMethods.ParseLong(cGetWinComboBoxRecordID.Execute(this.wcboInstitutionNumber).ToString()), cGetWinComboBoxValue.Execute(this.wcboInstitutionNumber), "File", null);
                    break;

                case eMaintenanceAction.Verify: //verify
                    return Verify();
                    
                case eMaintenanceAction.FileCreate: //file create
                    Execute();
                    break;

                case eMaintenanceAction.Reports: //reports
                    break;

                case eMaintenanceAction.Execute: //run
                    break;
            }
            return false; //default return false, so controller does not get replaced, after most action are executed from maintenance control
        }

        /// <summary>
        /// Processes the key preview.
        /// </summary>
        /// <param name="m">The message, passed by reference.</param>
        /// <returns></returns>
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            // These are the Win32 WM_KEYDOWN message and the Enter virtual-key code.
            const int KEY_DOWN = 0x0100;
            int VK_RETURN = 0x0D;

            if ((m.Msg == KEY_DOWN) && ((int)m.WParam == VK_RETURN))
            {
                // Enter moves focus forward like Tab. The message is still passed to the base
                // class afterwards, so normal handling continues.
                this.ProcessTabKey(true); //will obey the tab order, & not tab into disabled controls
            }
            return base.ProcessKeyPreview(ref m);
        }

        #region Control Events
        private void wcboInstitutionNumber_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The year is set before the period so that the dates derived when the period changes
            // use the new year.
            SetBatchYear();
            SetBatchPeriod();
            SetCareType();
        }

        private void wtxtBatchYear_TextChanged(object sender, EventArgs e)
        {
            // Dates are derived only once the year has at least four characters. After three typed
            // characters both dates are blank, and the fourth triggers SetBatchDates.
            if (this.wtxtBatchYear.TextBoxArea.Text.Length >= 4)
            { SetBatchDates(); }
            else
            {
                this.mibDateTo.InputText = "";
                this.mibDateFrom.InputText = "";
            }
        }
                
        private void wcboBatchPeriod_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Unlike the year handler, this recomputes the dates whatever the current length of
            // the year text.
            SetBatchDates();
        }
 
        private void wchkCompleteReVerify_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void wbtnCheckLocks_Click(object sender, EventArgs e)
        {
            // Reports locks for the selected institution over the dates currently shown, so the
            // year and period should be set first.
            cShowReportRecordLock.Execute(this.MaintenanceElements.CoreController, cGetWinComboBoxRecordID.Execute(this.wcboInstitutionNumber),
                this.mibDateFrom.InputText,
                this.mibDateTo.InputText, false);
        }

        private void wbtnClearLocks_Click(object sender, EventArgs e)
        {
            // Clears locks for the same institution and date range that Check Locks reports. It is
            // reachable only when the constructor enabled the button.
            cClearRecordLockExcute.Execute(this.MaintenanceElements.CoreController, cGetWinComboBoxRecordID.Execute(this.wcboInstitutionNumber),
                this.mibDateFrom.InputText, this.mibDateTo.InputText);
        }
        #endregion Control Events

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The base class is always disposed, whether or not a components container was
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Each BeginInit and SuspendLayout at the start is matched by an EndInit
        /// and ResumeLayout at the end, button images are read from the class resources, and Clear
        /// Locks starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FileCorrectDeleteCIHI_NACRS1));
            this.lblInstitutionNumber = new System.Windows.Forms.Label();
            this.lblBatchYear = new System.Windows.Forms.Label();
            this.lblBatchPeriod = new System.Windows.Forms.Label();
            this.lblDateTo = new System.Windows.Forms.Label();
            this.lblDateFrom = new System.Windows.Forms.Label();
            this.wcboInstitutionNumber = new Xceed.Editors.WinComboBox();
            this.winButton2 = new Xceed.Editors.WinButton();
            this.wtxtBatchYear = new global::Xceed.Editors.WinTextBox();
            this.wchkCompleteReVerify = new global::Xceed.Editors.WinCheckBox();
            this.lblCompleteReverify = new System.Windows.Forms.Label();
            this.wcboBatchPeriod = new global::Xceed.Editors.WinComboBox();
            this.winButton1 = new Xceed.Editors.WinButton();
            this.wbtnCheckLocks = new global::Xceed.Editors.WinButton();
            this.wbtnClearLocks = new global::Xceed.Editors.WinButton();
            this.mibDateTo = new global::LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibDateFrom = new global::LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.wcboCareType = new Xceed.Editors.WinComboBox();
            this.winButton3 = new Xceed.Editors.WinButton();
            this.lblCareType = new System.Windows.Forms.Label();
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
            this.wcboInstitutionNumber.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Etched;
            this.wcboInstitutionNumber.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
            new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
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
            this.winButton2.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.OfficeStyle,
            Xceed.Editors.ButtonImageType.ArrowDown);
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
            this.wtxtBatchYear.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Etched;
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
            this.wchkCompleteReVerify.CheckState =System.Windows.Forms.CheckState.Unchecked;
            this.wchkCompleteReVerify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wchkCompleteReVerify.Location = new System.Drawing.Point(195, 25);
            this.wchkCompleteReVerify.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.wchkCompleteReVerify.Name = "wchkCompleteReVerify";
            this.wchkCompleteReVerify.Size = new System.Drawing.Size(22, 31);
            this.wchkCompleteReVerify.TabIndex = 1;
            this.wchkCompleteReVerify.UIStyle = Xceed.UI.UIStyle.WindowsXP;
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
            this.wcboBatchPeriod.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Etched;
            this.wcboBatchPeriod.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
            new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
            this.wcboBatchPeriod.Controls.Add(this.winButton1);
            this.wcboBatchPeriod.DropDownButton = this.winButton1;
            // 
            // wcboBatchPeriod.DropDownControl
            // 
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
            this.winButton1.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.OfficeStyle,
            Xceed.Editors.ButtonImageType.ArrowDown);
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
            this.wbtnCheckLocks.Image = ((System.Drawing.Image)(resources.GetObject("wbtnCheckLocks.Image")));
            this.wbtnCheckLocks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wbtnCheckLocks.Location = new System.Drawing.Point(186, 343);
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
            // wcboCareType
            // 
            this.wcboCareType.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Etched;
            this.wcboCareType.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
            new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
            this.wcboCareType.Controls.Add(this.winButton3);
            this.wcboCareType.DropDownButton = this.winButton3;
            // 
            // wcboCareType.DropDownControl
            // 
            this.wcboCareType.DropDownControl.TabIndex = 0;
            this.wcboCareType.Location = new System.Drawing.Point(195, 303);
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
            this.winButton3.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.OfficeStyle,
            Xceed.Editors.ButtonImageType.ArrowDown);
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
            this.lblCareType.Location = new System.Drawing.Point(15, 309);
            this.lblCareType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCareType.Name = "lblCareType";
            this.lblCareType.Size = new System.Drawing.Size(81, 20);
            this.lblCareType.TabIndex = 12;
            this.lblCareType.Text = "Care Type";
            // 
            // FileCorrectDeleteCIHI_NACRS1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wcboCareType);
            this.Controls.Add(this.lblCareType);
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
            this.Name = "FileCorrectDeleteCIHI_NACRS1";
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
