/*
 * Runs a maintenance work-area panel that collects an institution, batch year, batch period and
 * date range, then verifies or creates a CCRS submission file from them. Picking an institution
 * fills in the batch year, batch period and clinic year. A batch year of four or more characters,
 * or a change of period, recomputes the From/To dates. GetFileSettings validates the inputs
 * through CheckFileSettings and packs them into an IFileSettings, which GetFileCreates wraps for
 * Verify and Execute and which the reset menu uses directly. The host reaches the panel through
 * ExecuteAction, ExecuteMenu and FillMaintenanceSettings.
 */
using System;
using System.ComponentModel;
using LORLANIX.BatchInterchange;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.FileCreate;
using LORLANIX.Tools;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Summary description for FileCIHI_CCRS.
    /// </summary>
    public partial class FileCIHI_CCRS : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        #region Methods
        /// <summary>
        /// MaintenanceElements must be assigned before Build, because Build reads the core
        /// controller and the menu and toolbar hosts from it. The handlers are attached after
        /// Build, so filling the combo boxes during Build cannot trigger the year, period and
        /// clinic-year cascade.
        /// </summary>
        public FileCIHI_CCRS(IMaintenanceElements maintenanceElements)
        {   
            // Required for Windows.Forms Class Composition Designer support
            InitializeComponent();
			
            // Setup all the events and other elements
            this.MaintenanceElements = maintenanceElements;
            Build();

            wcboInstitutionNumber.SelectedIndexChanged += new System.EventHandler(this.wcboInstitutionNumber_SelectedIndexChanged);
            wtxtBatchYear.TextBoxArea.TextChanged += new System.EventHandler(this.wtxtBatchYear_TextChanged);
            wcboBatchPeriod.SelectedIndexChanged += new System.EventHandler(this.wcboBatchPeriod_SelectedIndexChanged);
            wchkCompleteReVerify.CheckedChanged += new System.EventHandler(this.wchkCompleteReVerify_CheckedChanged);
            wbtnCheckLocks.Click += new System.EventHandler(this.wbtnCheckLocks_Click);
            wbtnClearLocks.Click += new System.EventHandler(this.wbtnClearLocks_Click);

            //Enable for all IT Admin
            if (maintenanceElements.CoreController.CoreControlDetail.User.UserID <= 2 ||  maintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClearRecordLock) == "1")
            {
                // Clear Locks is enabled for user IDs of 2 or less, or when the profile's
                // ClearRecordLock element equals "1"; the designer creates the button disabled.
                wbtnClearLocks.Enabled = true;
            }
            else
            {
                // Kept explicit so the button state depends only on this check.
                wbtnClearLocks.Enabled = false;
            }
        }
        
        /// <summary>
        /// Host services for this panel: the core controller with user, profile and string
        /// resources, the menu and toolbar host, and Terminate, which closes the panel after a
        /// successful verify or file create.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }

        /// <summary>
        /// Configures the host's chrome and inputs: only coder users see the reset-status menu
        /// item, and the panel shows the status bar but hides the progress bar and message view.
        /// </summary>
        private void Build()
        {   
            // Build Page information
            this.VisibleProgressBar = false;
            this.VisibleMessageView = false;
            this.VisibleStatusBar = true;

            // Build Main Menu
            if (MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
                MaintenanceElements.MaintenanceWorkType.ShowMenuItem(eMaintenanceMenu.FileReSetStatus, true);

            // Build Action Bar
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Find, false);
            // Find, Execute and Save are hidden while Verify, FileCreate and Reports are shown;
            // ExecuteAction still lists the hidden actions.
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Execute, false);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Save, false);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Verify, true);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.FileCreate, true);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Reports, true);

            // Build Maintenance Area 
            cFillWinComboBox.Execute(wcboInstitutionNumber, cGetLookUpTable.Execute("INST_LookUp", ((int)eModuleType.CCRS).ToString(), MaintenanceElements.CoreController), false, true, 60, false);
            cFillWinComboBox.Execute(wcboBatchPeriod,       cGetLookUpList.Execute("BatchPeriodQ", ""), false, true, 40, false);

            // Clinic year accepts numeric input and the two dates accept date input; all three are
            // disabled in the designer, so they only display computed values.
            this.mibClinicYear.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Numeric));
            this.mibDateFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            this.mibDateTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
        }
        
        /// <summary>
        /// Looks up the batch year for the selected institution's record ID; a blank or
        /// whitespace-only result leaves the current text untouched. Writing the text fires
        /// wtxtBatchYear_TextChanged, which recomputes the dates and clinic year once the year has
        /// four or more characters.
        /// </summary>
        private void SetBatchYear()
        {
            // Batch Year
            String batchYear = cGetFileCreateBatchYear.Execute(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber));

            if (batchYear.Trim().Length > 0)
            {	
                wtxtBatchYear.TextBoxArea.Text = batchYear;
            }
        }

        /// <summary>
        /// Selects the batch period recorded for the selected institution, found by its record ID.
        /// </summary>
        private void SetBatchPeriod()
        {
            // Batch Period
            cSetWinComboBoxValue.Execute(wcboBatchPeriod, cGetFileCreateBatchPeriod.Execute(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber)), true);
        }

        /// <summary>
        /// Builds the date query from the profile's province number, the raw batch-year text and
        /// the chosen period value; SetBatchPeriodDates must run before BatchDateTo and
        /// BatchDateFrom are read.
        /// </summary>
        private void SetBatchDates()
        {
            // Batch Dates
            cFileCreateBatchDatesQ co = new cFileCreateBatchDatesQ(MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber), wtxtBatchYear.TextBoxArea.Text, cGetWinComboBoxValue.Execute(wcboBatchPeriod));
            
            co.SetBatchPeriodDates();

            mibDateTo.InputText = co.BatchDateTo;
            mibDateFrom.InputText = co.BatchDateFrom;
        }
        
        /// <summary>
        /// Computes the clinic fiscal year from the institution, the batch year parsed as an
        /// integer, the CCRS clinic submission date and the current clock time, so the result can
        /// depend on when the handler runs.
        /// </summary>
        private void SetClinicFiscalYear()
        {
            //Set Clinic
            int year = cCommonMethods.GetClinicFileFiscalYear(MaintenanceElements.CoreController, cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber), cCommonMethods.ParseInteger(wtxtBatchYear.Text), cCommonMethods.ClinicSubmissionDateCCRS, DateTime.Now);

            mibClinicYear.InputText = year.ToString();
        }


        /// <summary>
        /// Validation gate for every file operation: it requires a positive institution record ID,
        /// a non-empty batch year and period, and From and To values that IsDate accepts. On
        /// failure it shows an error window and returns false, and its callers then return null or
        /// false.
        /// </summary>
        private bool CheckFileSettings()
        {
            if (cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber) <= 0 || 
                wtxtBatchYear.Text.Length == 0 || 
                cGetWinComboBoxValue.Execute(wcboBatchPeriod).Length == 0 ||
                !(cCommonMethods.IsDate(this.mibDateFrom.InputText)) ||
                !(cCommonMethods.IsDate(this.mibDateTo.InputText)))
            {
                cShowMessageWindow.Execute(eMessageType.Error, "Cannot create CIHI MDS (CCRS) submission file without Institution Number, Batch Year, or Batch Period");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns null when validation fails, after the error has already been shown. Otherwise it
        /// wraps one cFileCreate in a cFileCreates collection under the FileCCRS_CIHI_InsertUpdate
        /// work-area type; batchVerifyOnly is true for a verify pass and false for real file
        /// creation.
        /// </summary>
        private cFileCreates GetFileCreates(bool batchVerifyOnly)
        {
            IFileSettings fileSettings = GetFileSettings(batchVerifyOnly);
            if (fileSettings == null)
                return null;

            cFileCreates fileCreates = new cFileCreates(MaintenanceElements.CoreController, new cMaintenanceSettings(eMaintenanceWorkAreaType.FileCCRS_CIHI_InsertUpdate, fileSettings), eModuleType.CCRS, true);
            fileCreates.Include(new cFileCreate(MaintenanceElements.CoreController, fileSettings));

            return fileCreates;
        }

        private IFileSettings GetFileSettings(bool batchVerifyOnly)
        {
            if (!CheckFileSettings())
                return null;

            // File Settings
            IFileSettings fileSettings = new cFileSettings();

            // Every value is stored as a string: enums as their integer text, booleans through
            // ToString, and the checkbox through cGetWinCheckBoxValueNumeric. eBatchCIHI is fixed
            // to false for this panel.
            fileSettings[eFileSetting.FileCreateType] = ((int)eFileCreateType.CCRS_CIHI_File).ToString();
            fileSettings[eFileSetting.eBatchCIHI]               = false.ToString();
            fileSettings[eFileSetting.BatchVerifyOnly]         = batchVerifyOnly.ToString();
            fileSettings[eFileSetting.ModuleID]              = ((int)eModuleType.CCRS).ToString();
            fileSettings[eFileSetting.CompleteReVerify]   = cGetWinCheckBoxValueNumeric.Execute(wchkCompleteReVerify);
            fileSettings[eFileSetting.InstitutionSystem]         = cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber).ToString();
            fileSettings[eFileSetting.InstitutionDisplay]           = cGetWinComboBoxValue.Execute(wcboInstitutionNumber);
            fileSettings[eFileSetting.ClinciYear]         = mibClinicYear.InputText;
            fileSettings[eFileSetting.BatchYear]               = wtxtBatchYear.Text;
            // The period is stored after cGetQuarterForClinic converts the combo value;
            // FillMaintenanceSettings reverses this with cGetPeriodForClinic, using the stored
            // dates as well.
            fileSettings[eFileSetting.BatchPeriod]             = cGetQuarterForClinic.Execute(cGetWinComboBoxValue.Execute(wcboBatchPeriod));
            fileSettings[eFileSetting.DateFrom]           = mibDateFrom.InputText;
            fileSettings[eFileSetting.DateTo]             = mibDateTo.InputText;

            return fileSettings;
        }

        /// <summary>
        /// Stops with false when the login check fails. Otherwise it runs a verify-only pass; when
        /// the batch window reports success the panel is terminated and true is returned to
        /// ExecuteAction.
        /// </summary>
        private Boolean Verify()
        {
            if (!cCheckLogInStatus.GetInstance().Execute())
                return false;

            if (cLaunchBatchMessagesToolWindow.Execute(true, GetFileCreates(true)))
            {
                MaintenanceElements.Terminate();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Follows the same flow as Verify but with batchVerifyOnly false, so it produces the file;
        /// it returns nothing, so ExecuteAction reports false for FileCreate whatever the outcome.
        /// </summary>
        private void Execute()
        {
            if (!cCheckLogInStatus.GetInstance().Execute())
                return;

            if (cLaunchBatchMessagesToolWindow.Execute(false, GetFileCreates(false)))
            {
                MaintenanceElements.Terminate();
            }
        }
        #endregion
	
        #region IMaintenanceWorkAreaType
        /// <summary>
        /// Restores a previous run's inputs, and null settings leave the panel untouched. The order
        /// matters: setting the institution may fire the lookup cascade, and the next two lines
        /// then overwrite the year and period with the saved values.
        /// </summary>
        public override void FillMaintenanceSettings(IMaintenanceSettings maintenanceSettings)
        {
            if (maintenanceSettings == null)
                return;
	
            // Restart Option
            cSetWinCheckBoxValue.Execute(wchkCompleteReVerify,             maintenanceSettings[eMaintenanceSetting.CompleteReVerify]);
            cSetWinComboBoxValue.Execute(wcboInstitutionNumber,            maintenanceSettings[eMaintenanceSetting.InstitutionDisplay], false);
            wtxtBatchYear.Text                                          = maintenanceSettings[eMaintenanceSetting.BatchYear];
            cSetWinComboBoxValue.Execute(wcboBatchPeriod,                  cGetPeriodForClinic.Execute(maintenanceSettings[eMaintenanceSetting.BatchPeriod], maintenanceSettings[eMaintenanceSetting.DateFrom], maintenanceSettings[eMaintenanceSetting.DateTo]), true);
        }
		
        /// <summary>
        /// Only FileReSetStatus is handled. It returns false when the inputs fail validation and
        /// true otherwise, whether or not the reset was allowed; every other menu returns false.
        /// </summary>
        public override bool ExecuteMenu(eMaintenanceMenu maintenanceMenu) 
        {
            switch (maintenanceMenu)
            {
                case eMaintenanceMenu.FileReSetStatus:
                    IFileSettings fileSettings = GetFileSettings(false);
                    if (fileSettings == null)
                        return false;

                    // The reset runs, and the completion message appears, only when
                    // cCheckReSetFileCIHI_CCRS accepts the settings.
                    if (cCheckReSetFileCIHI_CCRS.Execute(fileSettings))
                    {
                        cReSetFileCIHI_CCRS.Execute(fileSettings);
                        cShowMessageWindow.Execute(eMessageType.Information, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.FileResetComplete]);
                    }
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Release and Keep return true at once, and Verify returns its own result. Print opens
        /// report selection for the institution's record ID (turned into text and parsed back to
        /// long) and its display name. Print, FileCreate, Reports, Execute and any unlisted action
        /// all end at return false.
        /// </summary>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            switch (maintenanceAction)
            {
                case eMaintenanceAction.Release:
                    return (true);
                case eMaintenanceAction.Keep:
                    return (true);
                case eMaintenanceAction.Print:
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, cCommonMethods.ParseLong(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber).ToString()), cGetWinComboBoxValue.Execute(wcboInstitutionNumber), "File", null);
                    break;
                case eMaintenanceAction.Verify:
                    return (Verify());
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
        #region Extensibility
        /// <summary>
        /// An Enter keypress moves focus forward as Tab would, and the message is still passed on
        /// to the base handler afterwards.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {   // In WinForms we cannot step onto this forms without going through this one thus, we can capture the tabKey for processing
            //make sure this is a keydown event(not WM_SYSKEYDOWN), and wparam has the keycode of the 'enter' key
            if (m.Msg == 256 && (int)m.WParam == 13)
                this.ProcessTabKey(true);
            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// A new institution refreshes the year, then the period, then the clinic year; the clinic
        /// year comes last because it reads the batch year just set.
        /// </summary>
        private void wcboInstitutionNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetBatchYear();
            SetBatchPeriod();
            SetClinicFiscalYear();
        }

        /// <summary>
        /// Fewer than four characters clears both dates and the clinic year, so a partly typed year
        /// such as "202" shows no stale dates; four or more characters recompute them.
        /// </summary>
        private void wtxtBatchYear_TextChanged(object sender, EventArgs e)
        {
            if (wtxtBatchYear.TextBoxArea.Text.Length >= 4)
            {
                SetBatchDates();
                SetClinicFiscalYear();
            }
            else
            {
                mibDateTo.InputText = "";
                mibDateFrom.InputText = "";
                mibClinicYear.InputText = "";
            }
        }

        /// <summary>
        /// Only the dates depend on the period; the clinic year is left as it is.
        /// </summary>
        private void wcboBatchPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetBatchDates();
        }

        private void wchkCompleteReVerify_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the record-lock report for the selected institution and the current From/To text;
        /// no validation runs first, so blank dates are passed on unchanged.
        /// </summary>
        private void wbtnCheckLocks_Click(object sender, EventArgs e)
        {
            cShowReportRecordLock.Execute(MaintenanceElements.CoreController, cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber), mibDateFrom.InputText, mibDateTo.InputText, false);
        }

        /// <summary>
        /// Clears record locks for the same institution and date range the Check Locks report uses;
        /// it can only be reached when the constructor enabled the button.
        /// </summary>
        private void wbtnClearLocks_Click(object sender, EventArgs e)
        {
            cClearRecordLockExcute.Execute(MaintenanceElements.CoreController, cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber), mibDateFrom.InputText, mibDateTo.InputText);
        }
        #endregion
    }
}
