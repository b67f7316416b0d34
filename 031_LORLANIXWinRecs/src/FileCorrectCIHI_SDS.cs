/*
 * Collects the settings for an SDS correction file run: institution, batch year, batch period, a
 * date range and a care type. Event handlers wired in the constructor fill in defaults as the user
 * edits: a new institution sets the year, a year sets the period, and the period sets the date
 * bounds. When the host sends Verify or FileCreate through ExecuteAction, the inputs are checked
 * and turned into file settings. Those settings build one or two file-create jobs, which go to the
 * batch messages window. Two buttons report or clear record locks for the chosen institution and
 * date range.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.FileCreate;
using System;

namespace LORLANIX.WinRecs
{
    public partial class FileCorrectCIHI_SDS : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        /// <summary>
        /// InitializeComponent runs first because Build fills the controls it creates.
        /// MaintenanceElements is assigned before Build because Build reads it. The handlers are
        /// attached only after Build, so filling the combos there runs none of them.
        /// </summary>
        public FileCorrectCIHI_SDS(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();
            MaintenanceElements = maintenanceElements;
            Build();

            wcboInstitutionNumber.SelectedIndexChanged += new EventHandler(wcboInstitutionNumber_SelectedIndexChanged);
            wtxtBatchYear.TextBoxArea.TextChanged += new EventHandler(wtxtBatchYear_TextChanged);
            wcboBatchPeriod.SelectedIndexChanged += new EventHandler(wcboBatchPeriod_SelectedIndexChanged);
            wcboCareType.SelectedIndexChanged += new EventHandler(wcboCareType_SelectedIndexChanged);
            wchkCompleteReVerify.CheckedChanged += new EventHandler(wchkCompleteReVerify_CheckedChanged);
            
            wbtnCheckLocks.Click += new EventHandler(wbtnCheckLocks_Click);
            wbtnClearLocks.Click += new EventHandler(wbtnClearLocks_Click);

            // Clear Locks is disabled in the designer. It is enabled only for a user ID of 2 or
            // less, or when the ClearRecordLock profile element is "1". For example, user 5 with
            // that element set to "0" keeps it disabled.
            if (maintenanceElements.CoreController.CoreControlDetail.User.UserID <= 2
                || maintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClearRecordLock) == "1")
            {
                wbtnClearLocks.Enabled = true;
            }
        }

        /// <summary>
        /// BatchDateFrom and BatchDateTo keep the bounds computed by SetBatchDates apart from the
        /// editable date boxes. CheckFileSettings can then reject a user-edited range that leaves
        /// them.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }
        private string BatchDateFrom { get; set; }
        private string BatchDateTo { get; set; }

        /// <summary>
        /// Hides the Find, Execute and Save tool items and shows Verify, FileCreate and Reports,
        /// which reach this control through ExecuteAction. The institution list is a lookup table
        /// filtered by the SDS module number. Period and care type come from lookup lists, and both
        /// date boxes are built as date inputs.
        /// </summary>
        private void Build()
        {

            // Set defaults for the hosting form

            this.VisibleProgressBar = false;
            this.VisibleMessageView = false;
            this.VisibleStatusBar = true;

            this.MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Find, false);
            this.MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Execute, false);
            this.MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Save, false);
            this.MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Verify, true);
            this.MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.FileCreate, true);
            this.MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Reports, true);

            cFillWinComboBox.Execute(wcboInstitutionNumber, cGetLookUpTable.Execute("INST_LookUp", ((int)eModuleType.SDS).ToString(), MaintenanceElements.CoreController), false, true, 60, false);

            cFillWinComboBox.Execute(wcboBatchPeriod, cGetLookUpList.Execute("BatchPeriod", ""), false, true, 40, false);
            cFillWinComboBox.Execute(wcboCareType, cGetLookUpList.Execute("SDSCareType", ""), false, true, 40, false);

            mibDateFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            mibDateTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
        }

        /// <summary>
        /// Returns true only when it replaced the year text. Writing TextBoxArea.Text raises
        /// wtxtBatchYear_TextChanged, which already recomputes period and dates. The caller uses
        /// false to know it must do that itself.
        /// </summary>
        private bool SetBatchYear()
        {

            string lastBatchYear = cGetFileCreateBatchYear.Execute(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber));

            if (wtxtBatchYear.TextBoxArea.Text != lastBatchYear)
            {
                wtxtBatchYear.TextBoxArea.Text = cGetFileCreateBatchYear.Execute(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber));
                return true;
            }

            return false;

        }

        /// <summary>
        /// Works out the default period from the typed year and the last batch year and period
        /// stored for the selected institution. The result is written into the period combo.
        /// </summary>
        private void SetBatchPeriod()
        {

            // A year that parses to 0 clears the period and stops here, so neither the enable rule
            // nor the fiscal-year check runs.
            if (cCommonMethods.ParseInteger(wtxtBatchYear.TextBoxArea.Text) == 0)
            {
                cSetWinComboBoxValue.Execute(wcboBatchPeriod, "", false);
                return;
            }

            // The period can only be picked for institution numbers starting with "8". For other
            // institutions only the fallback below enables it.
            if (cCommonMethods.Left(cGetWinComboBoxValue.Execute(wcboInstitutionNumber), 1) != "8")
            {
                wcboBatchPeriod.Enabled = false;
            }
            else
            {
                wcboBatchPeriod.Enabled = true;
            }

            // Stays empty when the typed year is later than the stored one, so in that case the
            // combo is cleared after the error.
            string defaultBatchPeriod = "";

            switch (CheckFiscalYear())
            {

                case 1: // Fiscal Year #1 > Fiscal Year #2
                    cShowMessageWindow.Execute(eMessageType.Error, "The selected batch year is after the current batch year");
                    break;

                // A typed year earlier than the stored one defaults to that year's last period:
                // "13" when the province element is "BC" or "9", otherwise "12".
                case -1: // Fiscal Year #1 < Fiscal Year #2
                    if (MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber) == "BC" || MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber) == "9")
                    {
                        defaultBatchPeriod = "13";
                    }
                    else
                    {
                        defaultBatchPeriod = "12";
                    }
                    break;

                case 0:  // same fiscal years
                         // The previous batch period is always 1 less than the current one.
                    int priorBatchPeriod = cCommonMethods.ParseInteger(cGetFileCreateBatchPeriod.Execute(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber)));
                    // For example, a stored period "07" gives 6, padded to "06". A stored "01", or
                    // a value that parses to 0, instead shows the error and enables the combo for
                    // any institution.
                    if (priorBatchPeriod > 1)
                    {
                        priorBatchPeriod = priorBatchPeriod - 1;
                        defaultBatchPeriod = priorBatchPeriod.ToString().PadLeft(2, '0');
                    }
                    else
                    {
                        cShowMessageWindow.Execute(eMessageType.Error, "The system can not determine the current batch period. Please select the last batch period run for the fiscal year");
                        wcboBatchPeriod.Enabled = true;
                    }

                    break;
            }

            cSetWinComboBoxValue.Execute(wcboBatchPeriod, defaultBatchPeriod, false);

        }

        /// <summary>
        /// Each institution change resets the care type to "D", whatever was chosen before.
        /// </summary>
        private void SetCareType()
        {
            cSetWinComboBoxValue.Execute(wcboCareType, "D", false);
        }

        /// <summary>
        /// Computes correction-period bounds from the province element, the year text and the
        /// period value. It stores them for validation and copies them into the date boxes,
        /// overwriting anything typed there.
        /// </summary>
        private void SetBatchDates()
        {

            cFileCreateBatchDates batchDates = new cFileCreateBatchDates(
                MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber),
                wtxtBatchYear.TextBoxArea.Text,
                cGetWinComboBoxValue.Execute(wcboBatchPeriod));
            batchDates.SetCorrectionPeriodDates();
            BatchDateTo = batchDates.BatchDateTo;
            mibDateTo.InputText = batchDates.BatchDateTo;
            BatchDateFrom = batchDates.BatchDateFrom;
            mibDateFrom.InputText = batchDates.BatchDateFrom;

        }

        /// <summary>
        /// Compares the typed year with the last batch year stored for the selected institution. It
        /// returns 0 when either parses to 0 or the two match. Otherwise it returns -1 when the
        /// typed year is earlier and 1 when it is later; for example, typed 2021 against stored
        /// 2022 gives -1.
        /// </summary>
        private int CheckFiscalYear()
        {

            int currentFiscalYear = cCommonMethods.ParseInteger(wtxtBatchYear.TextBoxArea.Text);
            int lastBatchYear = cCommonMethods.ParseInteger(cGetFileCreateBatchYear.Execute(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber)));

            if (currentFiscalYear == 0 || lastBatchYear == 0 || currentFiscalYear == lastBatchYear)
            {
                return 0;
            }

            if (currentFiscalYear < lastBatchYear)
            {
                return -1;
            }

            if (currentFiscalYear > lastBatchYear)
            {
                return 1;
            }

            return 0;

        }

        /// <summary>
        /// Runs three checks in order, and the first failure shows its message and returns false.
        /// The first check also fails when an institution has no positive record ID or when either
        /// date box is not a valid date. The second fails when the stored bounds are not dates or
        /// the typed range reaches outside them. The third fails when Date From lies after Date To.
        /// </summary>
        private bool CheckFileSettings()
        {


            if (cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber) <= 0
                || wtxtBatchYear.Text.Length == 0
                || cGetWinComboBoxValue.Execute(wcboBatchPeriod).Length == 0
                || !cCommonMethods.IsDate(mibDateFrom.InputText)
                || !cCommonMethods.IsDate(mibDateTo.InputText))
            {
                cShowMessageWindow.Execute(eMessageType.Error, "Cannot create CIHI SDS correction file without Institution Number, Batch Year, or Batch Period");
                return false;
            }

            if (!cCommonMethods.IsDate(BatchDateFrom)
                || !cCommonMethods.IsDate(BatchDateTo)
                || cCommonMethods.DateDiffCompare(mibDateFrom.InputText, BatchDateFrom) > 0
                || cCommonMethods.DateDiffCompare(BatchDateTo, mibDateTo.InputText) > 0)
            {
                cShowMessageWindow.Execute(eMessageType.Error, "The selected date range must be within the batch year and period");
                return false;
            }

            if (cCommonMethods.DateDiffCompare(mibDateTo.InputText, mibDateFrom.InputText) > 0)
            {
                cShowMessageWindow.Execute(eMessageType.Error, "The Date From must be prior or equal to Date To");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns null when validation fails, otherwise a container tagged with the SDS correction
        /// work area type. The SDS correction file is always included. A MADE correction file is
        /// added only when the province element is "6" or "MB". Each GetFileCreate call sets
        /// FileCreateType on the same settings object just before building its cFileCreate.
        /// </summary>
        private cFileCreates GetFileCreates(bool batchVerifyOnly)
        {

            IFileSettings fileSettings = GetFileSettings(batchVerifyOnly);
            if (fileSettings == null) { return null; }

            cFileCreates fileCreates = new cFileCreates(
                MaintenanceElements.CoreController,
                new cMaintenanceSettings(eMaintenanceWorkAreaType.FileSDS_CIHI_Correct, fileSettings),
                eModuleType.SDS,
                true);

            fileCreates.Include(GetFileCreateSDS(fileSettings));

            string jurisdiction = MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber);
            if (jurisdiction == "6" || jurisdiction == "MB") // Manitoba
            {
                fileCreates.Include(GetFileCreateMADE(fileSettings));
            }

            return fileCreates;

        }

        /// <summary>
        /// Validates first and returns null on failure. The institution is stored both as its
        /// record ID and as its displayed value. CovidOutput is set only when the care type is
        /// "D-C19"; for any other care type it is left unset.
        /// </summary>
        private IFileSettings GetFileSettings(bool batchVerifyOnly)
        {

            if (!CheckFileSettings()) { return null; }

            IFileSettings fileSettings = new cFileSettings();

            fileSettings[eFileSetting.ModuleID] = ((int)eModuleType.SDS).ToString();
            fileSettings[eFileSetting.BatchVerifyOnly] = batchVerifyOnly.ToString();
            fileSettings[eFileSetting.CompleteReVerify] = cGetWinCheckBoxValueNumeric.Execute(wchkCompleteReVerify);
            fileSettings[eFileSetting.InstitutionSystem] = cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber).ToString();
            fileSettings[eFileSetting.InstitutionDisplay] = cGetWinComboBoxValue.Execute(wcboInstitutionNumber);
            fileSettings[eFileSetting.BatchYear] = wtxtBatchYear.Text;
            fileSettings[eFileSetting.BatchPeriod] = cGetWinComboBoxValue.Execute(wcboBatchPeriod);
            fileSettings[eFileSetting.DateFrom] = mibDateFrom.InputText;
            fileSettings[eFileSetting.DateTo] = mibDateTo.InputText;
            fileSettings[eFileSetting.CareType] = cGetWinComboBoxValue.Execute(wcboCareType);
            if (fileSettings[eFileSetting.CareType] == "D-C19")
            {
                fileSettings[eFileSetting.CovidOutput] = true.ToString();
            }

            return fileSettings;
        }

        private cFileCreate GetFileCreateSDS(IFileSettings fileSettings)
        {

            fileSettings[eFileSetting.FileCreateType] = ((int)eFileCreateType.SDS_CIHI_Correct).ToString();
            return new cFileCreate(MaintenanceElements.CoreController, fileSettings);

        }

        private cFileCreate GetFileCreateMADE(IFileSettings fileSettings)
        {

            fileSettings[eFileSetting.FileCreateType] = ((int)eFileCreateType.MADE_SDS_Correct).ToString();
            return new cFileCreate(MaintenanceElements.CoreController, fileSettings);

        }

        /// <summary>
        /// Stops at a failed login check. Otherwise it passes verify-only jobs to the batch window
        /// and closes the work area when that call returns true. The same result goes back to
        /// ExecuteAction.
        /// </summary>
        private bool Verify()
        {

            if (!cCheckLogInStatus.GetInstance().Execute()) { return false; }

            if (cLaunchBatchMessagesToolWindow.Execute(true, GetFileCreates(true)))
            {
                MaintenanceElements.Terminate();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same flow as Verify but with full file creation. Its result is not returned, so
        /// ExecuteAction reports false after FileCreate.
        /// </summary>
        private void Execute()
        {

            if (!cCheckLogInStatus.GetInstance().Execute()) { return; }

            if (cLaunchBatchMessagesToolWindow.Execute(false, GetFileCreates(false))) { MaintenanceElements.Terminate(); }
        }

        /// <summary>
        /// Restores saved inputs onto the controls. Care type is not among them, and a null
        /// settings object leaves the form unchanged.
        /// </summary>
        public override void FillMaintenanceSettings(IMaintenanceSettings maintenanceSettings)
        {

            if (maintenanceSettings == null) { return; }

            cSetWinCheckBoxValue.Execute(wchkCompleteReVerify, maintenanceSettings[eMaintenanceSetting.CompleteReVerify]);
            cSetWinComboBoxValue.Execute(wcboInstitutionNumber, maintenanceSettings[eMaintenanceSetting.InstitutionDisplay], false);
            wtxtBatchYear.Text = maintenanceSettings[eMaintenanceSetting.BatchYear];
            cSetWinComboBoxValue.Execute(wcboBatchPeriod, maintenanceSettings[eMaintenanceSetting.BatchPeriod], false);
            mibDateFrom.InputText = maintenanceSettings[eMaintenanceSetting.DateFrom];
            mibDateTo.InputText = maintenanceSettings[eMaintenanceSetting.DateTo];

        }

        /// <summary>
        /// Release and Keep return true, and Verify returns the result of the run. Print opens
        /// report selection for the chosen institution, passing its record ID as a long. Every
        /// other action returns false.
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
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, cCommonMethods.ParseLong(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber).ToString()), cGetWinComboBoxValue.Execute(wcboInstitutionNumber), "File", null);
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

        /// <summary>
        /// Makes Enter move focus to the next control as Tab does. The base call still runs, so the
        /// key is processed normally afterwards.
        /// </summary>
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == 0x0100)//WM_KEYDOWN
            {
                if ((int)m.WParam == (int)System.Windows.Forms.Keys.Enter)
                {
                    this.ProcessTabKey(true);
                }
            }

            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// standardRun is read before SetBatchYear can change the text. The period is recomputed
        /// here only when the year stayed the same and was already positive, since a changed year
        /// recomputes it through its own handler.
        /// </summary>
        private void wcboInstitutionNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool standardRun = cCommonMethods.ParseInteger(wtxtBatchYear.Text) > 0;
            if (!SetBatchYear() && standardRun)
            {
                SetBatchPeriod();
            }
            SetCareType();
        }

        /// <summary>
        /// A year shorter than four characters clears the stored bounds and both date boxes.
        /// CheckFileSettings then refuses to run until a full year is entered.
        /// </summary>
        private void wtxtBatchYear_TextChanged(object sender, EventArgs e)
        {
            if (wtxtBatchYear.TextBoxArea.Text.Length >= 4) // check if date meet requirements.
            {
                SetBatchPeriod();
                SetBatchDates();
            }
            else
            {
                BatchDateTo = "";
                mibDateTo.InputText = "";
                BatchDateFrom = "";
                mibDateFrom.InputText = "";
            }
        }

        /// <summary>
        /// Each period change recomputes the bounds and overwrites any dates the user typed.
        /// </summary>
        private void wcboBatchPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetBatchDates();
        }

        private void wcboCareType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void wchkCompleteReVerify_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Passes the selected institution ID and the raw date box text as they are; no validation
        /// runs first.
        /// </summary>
        private void wbtnCheckLocks_Click(object sender, EventArgs e)
        {
            cShowReportRecordLock.Execute(MaintenanceElements.CoreController, cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber), mibDateFrom.InputText, mibDateTo.InputText, false);
        }

        /// <summary>
        /// Uses the same inputs as Check Locks, unvalidated. The button can only be clicked once
        /// the constructor has enabled it.
        /// </summary>
        private void wbtnClearLocks_Click(object sender, EventArgs e)
        {
            cClearRecordLockExcute.Execute(MaintenanceElements.CoreController, cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber), mibDateFrom.InputText, mibDateTo.InputText);
        }

    }

}
