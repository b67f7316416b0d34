/*
 * Provides the work area where a user picks an edit library, institution, batch year, batch
 * period, date range and care type, then verifies or creates an SDS submission file. The
 * constructor stores the maintenance elements, runs Build to set up the toolbar and fill the combo
 * boxes, and only then attaches the change handlers. Choosing an institution fills in year, period
 * and care type. Year and period changes recompute the period bounds kept in BatchDateFrom and
 * BatchDateTo and copy them into the date boxes. Verify, FileCreate and the reset menu all go
 * through GetFileSettings, which validates the form before any settings object is built.
 */
using System;
using System.Windows.Forms;

using LORLANIX.BatchInterchange;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.FileCreate;

namespace LORLANIX.WinRecs
{
    public partial class FileSubmitCIHI_SDS : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        /// <summary>
        /// Period bounds from the last SetBatchDates call. The date boxes can be edited afterwards,
        /// so CheckFileSettings compares the edited dates against these values. Both are set to
        /// empty when the batch year has fewer than four characters.
        /// </summary>
        private string BatchDateFrom { get; set; }
        private string BatchDateTo { get; set; }

        #region Setup

        private IMaintenanceElements MaintenanceElements { get; set; }

        /// <summary>
        /// InitializeComponent must run before Build, which fills the designer's controls, and
        /// MaintenanceElements must be set first because Build reads it. Handlers are attached
        /// after Build, so the default edit library selection made there does not run
        /// wcboEditLibrary_SelectedIndexChanged.
        /// </summary>
        public FileSubmitCIHI_SDS(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();

            MaintenanceElements = maintenanceElements;

            Build();

            wcboInstitutionNumber.SelectedIndexChanged += wcboInstitutionNumber_SelectedIndexChanged;
            wtxtBatchYear.TextBoxArea.TextChanged += wtxtBatchYear_TextChanged;
            wcboBatchPeriod.SelectedIndexChanged += wcboBatchPeriod_SelectedIndexChanged;
            wcboCareType.SelectedIndexChanged += wcboCareType_SelectedIndexChanged;
            wcboEditLibrary.SelectedIndexChanged += wcboEditLibrary_SelectedIndexChanged;
            wchkCompleteReVerify.CheckedChanged += wchkCompleteReVerify_CheckedChanged;
            wbtnCheckLocks.Click += wbtnCheckLocks_Click;
            wbtnClearLocks.Click += wbtnClearLocks_Click;

            // Clear Locks is disabled in the designer. It is enabled only for user IDs of 2 or
            // below, or when the ClearRecordLock profile element is exactly "1".
            if (maintenanceElements.CoreController.CoreControlDetail.User.UserID <= 2 || maintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClearRecordLock) == "1")
            {
                wbtnClearLocks.Enabled = true;
            }

        }

        /// <summary>
        /// Shows the FileReSetStatus menu only to coder users. Hides Find, Execute and Save and
        /// shows Verify, FileCreate and Reports. The institution list is looked up with the SDS
        /// module number, so it offers only institutions for that module.
        /// </summary>
        private void Build()
        {
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;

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

            cFillWinComboBox.Execute(wcboInstitutionNumber, cGetLookUpTable.Execute("INST_LookUp", ((int)eModuleType.SDS).ToString(), MaintenanceElements.CoreController), false, true, 60, false);
            cFillWinComboBox.Execute(wcboBatchPeriod, cGetLookUpList.Execute("BatchPeriod", ""), false, true, 40, false);
            cFillWinComboBox.Execute(wcboCareType, cGetLookUpList.Execute("SDSCareType", ""), false, true, 40, false);

            cFillWinComboBox.Execute(wcboEditLibrary, cGetLookUpList.Execute("EditLibrary", ""), false, true, 40, false);

            // Defaults to the third entry of the edit library list. The combo stays usable only
            // when the AccessEditsEngine profile element is "Y", in either case.
            wcboEditLibrary.SelectedIndex = 2;

            if (MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessEditsEngine).ToUpper() != "Y")
            {
                wcboEditLibrary.Enabled = false;
            }

            mibDateFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            mibDateTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));

            // Both date boxes start disabled. SetBatchDateEnabled turns them on once an
            // institution or care type is chosen.
            mibDateFrom.EnableControl(false);
            mibDateTo.EnableControl(false);
        }

        /// <summary>
        /// Writing the year into TextBoxArea raises wtxtBatchYear_TextChanged when the text
        /// differs. A year of four or more characters therefore also refreshes the batch dates.
        /// </summary>
        private void SetBatchYear()
        {
            wtxtBatchYear.TextBoxArea.Text = cGetFileCreateBatchYear.Execute(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber));
        }

        private void SetBatchPeriod()
        {
            cSetWinComboBoxValue.Execute(wcboBatchPeriod, cGetFileCreateBatchPeriod.Execute(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber)), false);
        }

        /// <summary>
        /// Every institution change resets care type to the code "D".
        /// </summary>
        private void SetCareType()
        {
            cSetWinComboBoxValue.Execute(wcboCareType, "D", false);
        }

        /// <summary>
        /// Builds the period bounds from the province profile element, the year text and the
        /// selected period value. The result is stored twice: in the properties, which act as
        /// limits, and in the date boxes, which act as defaults.
        /// </summary>
        private void SetBatchDates()
        {
            cFileCreateBatchDates fileCreateBatchDates = new cFileCreateBatchDates(MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber),
                                                                                   wtxtBatchYear.TextBoxArea.Text,
                                                                                   cGetWinComboBoxValue.Execute(wcboBatchPeriod));

            fileCreateBatchDates.SetBatchPeriodDates();

            BatchDateTo = fileCreateBatchDates.BatchDateTo;
            mibDateTo.InputText = fileCreateBatchDates.BatchDateTo;

            BatchDateFrom = fileCreateBatchDates.BatchDateFrom;
            mibDateFrom.InputText = fileCreateBatchDates.BatchDateFrom;
        }

        private void SetBatchDateEnabled()
        {
            mibDateFrom.EnableControl(true);
            mibDateTo.EnableControl(true);
        }

        /// <summary>
        /// Runs the checks in a fixed order: required fields and valid dates, then edit library,
        /// then range within the period, then From not after To. The first failing check shows its
        /// message and returns false, so only one error appears at a time.
        /// </summary>
        private bool CheckFileSettings()
        {
            if (cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber) <= 0 || wtxtBatchYear.Text.Length == 0 || cGetWinComboBoxValue.Execute(wcboBatchPeriod).Length == 0 || !cCommonMethods.IsDate(mibDateFrom.InputText) || !cCommonMethods.IsDate(mibDateTo.InputText))
            {
                cShowMessageWindow.Execute(eMessageType.Error, "Cannot create CIHI SDS submission file without Institution Number, Batch Year, or Batch Period");
                return false;
            }
            
            if (cGetWinComboBoxValue.Execute(wcboEditLibrary).Length == 0)
            {
                cShowMessageWindow.Execute(eMessageType.Error, "Please select the Edit Library you wish to use");
                return false;
            }

            // Fails when the stored period bounds are not dates, for example after a short year
            // cleared them. It also fails when the edited range reaches outside those bounds.
            if(!cCommonMethods.IsDate(BatchDateFrom) || !cCommonMethods.IsDate(BatchDateTo) || cCommonMethods.DateDiffCompare(mibDateFrom.InputText, BatchDateFrom) > 0 || cCommonMethods.DateDiffCompare(BatchDateTo, mibDateTo.InputText) > 0)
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

        #endregion

        #region File Create or Verify

        /// <summary>
        /// Returns null when validation fails, and that null is still passed on by Verify and
        /// Execute. The SDS file create is always included. Both creates receive the same settings
        /// object, and each one writes its own FileCreateType into it just before its cFileCreate
        /// is built.
        /// </summary>
        private cFileCreates GetFileCreates(bool batchVerifyOnly)
        {
            IFileSettings fileSettings = GetFileSettings(batchVerifyOnly);

            if (fileSettings == null)
            {
                return null;
            }

            cFileCreates fileCreates = new cFileCreates(MaintenanceElements.CoreController, new cMaintenanceSettings(eMaintenanceWorkAreaType.FileSDS_CIHI_Submit, fileSettings), eModuleType.SDS, true);

            fileCreates.Include(GetFileCreateSDS(fileSettings));

            string fileProvince = MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber);

            // The extra MADE file is added only when the province profile element is "6" or "MB".
            if (fileProvince == "6" || fileProvince == "MB")
            {
                fileCreates.Include(GetFileCreateMADE(fileSettings));
            }

            return fileCreates;
        }

        /// <summary>
        /// Booleans are stored as their ToString text ("True" or "False"), and the edit library as
        /// the integer of its enum. IncludeDraftCaseRecords is always "True". The period bounds go
        /// in alongside the user's dates, so later steps receive both ranges.
        /// </summary>
        private IFileSettings GetFileSettings(bool batchVerifyOnly)
        {
            if (!CheckFileSettings())
            {
                return null;
            }

            cFileSettings fileSettings = new cFileSettings();

            fileSettings[eFileSetting.ModuleID] = ((int)eModuleType.SDS).ToString();
            fileSettings[eFileSetting.EditLibrary] = ((int)cGetEditLibraryValue.Execute(wcboEditLibrary)).ToString();
            fileSettings[eFileSetting.BatchVerifyOnly] = batchVerifyOnly.ToString();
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
            fileSettings[eFileSetting.IncludeDraftCaseRecords] = true.ToString();

            return fileSettings;
        }

        private cFileCreate GetFileCreateSDS(IFileSettings fileSettings)
        {
            fileSettings[eFileSetting.FileCreateType] = ((int)eFileCreateType.SDS_CIHI_Submit).ToString();

            return new cFileCreate(MaintenanceElements.CoreController, fileSettings);

        }
        private cFileCreate GetFileCreateMADE(IFileSettings fileSettings)
        {
            fileSettings[eFileSetting.FileCreateType] = ((int)eFileCreateType.MADE_SDS_Submit).ToString();

            return new cFileCreate(MaintenanceElements.CoreController, fileSettings);

        }

        #endregion

        #region MaintenanceMenu MaintenanceActions

        /// <summary>
        /// Stops if the login check fails. Otherwise it opens the batch window in verify mode with
        /// settings marked BatchVerifyOnly. When the window reports success, the work area is
        /// terminated and true is returned.
        /// </summary>
        private bool Verify()
        {
            if (!cCheckLogInStatus.GetInstance().Execute())
            {
                return false;
            }

            if (cLaunchBatchMessagesToolWindow.Execute(true, GetFileCreates(true)))
            {
                MaintenanceElements.Terminate();
                return true;
            }

            return false;
        }
        /// <summary>
        /// Works like Verify but uses non-verify settings and returns nothing. ExecuteAction
        /// returns false for FileCreate whatever the outcome.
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

        #region IMaintenanceWorkAreaType        

        /// <summary>
        /// Restores a saved selection and ignores a null settings object. The saved dates are
        /// written last, after year and period, so they take precedence over dates computed by
        /// those fields' change handlers.
        /// </summary>
        public override void FillMaintenanceSettings(IMaintenanceSettings maintenanceSettings)
        {
            if (maintenanceSettings == null)
            {
                return;
            }

            cSetWinCheckBoxValue.Execute(wchkCompleteReVerify, maintenanceSettings[eMaintenanceSetting.CompleteReVerify]);
            cSetWinComboBoxValue.Execute(wcboInstitutionNumber, maintenanceSettings[eMaintenanceSetting.InstitutionDisplay], false);
            wtxtBatchYear.Text = maintenanceSettings[eMaintenanceSetting.BatchYear];
            cSetWinComboBoxValue.Execute(wcboBatchPeriod, maintenanceSettings[eMaintenanceSetting.BatchPeriod], false);
            mibDateFrom.InputText = maintenanceSettings[eMaintenanceSetting.DateFrom];
            mibDateTo.InputText = maintenanceSettings[eMaintenanceSetting.DateTo];
        }

        /// <summary>
        /// Handles only FileReSetStatus and returns false for every other menu. The reset runs only
        /// when the form validates and cCheckReSetFileSubmitCIHI_SDS agrees. It returns true even
        /// when that check declines the reset.
        /// </summary>
        public override bool ExecuteMenu(eMaintenanceMenu maintenanceMenu)
        {
            if (maintenanceMenu == eMaintenanceMenu.FileReSetStatus)
            {
                IFileSettings fileSettings = GetFileSettings(false);

                if (fileSettings == null)
                {
                    return false;
                }

                if (cCheckReSetFileSubmitCIHI_SDS.Execute(fileSettings))
                {
                    cReSetFileSubmitCIHI_SDS.Execute(fileSettings);

                    cShowMessageWindow.Execute(eMessageType.Information, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.FileResetComplete]);
                }

                return true;
            }

            return false;

        }

        /// <summary>
        /// Release and Keep return true with no work. Verify returns its own result. Print opens
        /// report selection for the chosen institution ID and display text, then returns false.
        /// Reports and Execute do nothing here.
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

                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController,
                                                null,
                                                cCommonMethods.ParseLong(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber).ToString()),
                                                cGetWinComboBoxValue.Execute(wcboInstitutionNumber),
                                                "File",
                                                null);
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

        #region Events

        /// <summary>
        /// 0x0100 is the Win32 WM_KEYDOWN message. Enter moves focus to the next control as Tab
        /// does, and the message is still passed on to the base class.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == 0x0100 && (int)m.WParam == (int)Keys.Enter)
            {
                ProcessTabKey(true);
            }

            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// Order matters: the year is set before the period because both feed SetBatchDates.
        /// Enabling the dates comes last, after defaults are in place.
        /// </summary>
        private void wcboInstitutionNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetBatchYear();
            SetBatchPeriod();
            SetCareType();
            SetBatchDateEnabled();
        }

        /// <summary>
        /// A partly typed year such as "20" clears both stored and shown dates instead of leaving
        /// stale ones. CheckFileSettings then rejects the form until a full year is entered.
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

        /// <summary>
        /// Any period change replaces user-edited dates with the new period's bounds.
        /// </summary>
        private void wcboBatchPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetBatchDates();
        }

        private void wcboCareType_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetBatchDateEnabled();
        }

        private void wchkCompleteReVerify_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reports record locks for the selected institution over the text currently in the date
        /// boxes.
        /// </summary>
        private void wbtnCheckLocks_Click(object sender, EventArgs e)
        {
            cShowReportRecordLock.Execute(MaintenanceElements.CoreController, cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber), mibDateFrom.InputText, mibDateTo.InputText, false);
        }

        /// <summary>
        /// Reachable only when the constructor enabled the button. It uses the same institution and
        /// date inputs as Check Locks.
        /// </summary>
        private void wbtnClearLocks_Click(object sender, EventArgs e)
        {
            cClearRecordLockExcute.Execute(MaintenanceElements.CoreController, cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber), mibDateFrom.InputText, mibDateTo.InputText);
        }

        /// <summary>
        /// A Custom edit library hides the FileCreate tool, which leaves only Verify. Any other
        /// library shows it again.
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
