/*
 * Collects the settings for a DAD correction file create and hands them to the batch messages tool
 * window, either to verify or to create. The settings are institution, batch year, batch period, a
 * date range, care type and a complete re-verify flag. Changing the institution defaults the batch
 * year. A batch year of four or more characters derives the batch period and then the date range.
 * A period change recomputes the dates. The computed range is kept in BatchDateFrom and
 * BatchDateTo, and CheckFileSettings rejects user-edited dates outside it. The host calls
 * ExecuteAction, which routes Verify and FileCreate through GetFileCreates, GetFileSettings and
 * CheckFileSettings.
 */
using System;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.FileCreate;
using Xceed.Editors;
using Xceed.UI;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Maintenance work area for DAD correction files, driven by the host through
    /// FillMaintenanceSettings and ExecuteAction; all of its state lives in the controls plus the
    /// two computed batch-date bounds.
    /// </summary>
    public class FileCorrectCIHI_DAD : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblInstitutionNumber;
        private System.Windows.Forms.Label lblBatchYear;
        private System.Windows.Forms.Label lblBatchPeriod;
        private WinComboBox wcboInstitutionNumber;
        /// <summary>
        /// Drop-down button of wcboInstitutionNumber; winButton1 and winButton3 play the same role
        /// for the batch period and care type combos.
        /// </summary>
        private WinButton winButton2;
        private WinTextBox wtxtBatchYear;
        private WinCheckBox wchkCompleteReVerify;
        private System.Windows.Forms.Label lblCompleteReverify;
        private WinComboBox wcboBatchPeriod;
        private WinButton winButton1;
        private WinButton wbtnCheckLocks;
        private WinButton wbtnClearLocks;
        /// <summary>
        /// Date inputs prefilled by SetBatchDates but still editable; at validation they must stay
        /// inside BatchDateFrom..BatchDateTo with Date From not after Date To.
        /// </summary>
        private MaintenanceInputBox mibDateTo;
        private MaintenanceInputBox mibDateFrom;
        private WinComboBox wcboCareType;
        private WinButton winButton3;
        private System.Windows.Forms.Label lblCareType;
        private System.Windows.Forms.Label lblDateTo;
        private System.Windows.Forms.Label lblDateFrom;

        public FileCorrectCIHI_DAD(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();

            // Must be set before Build, which reads the core controller and tool items through it.
            this.MaintenanceElements = maintenanceElements;

            // Handlers are attached only after Build, so filling the combo boxes here does not run
            // the defaulting logic.
            Build();

            this.wcboInstitutionNumber.SelectedIndexChanged += new System.EventHandler(this.wcboInstitutionNumber_SelectedIndexChanged);
            // The batch year handler is hooked to the inner TextBoxArea, the same text that
            // SetBatchYear and SetBatchPeriod read and write.
            this.wtxtBatchYear.TextBoxArea.TextChanged += new System.EventHandler(this.wtxtBatchYear_TextChanged);
            this.wcboBatchPeriod.SelectedIndexChanged += new System.EventHandler(this.wcboBatchPeriod_SelectedIndexChanged);
            this.wcboCareType.SelectedIndexChanged += new System.EventHandler(this.wcboCareType_SelectedIndexChanged);
            this.wchkCompleteReVerify.CheckedChanged += new System.EventHandler(this.wchkCompleteReVerify_CheckedChanged);
            this.wbtnCheckLocks.Click += new System.EventHandler(this.wbtnCheckLocks_Click);
            this.wbtnClearLocks.Click += new System.EventHandler(this.wbtnClearLocks_Click);

            // Clear Locks is created disabled and is only enabled for user IDs of 2 or less or
            // when the ClearRecordLock profile element is "1".
            if (maintenanceElements.CoreController.CoreControlDetail.User.UserID <= 2
                || maintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClearRecordLock) == "1")
            {
                this.wbtnClearLocks.Enabled = true;
            }
        }

        // Private Properties -----------------------------------------------------------------------------------------
        //
        private IMaintenanceElements MaintenanceElements { get; set; }
        /// <summary>
        /// Bounds computed by SetBatchDates, kept apart from the input boxes so later user edits
        /// can be checked against them; both are emptied when the batch year has fewer than four
        /// characters.
        /// </summary>
        private string BatchDateFrom { get; set; }
        private string BatchDateTo { get; set; }

        // Setting up the initial screen ------------------------------------------------------------------------------
        //
        private void Build()
        {
            // Only Verify, FileCreate and Reports stay on the toolbar; ExecuteAction still accepts
            // the hidden actions but does nothing for Execute.
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Find, false);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Execute, false);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Save, false);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Verify, true);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.FileCreate, true);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Reports, true);
            // The institution list is looked up for the DAD module id, so only DAD institutions
            // can be chosen.
            cFillWinComboBox.Execute(this.wcboInstitutionNumber, cGetLookUpTable.Execute("INST_LookUp", ((int)eModuleType.DAD).ToString(), MaintenanceElements.CoreController), false, true, 60);
            cFillWinComboBox.Execute(this.wcboBatchPeriod, cGetLookUpList.Execute("BatchPeriod", ""), false, true, 40);
            cFillWinComboBox.Execute(this.wcboCareType, cGetLookUpList.Execute("DADCareType", ""), false, true, 40);
            // Both date boxes are built with the Date input type, and CheckFileSettings relies on
            // cCommonMethods.IsDate for them.
            mibDateFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            mibDateTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
        }
        //
        // Defaults on the initial screen -----------------------------------------------------------------------------
        //
        private bool SetBatchYear()
        {
            // Returns true only when the text was overwritten, which also raises the batch year
            // TextChanged handler and so recomputes period and dates.
            string batchYear = cGetFileCreateBatchYear.Execute(cGetWinComboBoxRecordID.Execute(this.wcboInstitutionNumber));
            if (this.wtxtBatchYear.TextBoxArea.Text != batchYear)
            {
                this.wtxtBatchYear.TextBoxArea.Text = cGetFileCreateBatchYear.Execute(cGetWinComboBoxRecordID.Execute(this.wcboInstitutionNumber));
                return true;
            }
            return false;
        }

        private void SetBatchPeriod()
        {
            // A batch year that parses to 0 clears the period and returns before the enable state
            // or the fiscal year check is touched.
            if (cCommonMethods.ParseInteger(this.wtxtBatchYear.TextBoxArea.Text) == 0)
            {
                cSetWinComboBoxValue.Execute(this.wcboBatchPeriod, "");
                return;
            }
            else if (cCommonMethods.Left(cGetWinComboBoxValue.Execute(this.wcboInstitutionNumber), 1) != "8")
            {
                this.wcboBatchPeriod.Enabled = false;
            }
            else
            {
                this.wcboBatchPeriod.Enabled = true;
            }
            string batchPeriod = "";
            // CheckFiscalYear decides the default: 1 (later year) leaves the period empty, -1
            // (earlier year) picks the last period by province, 0 picks one less than the
            // institution's current file create period.
            switch (CheckFiscalYear())
            {
                case 1:
                    cShowMessageWindow.Execute(eMessageType.Information, "The selected batch year is after the current batch year");
                    break;
                case -1:
                    // Province profile "BC" or "9" ends the fiscal year on period 13; every other
                    // province ends it on period 12.
                    if (MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber) == "BC" || MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber) == "9")
                    {
                        batchPeriod = "13";  // December is ("13");
                    }
                    else
                    {
                        batchPeriod = "12";  // March is ("12");
                    }
                    break;
                case 0:
                    // Example: a stored period of "05" parses to 5, is decremented to 4 and padded
                    // to "04"; a stored value of 1 or anything parsing to 0 falls to the else
                    // branch.
                    int fileCreateBatchPeriod = cCommonMethods.ParseInteger(cGetFileCreateBatchPeriod.Execute(cGetWinComboBoxRecordID.Execute(this.wcboInstitutionNumber)));
                    if (fileCreateBatchPeriod > 1)
                    {
                        fileCreateBatchPeriod--;
                        batchPeriod = fileCreateBatchPeriod.ToString().PadLeft(2, '0');
                    }
                    else
                    {
                        cShowMessageWindow.Execute(eMessageType.Information, "The system can not determine the current batch period. Please select the last batch period run for the fiscal year");
                        // The combo is enabled here even for institutions not starting with "8",
                        // so the user can pick the period by hand.
                        this.wcboBatchPeriod.Enabled = true;
                    }
                    break;
            }
            // An empty batchPeriod (later year, or period not determinable) clears the combo.
            cSetWinComboBoxValue.Execute(this.wcboBatchPeriod, batchPeriod);
        }

        private void SetCareType()
        {
            cSetWinComboBoxValue.Execute(this.wcboCareType, "A");  // Setting to "All"
        }

        private void SetBatchDates()
        {
            // Dates depend on province, year text and the current period value, so the period must
            // be set before this runs.
            cFileCreateBatchDates batchDates = new cFileCreateBatchDates(MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber), this.wtxtBatchYear.TextBoxArea.Text, cGetWinComboBoxValue.Execute(this.wcboBatchPeriod));
            batchDates.SetCorrectionPeriodDates();
            this.BatchDateTo = batchDates.BatchDateTo;
            // Both the stored bounds and the visible inputs are replaced, discarding any dates the
            // user typed.
            this.mibDateTo.InputText = batchDates.BatchDateTo;
            this.BatchDateFrom = batchDates.BatchDateFrom;
            this.mibDateFrom.InputText = batchDates.BatchDateFrom;
        }

        /// <summary>
        /// Returns 0 also when either year is missing or unparsable. Example: selected 2023 against
        /// a stored 2024 gives -1, and 2025 gives 1.
        /// </summary>
        private int CheckFiscalYear()
        {
            int selectedBatchYear = cCommonMethods.ParseInteger(this.wtxtBatchYear.TextBoxArea.Text);
            int maxFileBatchYear = cCommonMethods.ParseInteger(cGetFileCreateBatchYear.Execute(cGetWinComboBoxRecordID.Execute(this.wcboInstitutionNumber)));
            if (selectedBatchYear == 0 || maxFileBatchYear == 0 || selectedBatchYear == maxFileBatchYear)
            {
                return 0;
            }
            else if (selectedBatchYear < maxFileBatchYear)
            {
                return -1;
            }
            else if (selectedBatchYear > maxFileBatchYear)
            {
                return 1;
            }
            return 0;
        }

        private bool CheckFileSettings()
        {
            // Checks run in order and stop at the first failure, each showing its own message and
            // returning false.
            if (cGetWinComboBoxRecordID.Execute(this.wcboInstitutionNumber) <= 0
                || this.wtxtBatchYear.Text.Length == 0
                || cGetWinComboBoxValue.Execute(this.wcboBatchPeriod).Length == 0
                || !cCommonMethods.IsDate(this.mibDateFrom.InputText) || !cCommonMethods.IsDate(this.mibDateTo.InputText))
            {
                cShowMessageWindow.Execute(eMessageType.Information, "Cannot create CIHI DAD correction file without Institution Number, Batch Year, or Batch Period");
                return false;
            }
            // Read together with the Date From/Date To check below, a positive DateDiffCompare(a,
            // b) marks a as the earlier date. This rejects a Date From before the computed start
            // or a Date To after the computed end, and also fails when no bounds were computed.
            if ((!cCommonMethods.IsDate(this.BatchDateFrom) || !cCommonMethods.IsDate(this.BatchDateTo))
                 || cCommonMethods.DateDiffCompare(mibDateFrom.InputText, this.BatchDateFrom) > 0 || cCommonMethods.DateDiffCompare(this.BatchDateTo, mibDateTo.InputText) > 0)
            {
                cShowMessageWindow.Execute(eMessageType.Information, "The selected date range must be within the batch year and period");
                return false;
            }
            if (cCommonMethods.DateDiffCompare(this.mibDateTo.InputText, this.mibDateFrom.InputText) > 0)
            {
                cShowMessageWindow.Execute(eMessageType.Information, "The Date From must be prior or equal to Date To");
                return false;
            }
            return true;
        }

        // Setting up FileCreates
        private cFileCreates GetFileCreates(bool batchVerifyOnly)
        {
            // Returns null when validation fails, and that null is what Verify and Execute hand to
            // the tool window.
            IFileSettings fileSettings = GetFileSettings(batchVerifyOnly);
            if (fileSettings == null)
            {
                return null;
            }
            cFileCreates fileCreates = new cFileCreates(MaintenanceElements.CoreController, new cMaintenanceSettings(eMaintenanceWorkAreaType.FileDAD_CIHI_Correct, fileSettings), eModuleType.DAD);
            // The same settings object is passed to both file creates, and each GetFileCreate
            // method writes FileCreateType into it before constructing, DAD first.
            fileCreates.Include(GetFileCreateDAD(fileSettings));  // This function is in this class and not in either super class.  It is needed to add specific properties to an DAD File Create.
            // Include MADE records next
            string provCode = MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber);
            // MADE records are added only when the province profile is "6" or "MB".
            if (provCode == "6" || provCode == "MB") 
               {
               fileCreates.Include(GetFileCreateMADE(fileSettings));  // This function is in this class and not in either super class.  It is needed to add specific properties to an DAD File Create.
               }

            return fileCreates;
        }

        private IFileSettings GetFileSettings(bool batchVerifyOnly)
        {
            if (!CheckFileSettings())
            {
                return null;
            }
            // Every setting is stored as a string, including the module id, the bool flag and the
            // institution record id.
            IFileSettings fileSettings = new cFileSettings();
            fileSettings[eFileSetting.ModuleID] = ((int)eModuleType.DAD).ToString();
            fileSettings[eFileSetting.BatchVerifyOnly] = batchVerifyOnly.ToString();
            fileSettings[eFileSetting.CompleteReVerify] = cGetWinCheckBoxValueNumeric.Execute(this.wchkCompleteReVerify);
            // InstitutionSystem carries the record id from the combo and InstitutionDisplay its
            // shown value.
            fileSettings[eFileSetting.InstitutionSystem] = cGetWinComboBoxRecordID.Execute(this.wcboInstitutionNumber).ToString();
            fileSettings[eFileSetting.InstitutionDisplay] = cGetWinComboBoxValue.Execute(this.wcboInstitutionNumber);
            fileSettings[eFileSetting.BatchYear] = this.wtxtBatchYear.Text;
            fileSettings[eFileSetting.BatchPeriod] = cGetWinComboBoxValue.Execute(this.wcboBatchPeriod);
            fileSettings[eFileSetting.DateFrom] = this.mibDateFrom.InputText;
            fileSettings[eFileSetting.DateTo] = this.mibDateTo.InputText;
            fileSettings[eFileSetting.CareType] = cGetWinComboBoxValue.Execute(this.wcboCareType);
            // OldCIHIRules is written only for care type "A-C19"; for any other care type the key
            // is never set here.
            if (fileSettings[eFileSetting.CareType] == "A-C19")
            {
                fileSettings[eFileSetting.OldCIHIRules] = true.ToString();
            }
            return fileSettings;
        }

        private cFileCreate GetFileCreateDAD(IFileSettings fileSettings)
        {
            fileSettings[eFileSetting.FileCreateType] = ((int)eFileCreateType.DAD_CIHI_Correct).ToString();  // For some reason MADE is piggy backed and others use separate like this - so create this property here rather that in GetFileSettings
            return new cFileCreate(MaintenanceElements.CoreController, fileSettings);
        }

        private cFileCreate GetFileCreateMADE(IFileSettings fileSettings)
        {
            fileSettings[eFileSetting.FileCreateType] = ((int)eFileCreateType.MADE_DAD_Correct).ToString();
            return new cFileCreate(MaintenanceElements.CoreController, fileSettings);
        }

        private bool Verify()
        {
            // Nothing is validated or launched unless the login status check passes.
            if (!cCheckLogInStatus.GetInstance().Execute())
            {
                return false;
            }

            // The first argument and batchVerifyOnly are both true, so this run only verifies; on
            // success the work area is terminated.
            if (cLaunchBatchMessagesToolWindow.Execute(true, GetFileCreates(true)))
            {
                MaintenanceElements.Terminate();
                return true;
            }
            return false;
        }

        private void Execute()
        {
            if (!cCheckLogInStatus.GetInstance().Execute())
            {
                return;
            }
            // Same flow as Verify but creating the file; ExecuteAction returns false for
            // FileCreate whatever happens here.
            if (cLaunchBatchMessagesToolWindow.Execute(false, GetFileCreates(false)))
            {
                MaintenanceElements.Terminate();
            }
        }
        //
        // IMaintenanceWorkAreaType -----------------------------------------------------------------------------------
        //
        public override void FillMaintenanceSettings(IMaintenanceSettings maintenanceSettings)
        {
            // A null settings object leaves every control as it is.
            if (maintenanceSettings == null)
            {
                return;
            }
            cSetWinCheckBoxValue.Execute(wchkCompleteReVerify, maintenanceSettings[eMaintenanceSetting.CompleteReVerify]);
            // Institution and year are restored before period and dates, so that defaults computed
            // by their change handlers are overwritten by the saved period and dates.
            cSetWinComboBoxValue.Execute(this.wcboInstitutionNumber, maintenanceSettings[eMaintenanceSetting.InstitutionDisplay]);
            this.wtxtBatchYear.Text = maintenanceSettings[eMaintenanceSetting.BatchYear];
            cSetWinComboBoxValue.Execute(this.wcboBatchPeriod, maintenanceSettings[eMaintenanceSetting.BatchPeriod]);
            this.mibDateFrom.InputText = maintenanceSettings[eMaintenanceSetting.DateFrom];
            this.mibDateTo.InputText = maintenanceSettings[eMaintenanceSetting.DateTo];
        }

        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            // Release and Keep return true, Verify returns the result of Verify(), and all other
            // actions fall through to false.
            switch (maintenanceAction)
            {
                case eMaintenanceAction.Release:
                    return true;
                case eMaintenanceAction.Keep:
                    return true;
                case eMaintenanceAction.Print:
                    // The institution record id is turned into a string and parsed as a long for
                    // the report selector.
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, cCommonMethods.ParseLong(cGetWinComboBoxRecordID.Execute(this.wcboInstitutionNumber).ToString()), cGetWinComboBoxValue.Execute(this.wcboInstitutionNumber), "File", null);
                    break;
                case eMaintenanceAction.Verify:
                    return Verify();
                case eMaintenanceAction.FileCreate:
                    Execute();
                    break;
                case eMaintenanceAction.Reports:
                    break;
                case eMaintenanceAction.Execute:
                    break;
            }
            return false;
        }

        // Enter moves to the next control
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            // 0x0100 is the Windows WM_KEYDOWN message; Enter is turned into a forward tab, and
            // the message still goes on to the base handler.
            if (m.Msg == 0x0100 && (int)m.WParam == (int)Keys.Enter)
            {
                this.ProcessTabKey(true);
            }
            return base.ProcessKeyPreview(ref m);
        }
        //
        // Events -------------------------------------------------------------------------------
        //
        private void wcboInstitutionNumber_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Captured before SetBatchYear, which may overwrite the text.
            bool batchYearHadValue = cCommonMethods.ParseInteger(this.wtxtBatchYear.Text) > 0;
            if (!SetBatchYear())  // returns true when the value is actually changing
            {
                if (batchYearHadValue)  // don't change the defaults if there was a User entered value
                {
                    // Only the period is recomputed here; the dates follow only if the period
                    // combo raises its change event.
                    SetBatchPeriod();
                }
            }
            // Any institution change resets the care type, discarding the user's choice.
            SetCareType();
        }

        private void wtxtBatchYear_TextChanged(object sender, System.EventArgs e)
        {
            // Example: typing "202" clears all dates, and the fourth digit ("2024") derives the
            // period and then the dates, in that order because the dates read the period.
            if (this.wtxtBatchYear.TextBoxArea.Text.Length >= 4)
            {
                SetBatchPeriod();
                SetBatchDates();
            }
            else
            {   // Clear the calculated dates
                this.BatchDateTo = "";
                this.mibDateTo.InputText = "";
                this.BatchDateFrom = "";
                this.mibDateFrom.InputText = "";
            }
        }

        /// <summary>
        /// Recomputing on a period change overwrites any dates the user has edited.
        /// </summary>
        private void wcboBatchPeriod_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetBatchDates();
        }

        private void wcboCareType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        private void wchkCompleteReVerify_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void wbtnCheckLocks_Click(object sender, System.EventArgs e)
        {
            // Shows the record-lock report for the selected institution and the dates currently in
            // the input boxes, not the computed bounds.
            cShowReportRecordLock.Execute(MaintenanceElements.CoreController, cGetWinComboBoxRecordID.Execute(this.wcboInstitutionNumber), this.mibDateFrom.InputText, this.mibDateTo.InputText, false);
        }

        private void wbtnClearLocks_Click(object sender, System.EventArgs e)
        {
            // Clears locks for the same institution and date range; this is only reachable when
            // the constructor enabled the button.
            cClearRecordLockExcute.Execute(MaintenanceElements.CoreController, cGetWinComboBoxRecordID.Execute(this.wcboInstitutionNumber), this.mibDateFrom.InputText, this.mibDateTo.InputText);
        }

        /// <summary>
        /// Standard designer disposal of the components container before the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: sets the control positions, the tab order (re-verify, institution,
        /// year, period, dates, care type, lock buttons) and Clear Locks starting disabled.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileCorrectCIHI_DAD));
            lblInstitutionNumber = new System.Windows.Forms.Label();
            lblBatchYear = new System.Windows.Forms.Label();
            lblBatchPeriod = new System.Windows.Forms.Label();
            wcboInstitutionNumber = new Xceed.Editors.WinComboBox();
            winButton2 = new Xceed.Editors.WinButton();
            wtxtBatchYear = new Xceed.Editors.WinTextBox();
            wchkCompleteReVerify = new Xceed.Editors.WinCheckBox();
            lblCompleteReverify = new System.Windows.Forms.Label();
            wcboBatchPeriod = new Xceed.Editors.WinComboBox();
            winButton1 = new Xceed.Editors.WinButton();
            wbtnCheckLocks = new Xceed.Editors.WinButton();
            wbtnClearLocks = new Xceed.Editors.WinButton();
            mibDateTo = new MaintenanceInputBox();
            mibDateFrom = new MaintenanceInputBox();
            wcboCareType = new Xceed.Editors.WinComboBox();
            winButton3 = new Xceed.Editors.WinButton();
            lblCareType = new System.Windows.Forms.Label();
            lblDateTo = new System.Windows.Forms.Label();
            lblDateFrom = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)wcboInstitutionNumber).BeginInit();
            ((System.ComponentModel.ISupportInitialize)wcboInstitutionNumber.DropDownControl).BeginInit();
            wcboInstitutionNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)wtxtBatchYear).BeginInit();
            ((System.ComponentModel.ISupportInitialize)wcboBatchPeriod).BeginInit();
            ((System.ComponentModel.ISupportInitialize)wcboBatchPeriod.DropDownControl).BeginInit();
            wcboBatchPeriod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)wcboCareType).BeginInit();
            ((System.ComponentModel.ISupportInitialize)wcboCareType.DropDownControl).BeginInit();
            wcboCareType.SuspendLayout();
            SuspendLayout();
            // 
            // lblInstitutionNumber
            // 
            lblInstitutionNumber.AutoSize = true;
            lblInstitutionNumber.Location = new System.Drawing.Point(15, 80);
            lblInstitutionNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblInstitutionNumber.Name = "lblInstitutionNumber";
            lblInstitutionNumber.Size = new System.Drawing.Size(139, 20);
            lblInstitutionNumber.TabIndex = 2;
            lblInstitutionNumber.Text = "Institution Number";
            // 
            // lblBatchYear
            // 
            lblBatchYear.AutoSize = true;
            lblBatchYear.Location = new System.Drawing.Point(15, 129);
            lblBatchYear.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblBatchYear.Name = "lblBatchYear";
            lblBatchYear.Size = new System.Drawing.Size(89, 20);
            lblBatchYear.TabIndex = 4;
            lblBatchYear.Text = "Batch Year";
            // 
            // lblBatchPeriod
            // 
            lblBatchPeriod.AutoSize = true;
            lblBatchPeriod.Location = new System.Drawing.Point(15, 178);
            lblBatchPeriod.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblBatchPeriod.Name = "lblBatchPeriod";
            lblBatchPeriod.Size = new System.Drawing.Size(212, 20);
            lblBatchPeriod.TabIndex = 6;
            lblBatchPeriod.Text = "Batch Period Last Submitted";
            // 
            // wcboInstitutionNumber
            // 
            wcboInstitutionNumber.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
            wcboInstitutionNumber.Columns.AddRange(new Xceed.Editors.ColumnInfo[] { new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.Ascending, true) });
            wcboInstitutionNumber.Controls.Add(winButton2);
            wcboInstitutionNumber.DropDownButton = winButton2;
            // 
            // wcboInstitutionNumber.DropDownControl
            // 
            wcboInstitutionNumber.DropDownControl.TabIndex = 0;
            wcboInstitutionNumber.Location = new System.Drawing.Point(236, 74);
            wcboInstitutionNumber.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            wcboInstitutionNumber.Name = "wcboInstitutionNumber";
            wcboInstitutionNumber.Size = new System.Drawing.Size(392, 30);
            wcboInstitutionNumber.TabIndex = 3;
            // 
            // wcboInstitutionNumber.TextBoxArea
            // 
            wcboInstitutionNumber.TextBoxArea.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            wcboInstitutionNumber.TextBoxArea.Name = "";
            wcboInstitutionNumber.TextBoxArea.TabIndex = 0;
            // 
            // winButton2
            // 
            winButton2.BackColor = System.Drawing.SystemColors.Control;
            winButton2.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.ThemeSpecific, Xceed.Editors.ButtonImageType.ComboDropDown);
            winButton2.CanSelect = false;
            winButton2.CausesValidation = false;
            winButton2.Dock = System.Windows.Forms.DockStyle.Right;
            winButton2.ForeColor = System.Drawing.SystemColors.ControlText;
            winButton2.Location = new System.Drawing.Point(364, 0);
            winButton2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            winButton2.Name = "winButton2";
            winButton2.Size = new System.Drawing.Size(26, 28);
            winButton2.TabIndex = 1;
            // 
            // wtxtBatchYear
            // 
            wtxtBatchYear.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
            wtxtBatchYear.DropDownButton = null;
            wtxtBatchYear.Location = new System.Drawing.Point(236, 123);
            wtxtBatchYear.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            wtxtBatchYear.Name = "wtxtBatchYear";
            wtxtBatchYear.Size = new System.Drawing.Size(62, 30);
            wtxtBatchYear.TabIndex = 5;
            // 
            // wtxtBatchYear.TextBoxArea
            // 
            wtxtBatchYear.TextBoxArea.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            wtxtBatchYear.TextBoxArea.Name = "";
            wtxtBatchYear.TextBoxArea.TabIndex = 0;
            // 
            // wchkCompleteReVerify
            // 
            wchkCompleteReVerify.Checked = false;
            wchkCompleteReVerify.CheckState = System.Windows.Forms.CheckState.Unchecked;
            wchkCompleteReVerify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            wchkCompleteReVerify.Location = new System.Drawing.Point(236, 25);
            wchkCompleteReVerify.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            wchkCompleteReVerify.Name = "wchkCompleteReVerify";
            wchkCompleteReVerify.Size = new System.Drawing.Size(22, 31);
            wchkCompleteReVerify.TabIndex = 1;
            wchkCompleteReVerify.UIStyle = Xceed.UI.UIStyle.WindowsXP;
            // 
            // lblCompleteReverify
            // 
            lblCompleteReverify.AutoSize = true;
            lblCompleteReverify.Location = new System.Drawing.Point(15, 31);
            lblCompleteReverify.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblCompleteReverify.Name = "lblCompleteReverify";
            lblCompleteReverify.Size = new System.Drawing.Size(143, 20);
            lblCompleteReverify.TabIndex = 0;
            lblCompleteReverify.Text = "Complete Re-verify";
            // 
            // wcboBatchPeriod
            // 
            wcboBatchPeriod.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
            wcboBatchPeriod.Columns.AddRange(new Xceed.Editors.ColumnInfo[] { new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.Ascending, true) });
            wcboBatchPeriod.Controls.Add(winButton1);
            wcboBatchPeriod.DropDownButton = winButton1;
            // 
            // wcboBatchPeriod.DropDownControl
            // 
            wcboBatchPeriod.DropDownControl.TabIndex = 0;
            wcboBatchPeriod.Location = new System.Drawing.Point(236, 172);
            wcboBatchPeriod.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            wcboBatchPeriod.Name = "wcboBatchPeriod";
            wcboBatchPeriod.Size = new System.Drawing.Size(392, 30);
            wcboBatchPeriod.TabIndex = 7;
            // 
            // wcboBatchPeriod.TextBoxArea
            // 
            wcboBatchPeriod.TextBoxArea.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            wcboBatchPeriod.TextBoxArea.Name = "";
            wcboBatchPeriod.TextBoxArea.TabIndex = 0;
            // 
            // winButton1
            // 
            winButton1.BackColor = System.Drawing.SystemColors.Control;
            winButton1.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.ThemeSpecific, Xceed.Editors.ButtonImageType.ComboDropDown);
            winButton1.CanSelect = false;
            winButton1.CausesValidation = false;
            winButton1.Dock = System.Windows.Forms.DockStyle.Right;
            winButton1.ForeColor = System.Drawing.SystemColors.ControlText;
            winButton1.Location = new System.Drawing.Point(364, 0);
            winButton1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            winButton1.Name = "winButton1";
            winButton1.Size = new System.Drawing.Size(26, 28);
            winButton1.TabIndex = 1;
            // 
            // wbtnCheckLocks
            // 
            wbtnCheckLocks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            wbtnCheckLocks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            wbtnCheckLocks.Image = (System.Drawing.Image)resources.GetObject("wbtnCheckLocks.Image");
            wbtnCheckLocks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            wbtnCheckLocks.Location = new System.Drawing.Point(234, 363);
            wbtnCheckLocks.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            wbtnCheckLocks.Margins = new Xceed.Editors.Margins(5, 15, 0, 0);
            wbtnCheckLocks.Name = "wbtnCheckLocks";
            wbtnCheckLocks.Size = new System.Drawing.Size(196, 62);
            wbtnCheckLocks.TabIndex = 14;
            wbtnCheckLocks.Text = "Check Locks";
            wbtnCheckLocks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wbtnClearLocks
            // 
            wbtnClearLocks.Enabled = false;
            wbtnClearLocks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            wbtnClearLocks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            wbtnClearLocks.Image = (System.Drawing.Image)resources.GetObject("wbtnClearLocks.Image");
            wbtnClearLocks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            wbtnClearLocks.Location = new System.Drawing.Point(432, 362);
            wbtnClearLocks.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            wbtnClearLocks.Margins = new Xceed.Editors.Margins(7, 20, 0, 0);
            wbtnClearLocks.Name = "wbtnClearLocks";
            wbtnClearLocks.Size = new System.Drawing.Size(196, 62);
            wbtnClearLocks.TabIndex = 15;
            wbtnClearLocks.Text = "Clear Locks";
            wbtnClearLocks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mibDateTo
            // 
            mibDateTo.BackColor = System.Drawing.SystemColors.Window;
            mibDateTo.InputText = "";
            mibDateTo.Location = new System.Drawing.Point(236, 269);
            mibDateTo.MaintenanceInputProperty = null;
            mibDateTo.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibDateTo.MaxLength = 0;
            mibDateTo.Name = "mibDateTo";
            mibDateTo.Size = new System.Drawing.Size(144, 31);
            mibDateTo.TabIndex = 11;
            mibDateTo.TagText = "";
            // 
            // mibDateFrom
            // 
            mibDateFrom.BackColor = System.Drawing.SystemColors.Window;
            mibDateFrom.InputText = "";
            mibDateFrom.Location = new System.Drawing.Point(236, 222);
            mibDateFrom.MaintenanceInputProperty = null;
            mibDateFrom.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibDateFrom.MaxLength = 0;
            mibDateFrom.Name = "mibDateFrom";
            mibDateFrom.Size = new System.Drawing.Size(144, 31);
            mibDateFrom.TabIndex = 9;
            mibDateFrom.TagText = "";
            // 
            // wcboCareType
            // 
            wcboCareType.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
            wcboCareType.Columns.AddRange(new Xceed.Editors.ColumnInfo[] { new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.Ascending, true) });
            wcboCareType.Controls.Add(winButton3);
            wcboCareType.DropDownButton = winButton3;
            // 
            // wcboCareType.DropDownControl
            // 
            wcboCareType.DropDownControl.TabIndex = 0;
            wcboCareType.Location = new System.Drawing.Point(234, 323);
            wcboCareType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            wcboCareType.Name = "wcboCareType";
            wcboCareType.Size = new System.Drawing.Size(392, 30);
            wcboCareType.TabIndex = 13;
            // 
            // wcboCareType.TextBoxArea
            // 
            wcboCareType.TextBoxArea.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            wcboCareType.TextBoxArea.Name = "";
            wcboCareType.TextBoxArea.TabIndex = 0;
            // 
            // winButton3
            // 
            winButton3.BackColor = System.Drawing.SystemColors.Control;
            winButton3.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.ThemeSpecific, Xceed.Editors.ButtonImageType.ComboDropDown);
            winButton3.CanSelect = false;
            winButton3.CausesValidation = false;
            winButton3.Dock = System.Windows.Forms.DockStyle.Right;
            winButton3.ForeColor = System.Drawing.SystemColors.ControlText;
            winButton3.Location = new System.Drawing.Point(364, 0);
            winButton3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            winButton3.Name = "winButton3";
            winButton3.Size = new System.Drawing.Size(26, 28);
            winButton3.TabIndex = 1;
            // 
            // lblCareType
            // 
            lblCareType.AutoSize = true;
            lblCareType.Location = new System.Drawing.Point(15, 329);
            lblCareType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblCareType.Name = "lblCareType";
            lblCareType.Size = new System.Drawing.Size(81, 20);
            lblCareType.TabIndex = 12;
            lblCareType.Text = "Care Type";
            // 
            // lblDateTo
            // 
            lblDateTo.AutoSize = true;
            lblDateTo.Location = new System.Drawing.Point(15, 275);
            lblDateTo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDateTo.Name = "lblDateTo";
            lblDateTo.Size = new System.Drawing.Size(66, 20);
            lblDateTo.TabIndex = 10;
            lblDateTo.Text = "Date To";
            // 
            // lblDateFrom
            // 
            lblDateFrom.AutoSize = true;
            lblDateFrom.Location = new System.Drawing.Point(15, 228);
            lblDateFrom.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDateFrom.Name = "lblDateFrom";
            lblDateFrom.Size = new System.Drawing.Size(85, 20);
            lblDateFrom.TabIndex = 8;
            lblDateFrom.Text = "Date From";
            // 
            // FileCorrectCIHI_DAD
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(mibDateTo);
            Controls.Add(mibDateFrom);
            Controls.Add(wcboCareType);
            Controls.Add(lblCareType);
            Controls.Add(lblDateTo);
            Controls.Add(lblDateFrom);
            Controls.Add(wbtnClearLocks);
            Controls.Add(wbtnCheckLocks);
            Controls.Add(wcboBatchPeriod);
            Controls.Add(wchkCompleteReVerify);
            Controls.Add(lblCompleteReverify);
            Controls.Add(wtxtBatchYear);
            Controls.Add(wcboInstitutionNumber);
            Controls.Add(lblBatchPeriod);
            Controls.Add(lblBatchYear);
            Controls.Add(lblInstitutionNumber);
            Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            Name = "FileCorrectCIHI_DAD";
            Size = new System.Drawing.Size(658, 449);
            ((System.ComponentModel.ISupportInitialize)wcboInstitutionNumber.DropDownControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)wcboInstitutionNumber).EndInit();
            wcboInstitutionNumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)wtxtBatchYear).EndInit();
            ((System.ComponentModel.ISupportInitialize)wcboBatchPeriod.DropDownControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)wcboBatchPeriod).EndInit();
            wcboBatchPeriod.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)wcboCareType.DropDownControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)wcboCareType).EndInit();
            wcboCareType.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
