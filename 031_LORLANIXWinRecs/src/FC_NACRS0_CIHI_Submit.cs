/*
 * A WinForms user control that gathers the settings for a NACRS level 0 CIHI submission file and
 * turns them into a cBatchFileSettings. Initialize fills the four combo boxes from lookup data,
 * wires the change handlers, then seeds the controls either from saved user settings with defaults
 * or from a passed settings object. Choosing an institution fills in the batch year and period.
 * Those in turn compute a date range and the period bounds that validation later checks against.
 * SyncSettings validates and builds the settings once, locks the inputs and saves user
 * preferences. btnClear undoes that, and the host hears about both through the FileAllowCreate and
 * FileSettingsReset events.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;
using LORLANIX.WinRecs;
using System.Data;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    public partial class FC_NACRS0_CIHI_Submit : UserControl
    {  
        /// <summary>
        /// Clear stays disabled until SyncSettings has built settings, because before then there is
        /// nothing to reset.
        /// </summary>
        public FC_NACRS0_CIHI_Submit()
        {
            InitializeComponent();
            ToolTip.SetToolTip(this.btnClear, "Reset File Settings");
            this.AlreadyReverify = false;
            this.btnClear.Enabled = false;
        }
        /// <summary>
        /// Raised by OnFileAllowCreate whenever the edit library or Include Submitted changes.
        /// </summary>
        public event FileAllowCreateHandler FileAllowCreate = null;
        /// <summary>
        /// Raised by OnFileSettingsReset after btnClear has reset the settings.
        /// </summary>
        public event FileSettingsResetHandler FileSettingsReset = null;
        private ICoreController CoreController { get; set; }
        /// <summary>
        /// Records that CheckCompleteReverify has already let a complete reverify go through for
        /// the current batch; btnClear sets it back to false.
        /// </summary>
        private bool AlreadyReverify { get; set; }
        /// <summary>
        /// Period bounds computed by SetBatchDates from batch year and period; CheckFileSettings
        /// requires the typed dates to fall inside them, and both are blank while the year is
        /// shorter than four characters.
        /// </summary>
        private string PeriodDateFrom { get; set; }
        private string PeriodDateTo { get; set; }
        public cBatchFileSettings BatchFileSettings { get; private set; }

        /// <summary>
        /// BatchFileSettings is always a new object built here; the batchFileSettings argument only
        /// seeds the controls. Handlers are wired after the lists are filled, so filling does not
        /// fire them, but any selection set below does, running the institution, year and period
        /// cascade.
        /// </summary>
        public void Initialize(ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            this.CoreController = coreController;
            this.BatchFileSettings = new cBatchFileSettings(this.CoreController, eModuleType.NACRS);


            this.FillCareType();
            this.FillEditLibrary();
            this.FillInstitution();
            this.FillBatchPeriod();

            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.chkReVerify.CheckedChanged += new EventHandler(this.chkReVerify_CheckedChanged);
            this.chkSubmitted.CheckedChanged += new EventHandler(this.chkSubmitted_CheckedChanged);
            this.cboEditLibrary.SelectedIndexChanged += new EventHandler(this.cboEditLibrary_SelectedIndexChanged);
            this.cboInstNum.SelectedIndexChanged += new EventHandler(this.cboInstNum_SelectedIndexChanged);
            this.txtBatchYear.TextChanged += new EventHandler(this.txtBatchYear_TextChanged);
            this.cboBatchPeriod.SelectedIndexChanged += new EventHandler(this.cboBatchPeriod_SelectedIndexChanged);


            if (batchFileSettings == null)
            {
                // A saved care type that parses to 0 falls back to key 315.
                int careType = CoreController.CoreControlDetail.User.UserSettings["fcCareTypeNACRS0S"].ParseInteger();
                if (careType == 0)
                {
                    careType = 315;
                }
                cSetWinRecsComboBoxKey.Execute(this.cboCareType, careType);

                // On this path the edit library is always selected by key 720, not read from user
                // settings.
                int editLibrary = 720;
                cSetWinRecsComboBoxKey.Execute(this.cboEditLibrary, editLibrary);
                // The institution is selected only for a positive saved key; that selection fires
                // cboInstNum_SelectedIndexChanged, which fills batch year, period and dates.
                int institutionSystem = CoreController.CoreControlDetail.User.UserSettings["fcInstNumNACRS0S"].ParseInteger();
                if (institutionSystem > 0)
                {
                    cSetWinRecsComboBoxKey.Execute(this.cboInstNum, institutionSystem);
                }
            }

            else
            {
                cSetEditLibraryValueFC.Execute(this.cboEditLibrary, eEditLibrary.System);

                this.chkSubmitted.Checked = batchFileSettings.IncludeSubmitted;
                this.chkKeepDisabled.Checked = batchFileSettings.KeepDisabledValue;
                this.chkReVerify.Checked = batchFileSettings.CompleteReVerify;

                // Order matters: selecting the institution recomputes year, period and dates
                // through the handlers, so the saved year, period and dates are assigned
                // afterwards to overwrite the computed ones.
                cSetWinRecsComboBoxValue.Execute(this.cboCareType, batchFileSettings.CareType);
                cSetWinRecsComboBoxKey.Execute(this.cboInstNum, batchFileSettings.InstitutionSystem);

                this.txtBatchYear.Text = batchFileSettings.BatchYear;
                cSetWinRecsComboBoxValue.Execute(this.cboBatchPeriod, batchFileSettings.SelectBatchPeriod);
                this.txtDateFrom.Text = batchFileSettings.DateFrom;
                this.txtDateTo.Text = batchFileSettings.DateTo;
            }
        }

        /// <summary>
        /// Returns false to stop the caller. Settings are built only while their status is
        /// NotLoaded; once loaded, later calls only refresh IsFileCreate, KeepDisabledValue and
        /// CompleteReVerify, the two checkboxes that stay editable after locking.
        /// </summary>
        public bool SyncSettings(bool isCreate)
        {
            // Keep Disabled Values is rejected on create, before any setting is changed.
            if (isCreate && cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkKeepDisabled)) == true)
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "The Keep Disabled Values option can not be used if the file is being created");
                return false;
            }
            this.BatchFileSettings.IsFileCreate = isCreate;
            this.BatchFileSettings.KeepDisabledValue = cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkKeepDisabled));
            this.BatchFileSettings.CompleteReVerify = cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkReVerify));
            if (this.BatchFileSettings.SettingStatus == eFileSettingStatus.NotLoaded)
            {
                if (!this.CheckFileSettings())
                {
                    return false;
                }
                // The sequence name joins the year text and period value directly, so year "2024"
                // with period value "P1" gives "NACRS_Submit_Sequence_2024P1".
                this.BatchFileSettings.Build(eFileCreateType.NACRS0_CIHI_Submit, "NACRS_Submit_Sequence_" + this.txtBatchYear.Text + cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod),
                    cGetEditLibraryValueFC.Execute(this.cboEditLibrary),
                    cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(this.chkSubmitted)), // Include Submitted
                    cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(this.chkKeepDisabled)), // Keep disabled value
                    cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(this.chkReVerify)), // Complete ReVerification
                    cGetWinRecsComboBoxValue.Execute(this.cboCareType), //Care Type Selected
                    cGetWinRecsComboBoxKey.Execute(this.cboInstNum), //InstNum
                    cGetWinRecsComboBoxValue.Execute(this.cboInstNum), // Institution name
                    this.txtBatchYear.Text, // batch year
                    this.txtBatchYear.Text, //Flex Batch year
                    cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod), //batch period
                    this.txtDateFrom.Text,//Date Selected (from)
                    this.txtDateTo.Text,//Date Selected (to)
                    this.PeriodDateFrom, //from field in table
                    this.PeriodDateTo, //to field in table                 
                    string.Empty, // segment name
                    @"\NACRS0\Submit",
                    eMaintenanceWorkType.FileNACRS0_CIHI_Submit,
                    cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod));
                // Locking the inputs keeps the shown values matching the built settings until
                // btnClear unlocks them.
                this.EnableSettingControls(false);
                this.btnClear.Enabled = true;

                // Care type and institution saved here are read back by Initialize the next time
                // no settings are passed.
                this.CoreController.CoreControlDetail.User.UserSettings["fcCareTypeNACRS0S"] = cGetWinRecsComboBoxKey.Execute(this.cboCareType).ToString();
                this.CoreController.CoreControlDetail.User.UserSettings["fcEditLibNACRS0S"] = cGetWinRecsComboBoxKey.Execute(this.cboEditLibrary).ToString();
                this.CoreController.CoreControlDetail.User.UserSettings["fcInstNumNACRS0S"] = this.BatchFileSettings.InstitutionSystem.ToString();
            }
            return true;
        }

        /// <summary>
        /// Does nothing unless reverify is checked and the built settings exclude submitted
        /// records. The first call only marks AlreadyReverify; later calls ask whether to switch
        /// reverify off, and any answer but Yes leaves it on.
        /// </summary>
        public void CheckCompleteReverify()
        {
            if (!this.chkReVerify.Checked || this.BatchFileSettings.IncludeSubmitted)
            {
                return;
            }
            if (this.AlreadyReverify == true && cShowMessageWindow.Execute(eMessageType.Question, "The complete reverify option has already been run for this batch. Would you like to turn it off?") == eMessageResponse.Yes)
            {
                this.chkReVerify.Checked = false;
            }
            else
            {
                this.AlreadyReverify = true;
            }
        }

        #region aSource File Creations - Drop down fill 

        /// <summary>
        /// Each row gives column 0 parsed as an integer key plus columns 1 and 2 as the item's
        /// other two values; a null or row-less result leaves the list empty.
        /// </summary>
        private void FillCareType()
        {
            this.cboCareType.DropDownHeight = 500;
            this.cboCareType.Items.Clear();
            using (DataSet ds = cGetLookUpList.Execute("AmcareTypeL0", string.Empty))
            {
                if (ds == null || ds.Tables[0].Rows.Count == 0) { return; }
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    this.cboCareType.Items.Add(new WRComboBoxItem(dr[0].ToString().ParseInteger(), dr[1].ToString(), dr[2].ToString()));
                }
            }
        }
        private void FillEditLibrary()
        {
            this.cboEditLibrary.DropDownHeight = 500;
            this.cboEditLibrary.Items.Clear();
            using (DataSet ds = cGetLookUpList.Execute("EditLibrary", string.Empty))
            {
                if (ds == null || ds.Tables[0].Rows.Count == 0) { return; }
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    this.cboEditLibrary.Items.Add(new WRComboBoxItem(dr[0].ToString().ParseInteger(), dr[1].ToString(), dr[2].ToString()));
                }
            }
            // The edit library stays disabled for the user; btnClear disables it again after
            // re-enabling the other inputs.
            this.cboEditLibrary.Enabled = false;
        }
        private void FillInstitution()
        {
            this.cboInstNum.DropDownHeight = 500;
            this.cboInstNum.Items.Clear();
            // Institutions are looked up for the NACRS module, passing its numeric value as text.
            using (DataSet ds = cGetLookUpTable.Execute("INST_LookUp", ((int)eModuleType.NACRS).ToString(), CoreController))
            {
                if (ds == null || ds.Tables[0].Rows.Count == 0) { return; }
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Columns 3 and 4 are preferred; if either is blank, both code and description fall
                    // back to columns 1 and 2.
                    string code = dr[3].ToString().Trim();
                    string description = dr[4].ToString().Trim();
                    if (code.Length == 0 || description.Length == 0)
                    {
                        code = dr[1].ToString().Trim();
                        description = dr[2].ToString().Trim();
                    }
                    this.cboInstNum.Items.Add(new WRComboBoxItem(dr[0].ToString().ParseInteger(), code, description));
                }
            }
        }
        private void FillBatchPeriod()
        {
            this.cboBatchPeriod.DropDownHeight = 500;
            this.cboBatchPeriod.Items.Clear();
            using (DataSet ds = cGetLookUpList.Execute("BatchPeriod", string.Empty))
            {
                if (ds == null || ds.Tables[0].Rows.Count == 0) { return; }
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    this.cboBatchPeriod.Items.Add(new WRComboBoxItem(dr[0].ToString().ParseInteger(), dr[1].ToString(), dr[2].ToString()));
                }
            }
        }
        /// <summary>
        /// Setting the year text fires txtBatchYear_TextChanged, which recomputes the dates once
        /// the year has four or more characters.
        /// </summary>
        private void SetBatchYear()
        {
            this.txtBatchYear.Text = cGetFileCreateBatchYear.Execute(cGetWinRecsComboBoxKey.Execute(this.cboInstNum));
        }
        private void SetBatchPeriod()
        {
            // The period is chosen by value for the selected institution; a changed selection
            // fires cboBatchPeriod_SelectedIndexChanged and so SetBatchDates.
            cSetWinRecsComboBoxValue.Execute(this.cboBatchPeriod, cGetFileCreateBatchPeriod.Execute(cGetWinRecsComboBoxKey.Execute(this.cboInstNum)));
        }
        private void SetBatchDates()
        {
            // Dates depend on the profile's province number, the year text and the period value.
            // Shown dates and period bounds get identical values, so the user may narrow the range
            // but not widen it past the bounds.
            cFileCreateBatchDates fileCreateBatchDates = new cFileCreateBatchDates(this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber), this.txtBatchYear.Text, cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod));
            fileCreateBatchDates.SetBatchPeriodDates();
            this.txtDateTo.Text = fileCreateBatchDates.BatchDateTo;
            this.txtDateFrom.Text = fileCreateBatchDates.BatchDateFrom;
            this.PeriodDateTo = fileCreateBatchDates.BatchDateTo;
            this.PeriodDateFrom = fileCreateBatchDates.BatchDateFrom;
        }
        #endregion

        #region Form Controls
        /// <summary>
        /// chkKeepDisabled and chkReVerify are not touched, so they remain editable while the other
        /// inputs are locked.
        /// </summary>
        private void EnableSettingControls(bool enabled)
        {
            this.cboEditLibrary.Enabled = enabled;
            this.chkSubmitted.Enabled = enabled;
            this.cboInstNum.Enabled = enabled;
            this.txtBatchYear.Enabled = enabled;
            this.cboBatchPeriod.Enabled = enabled;
            this.cboCareType.Enabled = enabled;
            this.txtDateFrom.Enabled = enabled;
            this.txtDateTo.Enabled = enabled;
        }

        #endregion

        #region File Validations
        /// <summary>
        /// This method checks to see if the file creation criteria has been properly selected 
        /// </summary>
        private bool CheckFileSettings()
        {
            // Checks run in order and stop at the first failure, which shows one error and returns
            // false.
            if (cGetWinRecsComboBoxValue.Execute(this.cboEditLibrary).Trim().Length == 0)
            {
                cShowMessageWindow.Execute(eMessageType.Error, "Please select the Edit Library you wish to use");
                return false;
            }
            // This one message also covers either date box not holding a valid date.
            if (
                 (cGetWinRecsComboBoxKey.Execute(this.cboInstNum) <= 0) ||
                 (this.txtBatchYear.Text.Trim().Length == 0) ||
                 (cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod).Trim().Length == 0) ||
                 !this.txtDateFrom.Text.IsDate() ||
                 !this.txtDateTo.Text.IsDate()
                )
            {
                cShowMessageWindow.Execute(eMessageType.Error, "Cannot create CIHI NACRS Level 0 (Clinic Lite) submission file without Institution Number, Batch Year, or Batch Period");
                return false;
            }

            // Blank period bounds fail IsDate here. The three comparisons use the same operand
            // order, x.DateDiffCompare(y) > 0, and the error texts show it flags y falling after
            // x. So a Date From before PeriodDateFrom, or a Date To after PeriodDateTo, is
            // refused.
            if (!PeriodDateFrom.IsDate() || !PeriodDateTo.IsDate() ||
                this.txtDateFrom.Text.DateDiffCompare(PeriodDateFrom) > 0 ||
                PeriodDateTo.DateDiffCompare(this.txtDateTo.Text) > 0
                )
            {
                cShowMessageWindow.Execute(eMessageType.Error, "The selected date range must be within the batch year and period");
                return false;
            }


            if (this.txtDateTo.Text.DateDiffCompare(this.txtDateFrom.Text) > 0)
            {
                cShowMessageWindow.Execute(eMessageType.Error, "The Date From must be prior or equal to Date To");
                return false;
            }

            return true;
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// When the previewed message matches the two tested values, focus moves to the next
        /// control in tab order; the message is still passed to the base handling afterwards.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == 256 && (int)m.WParam == 13)
            {
                this.ProcessTabKey(true);
            }
            return base.ProcessKeyPreview(ref m);
        }
        /// <summary>
        /// Confirmation is asked only when settings are Loaded, and answering NO leaves everything
        /// as it is. Otherwise the settings and AlreadyReverify are reset, the inputs are unlocked
        /// except the edit library, and the host is told.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            if (this.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded && cShowMessageWindow.Execute(eMessageType.Question, "This is will re-set and cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO)
            {
                return;
            }
            this.BatchFileSettings.Reset();
            this.AlreadyReverify = false;
            this.EnableSettingControls(true);

            this.cboEditLibrary.Enabled = false;
            this.OnFileSettingsReset();
        }


        private void cboEditLibrary_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.OnFileAllowCreate();
        }
        /// <summary>
        /// Checking Include Submitted forces Complete Re-verify on, then the host is told whether
        /// creation is allowed.
        /// </summary>
        private void chkSubmitted_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSubmitted.Checked && !chkReVerify.Checked)
            {
                chkReVerify.Checked = true;
            }
            this.OnFileAllowCreate();

        }
        /// <summary>
        /// Unchecking reverify while Include Submitted is checked re-checks it at once; the nested
        /// CheckedChanged it causes finds the condition false and stops.
        /// </summary>
        private void chkReVerify_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSubmitted.Checked && !chkReVerify.Checked)
            {
                chkReVerify.Checked = true;
            }
        }
        /// <summary>
        /// The year change recomputes the dates, then the period change recomputes them again for
        /// the new period.
        /// </summary>
        private void cboInstNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetBatchYear();
            this.SetBatchPeriod();
        }
        /// <summary>
        /// Example: "202" clears the dates and bounds, so CheckFileSettings rejects the range;
        /// "2024" triggers SetBatchDates.
        /// </summary>
        private void txtBatchYear_TextChanged(object sender, EventArgs e)
        {
            if (this.txtBatchYear.Text.Length >= 4)
            {
                this.SetBatchDates();
            }
            else
            {
                this.txtDateTo.Text = "";
                this.txtDateFrom.Text = "";
                this.PeriodDateTo = "";
                this.PeriodDateFrom = "";
            }
        }
        private void cboBatchPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetBatchDates();
        }

        #endregion
        #region Event subscriptions event 

        private void OnFileAllowCreate()
        {
            // The handler receives true only when the edit library is not Custom and
            // Include Submitted is unchecked.
            bool allowCreate = cGetEditLibraryValueFC.Execute(this.cboEditLibrary) == eEditLibrary.Custom || cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkSubmitted));
            // With no subscribers nothing is raised; otherwise the handler gets the negation of
            // allowCreate.
            if (this.FileAllowCreate != null)
            {
                this.FileAllowCreate(!allowCreate);
            }
        }
        private void OnFileSettingsReset()
        {
            if (this.FileSettingsReset != null)
            {
                this.FileSettingsReset();
            }
        }
        #endregion
    }
}
