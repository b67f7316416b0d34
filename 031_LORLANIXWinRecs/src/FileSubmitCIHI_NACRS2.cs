/*
 * Provides the work area that checks and creates a Level 2 NACRS submission file for one
 * institution and batch period. Picking an institution fills the batch year, batch period and care
 * type, and a change of year or period recomputes the period's date bounds into both the date
 * inputs and the BatchDateFrom/BatchDateTo properties. The Verify and FileCreate actions run
 * GetFileSettings, which validates the screen through CheckFileSettings. They then build a
 * cFileCreates for the batch messages window and close the work area when that window reports
 * success. The lock buttons, the reset menu and Print all act on the selected institution and the
 * current date inputs.
 */
using System;
using System.IO;
using System.Windows.Forms;
using LORLANIX.Common;
using LORLANIX.FileCreate;
using LORLANIX.ClassInterfaces;
using LORLANIX.Tools;

namespace LORLANIX.WinRecs
{
    public partial class FileSubmitCIHI_NACRS2 : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {

        #region Windows Form Designer generated code

        /// <summary>
        /// InitializeComponent must run first because Build fills the designer-created combos, and
        /// MaintenanceElements must be set before Build because Build reads it.
        /// </summary>
        public FileSubmitCIHI_NACRS2(IMaintenanceElements maintenanceElements)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            MaintenanceElements = maintenanceElements;

            // Build.
            Build();

            // Handlers are attached only after Build, so filling the combos and preselecting the
            // edit library in Build do not fire them.
            wcboInstitutionNumber.SelectedIndexChanged += wcboInstitutionNumber_SelectedIndexChanged;
            wtxtBatchYear.TextBoxArea.TextChanged += wtxtBatchYear_TextChanged;
            wcboBatchPeriod.SelectedIndexChanged += wcboBatchPeriod_SelectedIndexChanged;
            wcboEditLibrary.SelectedIndexChanged += wcboEditLibrary_SelectedIndexChanged;
            wchkCompleteReVerify.CheckedChanged += wchkCompleteReVerify_CheckedChanged;
            wbtnCheckLocks.Click += wbtnCheckLocks_Click;
            wbtnClearLocks.Click += wbtnClearLocks_Click;                       

            // Clear Locks is created disabled in the designer and is enabled only here, for a
            // UserID of 2 or less or when the ClearRecordLock profile element is exactly "1".
            if (maintenanceElements.CoreController.CoreControlDetail.User.UserID <= 2 ||
                maintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement
                    (eProfileElement.ClearRecordLock) == "1")
            {
                wbtnClearLocks.Enabled = true;
            }

        }

        /// <summary>
        /// Set by the constructor and used by every method that reaches the core controller or the
        /// toolbar.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }
        /// <summary>
        /// Period bounds from the last SetBatchDates call, kept apart from the editable date inputs
        /// so CheckFileSettings can require the inputs to stay inside them.
        /// </summary>
        private string BatchDateFrom { get; set; }
        private string BatchDateTo { get; set; }

        #endregion

        #region Data Build Methods


        /// <summary>
        /// Sets which toolbar items and panels show, then loads every combo from its lookup and
        /// sets up both date inputs.
        /// </summary>
        private void Build()
        {

            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            // The FileReSetStatus menu item handled in ExecuteMenu is shown only for coder users.
            if (MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
                MaintenanceElements.MaintenanceWorkType.ShowMenuItem(eMaintenanceMenu.FileReSetStatus, true);

            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Find, false);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Execute, false);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Save, false);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Verify, true);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.FileCreate, true);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Reports, true);

            cFillWinComboBox.Execute(wcboInstitutionNumber, cGetLookUpTable.Execute("INST_LookUp", ((int)eModuleType.NACRS).ToString(), MaintenanceElements.CoreController), false, true, 60, false);
            cFillWinComboBox.Execute(wcboBatchPeriod, cGetLookUpList.Execute("BatchPeriod", ""), false);
            cFillWinComboBox.Execute(wcboCareType, cGetLookUpList.Execute("AmcareTypeL1", ""), false);
            cFillWinComboBox.Execute(wcboEditLibrary, cGetLookUpList.Execute("EditLibrary", ""), false);
            // Selects the third lookup entry by position, so this depends on the order of the
            // EditLibrary list.
            wcboEditLibrary.SelectedIndex = 2;
            // The comparison is case-insensitive because of ToUpper; any value other than "Y"
            // leaves the edit library fixed at the default chosen above.
            if (MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.B63_WinRecs_Parameter_upgrade).ToUpper() != "Y")
                wcboEditLibrary.Enabled = false;
            // Both inputs take dates, which CheckFileSettings later tests with IsDate.
            mibDateFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            mibDateTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
          
        }

        private void SetBatchYear()
        {
            // Writing TextBoxArea.Text raises wtxtBatchYear_TextChanged, which recomputes or
            // clears the batch dates.
            wtxtBatchYear.TextBoxArea.Text = cGetFileCreateBatchYear.Execute(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber));
        }

        private void SetBatchPeriod()
        {
            // When this changes the selected period, the wired SelectedIndexChanged handler
            // recomputes the batch dates.
            cSetWinComboBoxValue.Execute(wcboBatchPeriod, cGetFileCreateBatchPeriod.Execute(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber)));
        }

        private void SetCareType()
        {
            // Every institution change resets the care type to "B-E", replacing any earlier
            // choice.
            cSetWinComboBoxValue.Execute(wcboCareType, "B-E");
        }

        private void SetBatchDates()
        {
            // The bounds depend on the province profile element, the year text and the selected
            // period value.
            cFileCreateBatchDates batchDate = new cFileCreateBatchDates(MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement
                                     (eProfileElement.ProvinceNumber), wtxtBatchYear.TextBoxArea.Text, cGetWinComboBoxValue.Execute(wcboBatchPeriod));
            batchDate.SetBatchPeriodDates();
            // Each bound is written both to its property and to the visible input; the user may
            // then narrow the inputs while the properties keep the full period.
            BatchDateTo = batchDate.BatchDateTo;
            mibDateTo.InputText = batchDate.BatchDateTo;
            BatchDateFrom = batchDate.BatchDateFrom;
            mibDateFrom.InputText = batchDate.BatchDateFrom;
        }

        /// <summary>
        /// Runs the checks in order and stops at the first failure with a warning, so only one
        /// message shows at a time; returns true only when all pass.
        /// </summary>
        private bool CheckFileSettings()
        {
            // Besides the three fields named in the message, both date inputs must also hold valid
            // dates.
            if (cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber) <= 0 || wtxtBatchYear.Text.Length == 0 || cGetWinComboBoxValue.Execute(wcboBatchPeriod).Length == 0 ||
                !cCommonMethods.IsDate(mibDateFrom.InputText) || !cCommonMethods.IsDate(mibDateTo.InputText))
            {
                // Cannot create file without Institution Number, Batch Year or Batch Period
                cShowMessageWindow.Execute(eMessageType.Warning, "Cannot create CIHI NACRS submission file without Institution Number, Batch Year, or Batch Period");
                return false;
            }

            if (cGetWinComboBoxValue.Execute(wcboEditLibrary).Length == 0)
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "Please select the Edit Library you wish to use");
                return false;
            }

            // Read with the message texts, DateDiffCompare(a, b) is positive when a falls before
            // b; so a Date From one day before the period start, or a Date To one day after the
            // period end, fails here.
            if (!cCommonMethods.IsDate(BatchDateFrom) || !cCommonMethods.IsDate(BatchDateTo) || (cCommonMethods.DateDiffCompare(mibDateFrom.InputText, BatchDateFrom) > 0) ||
                (cCommonMethods.DateDiffCompare(BatchDateTo, mibDateTo.InputText) > 0))
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "The selected date range must be within the batch year and period");
                return false;
            }

            if ((cCommonMethods.DateDiffCompare(mibDateTo.InputText, mibDateFrom.InputText) > 0))
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "The Date From must be prior or equal to Date To");
                return false;
            }

            // This uses the period bounds, not the narrowed inputs, so any Level 3 file for the
            // institution in that period blocks Level 2 creation.
            if (cCheckHasSubmitNACRS3_FC.Execute(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber), BatchDateFrom, BatchDateTo))
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "A Level 3 submission file has been created. You cannot proceed with Level 2 submission file creation");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns null when validation fails, and that null is still passed on to the batch
        /// messages window by Verify and Execute.
        /// </summary>
        private cFileCreates GetFileCreates(bool batchVerifyOnly)
        {
            IFileSettings fileSettings = GetFileSettings(batchVerifyOnly);

            if (fileSettings == null)
            {
                return null;
            }
            else
            {
                cFileCreates fileCreates = new cFileCreates(MaintenanceElements.CoreController,
                  new cMaintenanceSettings(eMaintenanceWorkAreaType.FileNACRS2_CIHI_Submit, fileSettings),
                  eModuleType.NACRS, true);

                // Exactly one cFileCreate is included, built from the same settings object as the
                // collection.
                fileCreates.Include(new cFileCreate(MaintenanceElements.CoreController, fileSettings));

                return fileCreates;
            }
        }

         /// <summary>
         /// Validates first and returns null on any failure; otherwise every setting is stored as a
         /// string.
         /// </summary>
         private IFileSettings GetFileSettings(bool batchVerifyOnly)
        {
            if (!CheckFileSettings())
                return null;
            cFileSettings fileSettings = new cFileSettings();
            fileSettings[eFileSetting.ExtractType] = ((int)eExtractType.Request).ToString();
            // A verify request is always set; batchVerifyOnly is what separates Verify (true) from
            // file creation (false).
            fileSettings[eFileSetting.BatchVerifyRequest] = true.ToString();
            fileSettings[eFileSetting.BatchVerifyOnly] = batchVerifyOnly.ToString();
            fileSettings[eFileSetting.ModuleID] = ((int)eModuleType.NACRS).ToString();
            fileSettings[eFileSetting.CompleteReVerify] = cGetWinCheckBoxValueNumeric.Execute(wchkCompleteReVerify);
            fileSettings[eFileSetting.InstitutionSystem] = cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber).ToString();
            fileSettings[eFileSetting.InstitutionDisplay] = cGetWinComboBoxValue.Execute(wcboInstitutionNumber);
            fileSettings[eFileSetting.BatchYear] = wtxtBatchYear.Text;
            fileSettings[eFileSetting.BatchPeriod] = cGetWinComboBoxValue.Execute(wcboBatchPeriod);
            // The edit library enum is stored as its integer value in text form.
            fileSettings[eFileSetting.EditLibrary] = ((int)cGetEditLibraryValue.Execute(wcboEditLibrary)).ToString();
            // DateFrom/DateTo carry the user's range, while PeriodDateFrom/PeriodDateTo carry the
            // computed period bounds.
            fileSettings[eFileSetting.DateFrom] = mibDateFrom.InputText;
            fileSettings[eFileSetting.DateTo] = mibDateTo.InputText;
            fileSettings[eFileSetting.CareType] = cGetWinComboBoxValue.Execute(wcboCareType);
            fileSettings[eFileSetting.PeriodDateFrom] = BatchDateFrom;
            fileSettings[eFileSetting.PeriodDateTo] = BatchDateTo;
            fileSettings[eFileSetting.PatientSearch] = "2"; // EpisodesByDates
            fileSettings[eFileSetting.UniqueIdentifier] = "0"; // individual i.e all.

            return fileSettings;
        }


        /// <summary>
        /// The login check comes first, so no file settings are built or validated for a user who
        /// fails it.
        /// </summary>
        private bool Verify()
        {
            if (!cCheckLogInStatus.GetInstance().Execute())
                return false;
            // Closes the work area only when the window returns true, and returns that result to
            // ExecuteAction.
            if (cLaunchBatchMessagesToolWindow.Execute(true, GetFileCreates(true)))
            {
                MaintenanceElements.Terminate();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same flow as Verify but not verify-only; the outcome is not returned, so ExecuteAction
        /// still returns false for FileCreate.
        /// </summary>
        private void Execute()
        {
            if (!cCheckLogInStatus.GetInstance().Execute())
                return;
            if (cLaunchBatchMessagesToolWindow.Execute(false, GetFileCreates(false)))
                MaintenanceElements.Terminate();
        }
        #endregion

        /// <summary>
        /// Restores saved settings onto the screen and ignores a null argument.
        /// </summary>
        public override void FillMaintenanceSettings(IMaintenanceSettings maintenanceSettings)
        {

            if (maintenanceSettings == null) return;

            cSetEditLibraryValue.Execute(wcboEditLibrary,
                (eEditLibrary)cCommonMethods.ParseEnum(typeof(eEditLibrary), maintenanceSettings[eMaintenanceSetting.EditLibrary]));

            cSetWinCheckBoxValue.Execute(wchkCompleteReVerify, maintenanceSettings[eMaintenanceSetting.CompleteReVerify]);

            // Institution.
            cSetWinComboBoxValue.Execute(wcboInstitutionNumber, maintenanceSettings[eMaintenanceSetting.InstitutionDisplay], false);

            // Batch Controls.
            wtxtBatchYear.Text = maintenanceSettings[eMaintenanceSetting.BatchYear];
            cSetWinComboBoxValue.Execute(wcboBatchPeriod, maintenanceSettings[eMaintenanceSetting.BatchPeriod], false);
            // The date inputs are assigned last, so any recalculation triggered by the
            // institution, year or period assignments above cannot overwrite the saved dates.
            mibDateFrom.InputText = maintenanceSettings[eMaintenanceSetting.DateFrom];
            mibDateTo.InputText = maintenanceSettings[eMaintenanceSetting.DateTo];
            
        }

        /// <summary>
        /// Handles only FileReSetStatus; returns false for other menus and when validation fails,
        /// but true once handled even if the reset check declines.
        /// </summary>
        public override bool ExecuteMenu(eMaintenanceMenu maintenanceMenu)
        {
            if (maintenanceMenu == eMaintenanceMenu.FileReSetStatus)
            {
                IFileSettings fileSettings = GetFileSettings(false);
                if (fileSettings == null)
                    return false;
                // The reset and its completion message run only when the check passes; otherwise
                // nothing is shown here.
                if (cCheckReSetFileSubmitCIHI_NACRS2.Execute(fileSettings))
                {
                    cReSetFileSubmitCIHI_NACRS2.Execute(fileSettings);
                    cShowMessageWindow.Execute(eMessageType.Information, 
                        MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.FileResetComplete]);
                }

                return true;
            }
            return false;
        }

        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {

            // Release and Keep succeed with no work, Verify returns its own result, and every
            // other case falls through to false.
            switch (maintenanceAction)
            {
                case eMaintenanceAction.Release:
                    return true;
                case eMaintenanceAction.Keep:
                    return true;
                case eMaintenanceAction.Print:
                    // The institution record ID is turned into text and parsed back as a long for
                    // the report selector.
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, cCommonMethods.ParseLong(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber).ToString()),
                        cGetWinComboBoxValue.Execute(wcboInstitutionNumber), "File");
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

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // Message 256 is the Windows key-down message and WParam 13 is Enter, so Enter moves
            // focus to the next control like Tab, and the base preview still runs afterwards.
            if (m.Msg == 256 && (int)m.WParam == 13)
            {
                this.ProcessTabKey(true);
            }

            return base.ProcessKeyPreview(ref m);
        }

        #region Events

        private void wcboInstitutionNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The year is set before the period because the date calculation triggered by a period
            // change reads the year text.
            SetBatchYear();
            SetBatchPeriod();
            SetCareType();
        }

        private void wtxtBatchYear_TextChanged(object sender, EventArgs e)
        {
            // A full year needs at least four characters; shorter text clears both bounds and both
            // inputs, so CheckFileSettings fails on IsDate until the fourth character is typed.
            if (wtxtBatchYear.TextBoxArea.Text.Length >= 4)
            {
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

        private void wcboBatchPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetBatchDates();
        }

        private void wchkCompleteReVerify_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void wbtnCheckLocks_Click(object sender, EventArgs e)
        {
            // The lock report uses whatever the institution and date inputs hold, without running
            // CheckFileSettings first.
            cShowReportRecordLock.Execute(MaintenanceElements.CoreController, cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber), mibDateFrom.InputText, mibDateTo.InputText, false);

        }

        private void wbtnClearLocks_Click(object sender, EventArgs e)
        {
            // Reachable only when the constructor enabled the button; like Check Locks, it uses
            // the current inputs without validation.
            cClearRecordLockExcute.Execute(MaintenanceElements.CoreController, cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber), mibDateFrom.InputText, mibDateTo.InputText);


        }
        #endregion

        private void wcboEditLibrary_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A Custom edit library hides the FileCreate tool, leaving Verify as the only
            // submission action; any other library shows it again.
            if (cGetEditLibraryValue.Execute(wcboEditLibrary) == eEditLibrary.Custom)
            {
                MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.FileCreate, false);
            }
            else
            {
                MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.FileCreate, true);
            }
        }
    }
}
