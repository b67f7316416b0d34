/*
 * Collects the filter choices for a NACRS level 2 submission file and turns them into a
 * cBatchFileSettings object that the host form reads. Initialize fills the lookup combos, wires
 * the change handlers and then fills the controls from saved user settings or from an earlier
 * settings object. Picking an institution sets the batch year and period. Those two then set the
 * date boxes and the period bounds kept in PeriodDateFrom and PeriodDateTo. SyncSettings checks
 * the dates against those bounds, builds the settings once, locks the filter controls and saves
 * the choices in user settings. The clear button resets the settings and unlocks the controls, and
 * edit library or Include Submitted changes raise FileAllowCreate.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    // This user control will never allow other filter types, will always be default. Do not put radio button for filter types
    public partial class FC_NACRS2_CIHI_Submit : UserControl
    {
        /// <summary>
        /// Raised by OnFileAllowCreate with false when the edit library is Custom or Include
        /// Submitted is checked, and with true otherwise.
        /// </summary>
        public event FileAllowCreateHandler FileAllowCreate;
        /// <summary>
        /// Raised only by the clear button, after BatchFileSettings has been reset and the filter
        /// controls unlocked.
        /// </summary>
        public event FileSettingsResetHandler FileSettingsReset;

        readonly ToolTip ToolTip = new System.Windows.Forms.ToolTip();

        public FC_NACRS2_CIHI_Submit()
        {
            InitializeComponent();
            ToolTip.SetToolTip(btnClear, "Reset File Settings");
            // Starts false so the first CheckCompleteReverify pass only records that re-verify
            // ran; the clear button sets it back to false.
            AlreadyReverify = false;
            // There is nothing to clear until SyncSettings builds settings and enables this
            // button.
            btnClear.Enabled = false;
        }

        private ICoreController CoreController { get; set; } = null;

        private bool AlreadyReverify { get; set; }

        // Used to keep track of what the original start and end date, then the batch year and period is changed we can compare if the dates are within that period
        private string PeriodDateFrom { get; set; }
        private string PeriodDateTo { get; set; }

        /// <summary>
        /// Replaced by a new NACRS object on each Initialize call; SyncSettings fills it and the
        /// clear button resets it.
        /// </summary>
        public cBatchFileSettings BatchFileSettings { get; private set; } = null;

        public void Initialize(ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            CoreController = coreController;
            // The batchFileSettings argument is not kept; it only seeds the control values below,
            // and the new object stays NotLoaded until SyncSettings builds it.
            BatchFileSettings = new cBatchFileSettings(coreController, eModuleType.NACRS);

            FillCareType();
            FillEditLibrary();
            FillInstitution();
            FillBatchPeriod();

            // Handlers are attached before any value is set, so the assignments below run the same
            // chain as user edits: an institution selection sets batch year and period, and each
            // of those recomputes the dates and period bounds.
            btnClear.Click += new EventHandler(btnClear_Click);
            chkReVerify.CheckedChanged += new EventHandler(chkReVerify_CheckedChanged);
            chkSubmitted.CheckedChanged += new EventHandler(chkSubmitted_CheckedChanged);
            cboEditLibrary.SelectedIndexChanged += new EventHandler(cboEditLibrary_SelectedIndexChanged);
            cboInstNum.SelectedIndexChanged += new EventHandler(cboInstNum_SelectedIndexChanged);
            txtBatchYear.TextChanged += new EventHandler(txtBatchYear_TextChanged);
            cboBatchPeriod.SelectedIndexChanged += new EventHandler(cboBatchPeriod_SelectedIndexChanged);

            if (batchFileSettings == null)
            {
                // With no earlier settings, the choices SyncSettings last saved are reused, and a
                // parsed value of 0 counts as no saved choice.
                int fileCareType = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["fcCareTypeNACRS2S"]);
                if (fileCareType == 0)
                    //Default Care Type
                    fileCareType = 0x140;

                cSetWinRecsComboBoxKey.Execute(cboCareType, fileCareType);

                int fileEdit = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["fcEditLibNACRS2S"]);

                // The saved edit library is replaced by the fixed default unless the profile's
                // edits engine access element is Y, in either case.
                if (fileEdit == 0 || CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessEditsEngine).ToUpper() != "Y")
                    // Default Edit Library
                    fileEdit = 720;

                cSetWinRecsComboBoxKey.Execute(cboEditLibrary, fileEdit);

                int fileInst = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["fcInstNumNACRS2S"]);

                // Without a saved institution nothing is selected, so batch year, period and dates
                // stay empty until the user picks one.
                if (fileInst > 0)
                    //Default Inst
                    cSetWinRecsComboBoxKey.Execute(cboInstNum, fileInst);
            }
            else
            {
                cSetEditLibraryValueFC.Execute(cboEditLibrary, batchFileSettings.EditLibrary);
                chkSubmitted.Checked = batchFileSettings.IncludeSubmitted;
                chkKeepDisabled.Checked = batchFileSettings.KeepDisabledValue;
                chkReVerify.Checked = batchFileSettings.CompleteReVerify;
                cSetWinRecsComboBoxValue.Execute(cboCareType, batchFileSettings.CareType);
                // Order matters: selecting the institution fills year and period from the
                // institution's own values, so the saved year and period are written next to
                // override them, and the saved dates come last so the recomputed dates do not
                // replace them. The period bounds keep the values computed from the restored year
                // and period.
                cSetWinRecsComboBoxKey.Execute(cboInstNum, batchFileSettings.InstitutionSystem);
                txtBatchYear.Text = batchFileSettings.BatchYear;
                cSetWinRecsComboBoxValue.Execute(cboBatchPeriod, batchFileSettings.SelectBatchPeriod);
                txtDateFrom.Text = batchFileSettings.DateFrom;
                txtDateTo.Text = batchFileSettings.DateTo;
            }
        }

        // This method is used to set the values that were selected in the control and setting it so that it can be used later, sets the BatchFileSettings objects properties to all the fields values
        public bool SyncSettings(bool isCreate)
        {
            // Keep Disabled Values is refused for a create before anything is written to
            // BatchFileSettings.
            if (isCreate == true)
            {
                if (cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkKeepDisabled)))
                {
                    cShowMessageWindow.Execute(eMessageType.Error, "The Keep Disabled Values option can not be used if the file is being created");

                    return false;
                }
            }

            // These three are copied on every call, even after a build, because Keep Disabled and
            // re-verify stay editable when the other controls are locked.
            BatchFileSettings.IsFileCreate = isCreate;
            BatchFileSettings.KeepDisabledValue = cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkKeepDisabled));
            BatchFileSettings.CompleteReVerify = cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkReVerify));

            // Validation and Build run only while the settings are NotLoaded; once loaded, later
            // calls skip both and return true.
            if (BatchFileSettings.SettingStatus == eFileSettingStatus.NotLoaded && !CheckFileSettings())
                return false;

            if (BatchFileSettings.SettingStatus == eFileSettingStatus.NotLoaded)
            {
                // The sequence name joins year text and period value with no separator, so year
                // 2024 with period value 3 gives NACRS_Submit_Sequence_20243. The year text is
                // passed twice, and the period value is passed twice.
                BatchFileSettings.Build(eFileCreateType.NACRS2_CIHI_Submit, 
                                        "NACRS_Submit_Sequence_" + txtBatchYear.Text + cGetWinRecsComboBoxValue.Execute(cboBatchPeriod), 
                                        cGetEditLibraryValueFC.Execute(cboEditLibrary),
                                        cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkSubmitted)), 
                                        cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkKeepDisabled)), 
                                        cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkReVerify)), 
                                        cGetWinRecsComboBoxValue.Execute(cboCareType), 
                                        cGetWinRecsComboBoxKey.Execute(cboInstNum), 
                                        cGetWinRecsComboBoxValue.Execute(cboInstNum),
                                        txtBatchYear.Text, 
                                        txtBatchYear.Text, 
                                        cGetWinRecsComboBoxValue.Execute(cboBatchPeriod), 
                                        txtDateFrom.Text, 
                                        txtDateTo.Text,
                                        PeriodDateFrom, 
                                        PeriodDateTo, 
                                        "",
                                        "\\NACRS2\\Submit",
                                        eMaintenanceWorkType.FileNACRS2_CIHI_Submit,
                                        cGetWinRecsComboBoxValue.Execute(cboBatchPeriod));

                // Locks the filter controls so the built settings match what is shown until the
                // clear button unlocks them.
                EnableSettingControls(false);
                btnClear.Enabled = true;
                // These keys become the defaults Initialize reads the next time it gets no
                // settings object.
                CoreController.CoreControlDetail.User.UserSettings["fcCareTypeNACRS2S"] = cGetWinRecsComboBoxKey.Execute(cboCareType).ToString();
                CoreController.CoreControlDetail.User.UserSettings["fcEditLibNACRS2S"] = cGetWinRecsComboBoxKey.Execute(cboEditLibrary).ToString();
                CoreController.CoreControlDetail.User.UserSettings["fcInstNumNACRS2S"] = BatchFileSettings.InstitutionSystem.ToString();
            }            

            return true;
        }

        // This can require called by main form, on procedure to ask a question
        public void CheckCompleteReverify()
        {
            // Nothing is asked when re-verify is off or the built settings include submitted
            // records, the case in which the checkbox handlers force re-verify on.
            if (chkReVerify.Checked == false || BatchFileSettings.IncludeSubmitted == true)
                return;

            // The first pass only marks that re-verify has run; every later pass asks, and a Yes
            // unchecks the box.
            if (AlreadyReverify == true)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "The complete reverify option has already been run for this batch. Would you like to turn it off?") == eMessageResponse.Yes)
                    chkReVerify.Checked = false;
            }
            else
                AlreadyReverify = true;
        }

        // Populate the Care Types
        private void FillCareType()
        {
            cboCareType.DropDownHeight = 500;
            cboCareType.Items.Clear();

            // Rows give the key in column 0, the value in column 1 and the description in column
            // 2; a null or empty result leaves the list empty.
            DataSet dataSet = cGetLookUpList.Execute("AmcareTypeL1", "");

            using (dataSet)
            {
                if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                    return;

                foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                    cboCareType.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dataRow[0].ToString()), dataRow[1].ToString(), dataRow[2].ToString()));
            }
        }

        // Populate the Edit LIbrarys
        private void FillEditLibrary()
        {
            cboEditLibrary.DropDownHeight = 500;
            cboEditLibrary.Items.Clear();

            DataSet dataSet = cGetLookUpList.Execute("EditLibrary", "");

            using (dataSet)
            {
                // An empty lookup returns here, before the edit engine check below, so in that
                // case the combo stays enabled.
                if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                    return;

                foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                    cboEditLibrary.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dataRow[0].ToString()), dataRow[1].ToString(), dataRow[2].ToString()));
            }

            // Read the data and enable/disable the edit library combox control
            if (CoreController.CoreControlDetail.Profile.ProfileCDKey.EditEngine == eCDKeyPermission.FULL)
                cboEditLibrary.Enabled = false;
        }

        // Populate the Institutions
        private void FillInstitution()
        {
            cboInstNum.DropDownHeight = 500;
            cboInstNum.Items.Clear();

            // First CIHI Number, Second Personal number. We prefer the personal numbers so we get the values and set it in the combo boxes ourselves
            DataSet dataSet = cGetLookUpTable.Execute("INST_LookUp", ((int)eModuleType.NACRS).ToString(), CoreController);

            using (dataSet)
            {
                if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                    return;

                foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                {
                    // Columns 3 and 4 are preferred; if either is blank after trimming, both come
                    // from columns 1 and 2, so number and description always come from the same
                    // pair, and the key is column 0 either way.
                    string number = dataRow[3].ToString().Trim();
                    string description = dataRow[4].ToString().Trim();

                    if (number.Length == 0 || description.Length == 0)
                    {
                        number = dataRow[1].ToString().Trim();
                        description = dataRow[2].ToString().Trim();
                    }

                    cboInstNum.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dataRow[0].ToString()), number, description));
                }
            }
        }

        // Populate the Batch Periods
        private void FillBatchPeriod()
        {
            cboBatchPeriod.DropDownHeight = 500;
            cboBatchPeriod.Items.Clear();

            DataSet dataSet = cGetLookUpList.Execute("BatchPeriod", "");

            using (dataSet)
            {
                if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                    return;

                foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                    cboBatchPeriod.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dataRow[0].ToString()), dataRow[1].ToString(), dataRow[2].ToString()));
            }
        }

        // Set the BatchYear to the one set in the filemanagement table on the inst number
        private void SetBatchYear()
        {            
            // Looked up by the selected institution key; setting the text fires the year handler,
            // which recomputes the dates once the year has four or more characters.
            txtBatchYear.Text = cGetFileCreateBatchYear.Execute(cGetWinRecsComboBoxKey.Execute(cboInstNum));
        }

        // Set the BatchPeriod to the one set in the filemanagement table on the inst number
        private void SetBatchPeriod()
        {
            // Selecting the period fires its handler, which recomputes the dates from the current
            // year text.
            cSetWinRecsComboBoxValue.Execute(cboBatchPeriod, cGetFileCreateBatchPeriod.Execute(cGetWinRecsComboBoxKey.Execute(cboInstNum)));
        }

        // Set the dates calculated based off of the first set date
        private void SetBatchDates()
        {
            // The dates are based on the province number, the year text and the period value. They
            // are written both to the editable boxes and to the period bounds, so
            // CheckFileSettings later compares the user's dates with these bounds.
            cFileCreateBatchDates fileCreateBatchDates = new cFileCreateBatchDates(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber), 
                                                                                   txtBatchYear.Text,
                                                                                   cGetWinRecsComboBoxValue.Execute(cboBatchPeriod));

            fileCreateBatchDates.SetBatchPeriodDates();

            txtDateTo.Text = fileCreateBatchDates.BatchDateTo;
            txtDateFrom.Text = fileCreateBatchDates.BatchDateFrom;
            PeriodDateTo = fileCreateBatchDates.BatchDateTo;
            PeriodDateFrom = fileCreateBatchDates.BatchDateFrom;
        }

        // Enable or disable the file setting control
        private void EnableSettingControls(bool enabled)
        {            
            // Keep Disabled and re-verify are not touched here, so they remain editable after a
            // build.
            cboEditLibrary.Enabled = enabled;
            chkSubmitted.Enabled = enabled;
            cboInstNum.Enabled = enabled;
            txtBatchYear.Enabled = enabled;
            cboBatchPeriod.Enabled = enabled;
            cboCareType.Enabled = enabled;
            txtDateFrom.Enabled = enabled;
            txtDateTo.Enabled = enabled;
        }

        // Validate fields populate
        private bool CheckFileSettings()
        {
            // Checks run in order and stop at the first failure, each showing its own message.
            if (cGetWinRecsComboBoxValue.Execute(cboEditLibrary).Trim().Length == 0)
            {
                cShowMessageWindow.Execute(eMessageType.Critical, "Please select the Edit Library you wish to use");

                return false;
            }

            // This test also rejects From or To text that is not a date, although its message
            // names only institution, year and period.
            if (cGetWinRecsComboBoxKey.Execute(cboInstNum) <= 0 || txtBatchYear.Text.Trim().Length == 0 || cGetWinRecsComboBoxValue.Execute(cboBatchPeriod).Trim().Length == 0
                || cCommonMethods.IsDate(txtDateFrom.Text) == false || cCommonMethods.IsDate(txtDateTo.Text) == false)
            {
                cShowMessageWindow.Execute(eMessageType.Critical, "Cannot create CIHI NACRS Level 2 submission file without Institution Number, Batch Year, or Batch Period");

                return false;
            }

            // Missing bounds fail here. Both range tests use the same argument order as the last
            // check, where a positive result rejects a Date To that comes before Date From, so a
            // Date From before the period start or a Date To after the period end is refused.
            if (cCommonMethods.IsDate(PeriodDateFrom) == false || cCommonMethods.IsDate(PeriodDateTo) == false 
                || cCommonMethods.DateDiffCompare(txtDateFrom.Text, PeriodDateFrom) > 0 || cCommonMethods.DateDiffCompare(PeriodDateTo, txtDateTo.Text) > 0)
            {
                cShowMessageWindow.Execute(eMessageType.Critical, "The selected date range must be within the batch year and period");

                return false;
            }

            if (cCommonMethods.DateDiffCompare(txtDateTo.Text, txtDateFrom.Text) > 0)
            {
                cShowMessageWindow.Execute(eMessageType.Critical, "The Date From must be prior or equal to Date To");
                return false;
            }

            return true;
        }

        // Process key event used for tabbing
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // A key-down message with the Enter key code moves focus to the next control as Tab
            // would, and the message is still passed to the base handling.
            if (m.Msg == 0x100 && ((int)m.WParam) == 13)
                ProcessTabKey(true);

                return base.ProcessKeyPreview(ref m);
        }

        // Event handlers

        // Clear button event
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Confirmation is asked only when settings are loaded; answering no leaves settings
            // and controls unchanged.
            if (BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "This is will re-set and cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO)
                    return;
            }

            BatchFileSettings.Reset();
            AlreadyReverify = false;
            // Re-enabling also unlocks the edit library, so the full edit engine lock from
            // FillEditLibrary is applied again next.
            EnableSettingControls(true);

            // Read the data and enable/disable the edit library combox control
            if (CoreController.CoreControlDetail.Profile.ProfileCDKey.EditEngine == eCDKeyPermission.FULL)
                cboEditLibrary.Enabled = false;

            OnFileSettingsReset();
        }

        // If the edit engine changes reset the can use create flag
        private void cboEditLibrary_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnFileAllowCreate();
        }

        // If the include subitted checkbox changes set create schedule check box
        private void chkSubmitted_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking Include Submitted forces Complete Re-verify on; unticking it leaves
            // re-verify as it is.
            if (chkSubmitted.Checked == true && chkReVerify.Checked == false)
                chkReVerify.Checked = true;

            OnFileAllowCreate();
        }

        private void chkReVerify_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps re-verify from being unchecked while Include Submitted is ticked; setting
            // Checked here fires this handler again, which then finds nothing to change.
            if (chkSubmitted.Checked == true && chkReVerify.Checked == false)
                chkReVerify.Checked = true;
        }

        private void cboInstNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Year is set before period, and each assignment recomputes the dates.
            SetBatchYear();
            SetBatchPeriod();
        }

        private void txtBatchYear_TextChanged(object sender, EventArgs e)
        {
            // Typing 2024 computes the dates, while 202 or an empty box blanks both dates and both
            // bounds, so CheckFileSettings fails until a full year is entered.
            if (txtBatchYear.Text.Length >= 4)
                SetBatchDates();
            else
            {
                txtDateTo.Text = "";
                txtDateFrom.Text = "";
                PeriodDateTo = "";
                PeriodDateFrom = "";
            }
        }

        private void cboBatchPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // There is no length guard here, so the dates are recomputed with whatever year text
            // is present.
            SetBatchDates();
        }

        // Function that calls the FileAllowCreate method for the FC_Main form, if the edit library is ICD or with the combo box for and submitted selected it cannot create a data dump
        private void OnFileAllowCreate()
        {
            // Creation is refused when the edit library is Custom or Include Submitted is
            // checked.
            bool editDevelopment = cGetEditLibraryValueFC.Execute(cboEditLibrary) == eEditLibrary.Custom;
            // Include Submitted overrides the library test, so with it ticked any edit library
            // sends false.
            if (cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkSubmitted)) == true)
                editDevelopment = true;

            // With no subscriber nothing is raised.
            if (FileAllowCreate != null)
                FileAllowCreate(!editDevelopment);
        }

        // Calls the Filesettings reset when the setting rest is call in the child control
        private void OnFileSettingsReset()
        {
            // With no subscriber nothing is raised, although the reset above has already happened.
            if (FileSettingsReset != null)
                FileSettingsReset();
        }
    }
}
