/*
 * Hosts a work area that turns user choices into settings for a Level 1 NACRS submission file,
 * either for verification or for file creation. Choosing an institution fills in the batch year,
 * period and care type. Changing the year or period recomputes the period's date bounds, which are
 * kept in BatchDateFrom/BatchDateTo and copied into the two date boxes. The Verify and FileCreate
 * actions run CheckFileSettings through GetFileSettings, wrap the settings in a cFileCreates
 * collection and pass it to the batch messages window, terminating the work area when that window
 * reports success. Lock checking, lock clearing and a status-reset menu act on the same
 * institution and date range.
 */
using System;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using Xceed.Grid;

namespace LORLANIX.WinRecs
{
    public partial class FileSubmitCIHI_NACRS1 : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        public FileSubmitCIHI_NACRS1(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();
            MaintenanceElements = maintenanceElements;
            // Build runs before any change handler is subscribed. The combo fills and the
            // edit-library selection made inside it therefore do not trigger the handlers below.
            Build();

            wcboInstitutionNumber.SelectedIndexChanged += wcboInstitutionNumber_SelectedIndexChanged;
            wtxtBatchYear.TextBoxArea.TextChanged += wtxtBatchYear_TextChanged;
            wcboBatchPeriod.SelectedIndexChanged += wcboBatchPeriod_SelectedIndexChanged;
            wchkCompleteReVerify.CheckedChanged += wchkCompleteReVerify_CheckedChanged;
            wcboEditLibrary.SelectedIndexChanged += wcboEditLibrary_SelectedIndexChanged;

            wbtnCheckLocks.Click += wbtnCheckLocks_Click;
            wbtnClearLocks.Click += wbtnClearLocks_Click;

            // Clear Locks starts disabled in the designer. It is enabled only for user IDs of 2 or
            // less, or when the ClearRecordLock profile element is exactly "1".
            if (maintenanceElements.CoreController.CoreControlDetail.User.UserID <= 2
                || maintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClearRecordLock) == "1")
            {
                wbtnClearLocks.Enabled = true;
            }

        }

        #region Field Properties

        /// <summary>
        /// Must be assigned before Build is called, because Build reads the core controller and the
        /// work type through it.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }

        /// <summary>
        /// These hold the bounds computed for the chosen year and period. They are kept apart from
        /// the editable date boxes so CheckFileSettings can require the user's range to lie inside
        /// them.
        /// </summary>
        private string BatchDateFrom { get; set; }
        private string BatchDateTo { get; set; }

        #endregion



        #region Methods

        /// <summary>
        /// Sets up the work area's panels and toolbar, fills the four combos from lookups, and
        /// builds the two date boxes.
        /// </summary>
        private void Build()
        {
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            // FileReSetStatus is shown only to coder users, and ExecuteMenu handles it.
            if (MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                MaintenanceElements.MaintenanceWorkType.ShowMenuItem(eMaintenanceMenu.FileReSetStatus, true);
            }

            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Find, false);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Execute, false);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Save, false);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Verify, true);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.FileCreate, true);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Reports, true);

            // Comboboxes
            cFillWinComboBox.Execute(wcboInstitutionNumber, cGetLookUpTable.Execute("INST_LookUp", ((int)eModuleType.NACRS).ToString(), MaintenanceElements.CoreController), false, true, 60, false);
            cFillWinComboBox.Execute(wcboBatchPeriod, cGetLookUpList.Execute("BatchPeriod", ""));
            cFillWinComboBox.Execute(wcboCareType, cGetLookUpList.Execute("AmcareTypeL1", ""));
            cFillWinComboBox.Execute(wcboEditLibrary, cGetLookUpList.Execute("EditLibrary", ""));
            // No handler is attached yet, so this selection does not update the FileCreate tool's
            // visibility the way wcboEditLibrary_SelectedIndexChanged would.
            wcboEditLibrary.SelectedIndex = 2;

            // The profile value is upper-cased before comparing, so "y" also grants access. Any
            // other value locks the combo on the library selected above.
            if (MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessEditsEngine).ToUpper() != "Y")
            {
                wcboEditLibrary.Enabled = false;
            }
            

            // Date inputs

            mibDateFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            // Both boxes are date inputs, and CheckFileSettings later rejects text that IsDate
            // does not accept.
            mibDateTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
        }

        /// <summary>
        /// Writing TextBoxArea.Text raises the subscribed TextChanged handler when the text
        /// changes, so a year of four or more characters also recomputes the batch dates.
        /// </summary>
        private void SetBatchYear()
        {
            wtxtBatchYear.TextBoxArea.Text = cGetFileCreateBatchYear.Execute(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber));
        }

        /// <summary>
        /// A changed selection raises wcboBatchPeriod_SelectedIndexChanged, which recomputes the
        /// batch dates for the new period.
        /// </summary>
        private void SetBatchPeriod()
        {
            cSetWinComboBoxValue.Execute(wcboBatchPeriod, cGetFileCreateBatchPeriod.Execute(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber)));
        }

        private void SetCareType()
        {
            cSetWinComboBoxValue.Execute(wcboCareType, "B-E");
        }

        /// <summary>
        /// Derives the period bounds from the province profile element, the year text and the
        /// period value. Both the properties and the date boxes are overwritten, so any dates the
        /// user typed reset to the full period whenever the year or period changes.
        /// </summary>
        private void SetBatchDates()
        {
            var fileCreateBatchDates = new cFileCreateBatchDates(MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber), wtxtBatchYear.TextBoxArea.Text, cGetWinComboBoxValue.Execute(wcboBatchPeriod));
            fileCreateBatchDates.SetBatchPeriodDates();
            BatchDateTo = fileCreateBatchDates.BatchDateTo;
            mibDateTo.InputText = fileCreateBatchDates.BatchDateTo;
            BatchDateFrom = fileCreateBatchDates.BatchDateFrom;
            mibDateFrom.InputText = fileCreateBatchDates.BatchDateFrom;
        }

        /// <summary>
        /// Runs the checks in order, shows one message and stops at the first failure.
        /// DateDiffCompare(a, b) &gt; 0 means b is later than a, so a Date From one day before the
        /// period start fails the range check, and a Date From later than Date To fails the next
        /// check.
        /// </summary>
        private bool CheckFileSettings()
        {
            if (cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber ) <= 0 
                || wtxtBatchYear.Text.Length == 0   
                || cGetWinComboBoxValue.Execute(wcboBatchPeriod).Length == 0
                || !cCommonMethods.IsDate(mibDateFrom.InputText)
                || !cCommonMethods.IsDate(mibDateTo.InputText))
            {
                cShowMessageWindow.Execute(eMessageType.Information, "Cannot create CIHI NACRS submission file without Institution Number, Batch Year, or Batch Period");
                return false;
            }

            if (cGetWinComboBoxValue.Execute(wcboEditLibrary).Length == 0)
            {
                cShowMessageWindow.Execute(eMessageType.Information, "Please select the Edit Library you wish to use");
                return false;
            }
            
            // Empty bounds, which occur when the year is under four characters, fail here even if
            // the user typed valid dates.
            if (!cCommonMethods.IsDate(BatchDateFrom)
                || !cCommonMethods.IsDate(BatchDateTo)
                || cCommonMethods.DateDiffCompare(mibDateFrom.InputText, BatchDateFrom) > 0
                || cCommonMethods.DateDiffCompare(BatchDateTo, mibDateTo.InputText) > 0)
            {
                cShowMessageWindow.Execute(eMessageType.Information, "The selected date range must be within the batch year and period");
                return false;
            }

            if (cCommonMethods.DateDiffCompare(mibDateTo.InputText, mibDateFrom.InputText) > 0)
            {
                cShowMessageWindow.Execute(eMessageType.Information, "The Date From must be prior or equal to Date To");
                return false;
            }

            // The Level 3 check uses the period bounds, not the user's narrower range.
            if (cCheckHasSubmitNACRS3_FC.Execute(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber), BatchDateFrom, BatchDateTo))
            {
                cShowMessageWindow.Execute(eMessageType.Information, "A Level 3 submission file has been created. You cannot proceed with Level 1 submission file creation");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns null when validation fails; otherwise it returns a collection holding a single
        /// cFileCreate built from the same settings.
        /// </summary>
        private cFileCreates GetFileCreates(bool batchVerifyOnly)
        {
            // Configure the File Settings
            IFileSettings fileSettings;
            fileSettings = GetFileSettings(batchVerifyOnly);

            if (fileSettings == null)
            {
                return null;
            }

            var maintenanceSettings = new cMaintenanceSettings(eMaintenanceWorkAreaType.FileNACRS1_CIHI_Submit, fileSettings);

            // Create the File Creates object
            var fileCreates = new cFileCreates(MaintenanceElements.CoreController, maintenanceSettings, eModuleType.NACRS, true);

            // Include the File Create object
            fileCreates.Include(new cFileCreate(MaintenanceElements.CoreController, fileSettings));

            return fileCreates;
        }

        /// <summary>
        /// Every value is stored as a string. Booleans go through ToString and become "True" or
        /// "False", and the institution's record ID is stored alongside its display text.
        /// </summary>
        private IFileSettings GetFileSettings(bool batchVerifyOnly)
        {
            if (!CheckFileSettings())
            {
                return null;
            }

            // Configure the File Settings
            var fileSettings = new global::LORLANIX.FileCreate.cFileSettings();

            fileSettings[eFileSetting.EditRecordTypeId] = "135";
            fileSettings[eFileSetting.Authenticate] = true.ToString();
            fileSettings[eFileSetting.BatchVerifyOnly] = batchVerifyOnly.ToString();
            fileSettings[eFileSetting.NACRSEditTableId] = "30001";
            fileSettings[eFileSetting.CompleteReVerify] = cGetWinCheckBoxValueNumeric.Execute(wchkCompleteReVerify);
            fileSettings[eFileSetting.InstitutionSystem] = cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber).ToString();
            fileSettings[eFileSetting.InstitutionDisplay] = cGetWinComboBoxValue.Execute(wcboInstitutionNumber);
            fileSettings[eFileSetting.BatchYear] = wtxtBatchYear.Text;
            fileSettings[eFileSetting.BatchPeriod] = cGetWinComboBoxValue.Execute(wcboBatchPeriod);
            fileSettings[eFileSetting.DateFrom] = mibDateFrom.InputText;
            fileSettings[eFileSetting.DateTo] = mibDateTo.InputText;
            fileSettings[eFileSetting.PeriodDateFrom] = BatchDateFrom;
            fileSettings[eFileSetting.PeriodDateTo] = BatchDateTo;
            fileSettings[eFileSetting.CareType] = cGetWinComboBoxValue.Execute(wcboCareType);
            // The edit library enum is stored as its integer value rather than its name.
            fileSettings[eFileSetting.EditLibrary] = ((int) cGetEditLibraryValue.Execute(wcboEditLibrary)).ToString();


            // make sure we don't create a new error bundles
            fileSettings[eFileSetting.StartBundleNo] = "1";
            fileSettings[eFileSetting.BatchExportRecordId] = "0";

            return fileSettings;
        }

        /// <summary>
        /// Requires a live login, then asks for a verify-only run. It returns true only when the
        /// window reports success, after the work area has been terminated.
        /// </summary>
        private bool Verify()
        {
            if (!cCheckLogInStatus.GetInstance().Execute())
            {
                return false;
            }

            var fileCreates = GetFileCreates(true);

            // Select a file to verify
            if (cLaunchBatchMessagesToolWindow.Execute(true, fileCreates))
            {
                // Terminate the maintenance work area
                MaintenanceElements.Terminate();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same path as Verify but for a full file creation. Its outcome is not returned, and
        /// ExecuteAction reports false after it.
        /// </summary>
        private void Execute()
        {
            if (!cCheckLogInStatus.GetInstance().Execute())
            {
                return;
            }

            var fileCreates = GetFileCreates(false);

            if (cLaunchBatchMessagesToolWindow.Execute(false, fileCreates))
            {
                // Terminate the maintenance work area
                MaintenanceElements.Terminate();
            }
        }
        #endregion

        #region IMaintenance Implementation

        /// <summary>
        /// The institution is set before the year and period because its change handler can
        /// overwrite them. The dates are assigned last because year and period changes recompute
        /// them. Care type is not restored, so it keeps whatever SetCareType set.
        /// </summary>
        public override void FillMaintenanceSettings(IMaintenanceSettings maintenanceSettings)
        {
            if (maintenanceSettings == null)
            {
                return;
            }

            cSetEditLibraryValue.Execute(wcboEditLibrary, ((eEditLibrary)cCommonMethods.ParseEnum(typeof(eEditLibrary), maintenanceSettings[eMaintenanceSetting.EditLibrary])));
            cSetWinCheckBoxValue.Execute(wchkCompleteReVerify, maintenanceSettings[eMaintenanceSetting.CompleteReVerify]);
            cSetWinComboBoxValue.Execute(wcboInstitutionNumber, maintenanceSettings[eMaintenanceSetting.InstitutionDisplay]);
            wtxtBatchYear.Text = maintenanceSettings[eMaintenanceSetting.BatchYear];
            cSetWinComboBoxValue.Execute(wcboBatchPeriod, maintenanceSettings[eMaintenanceSetting.BatchPeriod]);
            mibDateFrom.InputText = maintenanceSettings[eMaintenanceSetting.DateFrom];
            mibDateTo.InputText = maintenanceSettings[eMaintenanceSetting.DateTo];
        }

        /// <summary>
        /// Only FileReSetStatus is handled. It returns true once the settings are valid, even when
        /// cCheckReSetFileSubmitCIHI_NACRS1 declines and no reset happens.
        /// </summary>
        public override bool ExecuteMenu(eMaintenanceMenu maintenanceMenu)
        {
            switch (maintenanceMenu)
            {
                case eMaintenanceMenu.FileReSetStatus:
                    var fileSettings = GetFileSettings(false);
                    if (fileSettings == null)
                    {
                        return false;
                    }

                    if (cCheckReSetFileSubmitCIHI_NACRS1.Execute(fileSettings))
                    {
                        cReSetFileSubmitCIHI_NACRS1.Execute(fileSettings);
                        cShowMessageWindow.Execute(eMessageType.Information, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.FileResetComplete]);
                    }
                    return true;

            }
            return false;
        }

        /// <summary>
        /// Release and Keep are acknowledged with true and no work. Verify returns its own result,
        /// while Print, FileCreate, Reports and Execute all fall through to false.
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
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, cCommonMethods.ParseLong(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber).ToString()),cGetWinComboBoxValue.Execute(wcboInstitutionNumber), "File");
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
        #endregion


        /// <summary>
        /// 0x100 is the Windows key-down message. Enter moves focus to the next control as Tab
        /// would, and the base call still lets the key continue through normal processing.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == 0x100 && (int)m.WParam == (int)Keys.Return)
            {
                this.ProcessTabKey(true);
            }
            return base.ProcessKeyPreview(ref m);
        }

        #region Events

        /// <summary>
        /// The order matters: SetBatchYear and SetBatchPeriod each trigger a date recomputation, so
        /// the dates end up matching the new institution's year and period.
        /// </summary>
        private void wcboInstitutionNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetBatchYear();
            SetBatchPeriod();
            SetCareType();
        }

        /// <summary>
        /// For example, typing "202" clears both bounds and both date boxes, and the fourth digit
        /// computes them. Longer text also computes.
        /// </summary>
        private void wtxtBatchYear_TextChanged(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Uses the raw date box text and the current institution without running
        /// CheckFileSettings.
        /// </summary>
        private void wbtnCheckLocks_Click(object sender, EventArgs e)
        {
            cShowReportRecordLock.Execute(MaintenanceElements.CoreController, cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber), mibDateFrom.InputText, mibDateTo.InputText, false);
        }

        /// <summary>
        /// Acts on the same unvalidated institution and date text as Check Locks. The button is
        /// reachable only when the constructor enabled it.
        /// </summary>
        private void wbtnClearLocks_Click(object sender, EventArgs e)
        {
            cClearRecordLockExcute.Execute(MaintenanceElements.CoreController, cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber), mibDateFrom.InputText, mibDateTo.InputText);
        }

        /// <summary>
        /// Choosing the Custom library hides FileCreate so only Verify remains. Any other library
        /// shows it again.
        /// </summary>
        private void wcboEditLibrary_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cGetEditLibraryValue.Execute(wcboEditLibrary) == eEditLibrary.Custom)
            {
                MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.FileCreate, false);
            }
            else
            {
                MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.FileCreate, true);
            }
           
        }

        #endregion
    }
}
