/*
 * Collects the settings for a CCRS submission file: institution, batch year, batch period, date
 * range, clinic year, and the keep-disabled and complete re-verify options. Initialize must run
 * first, since it creates BatchFileSettings, fills both lookup combo boxes and wires the change
 * handlers. Choosing an institution sets the batch year and period, and changing the year or
 * period recomputes the dates. SyncSettings validates the inputs and builds the settings while
 * their status is NotLoaded, then locks the inputs. The clear button resets the settings, unlocks
 * the inputs and raises FileSettingsReset so the host can react.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;


namespace LORLANIX.WinRecs
{
    /// <summary>
    /// CCRS batch create file settings
    /// </summary>
    public partial class FC_CCRS_CIHI_File : UserControl
    {
        #region Constructors
        /// <summary>
        /// The clear button stays disabled until SyncSettings has built a set of settings.
        /// </summary>
        public FC_CCRS_CIHI_File()
        {
            InitializeComponent();

            ToolTip.SetToolTip(btnClear, "Reset File Settings");
            btnClear.Enabled = false;
        }
        #endregion

        #region Properties
        ICoreController CoreController { get; set; }
        /// <summary>
        /// PeriodDateFrom and PeriodDateTo hold the dates computed for the batch year and period,
        /// kept apart from the editable date boxes so CheckFileSettings can use them as the allowed
        /// bounds; AlreadyReverify records that a re-verify run has been seen for this batch.
        /// </summary>
        bool AlreadyReverify { get; set; }
        string PeriodDateFrom { get; set; }
        string PeriodDateTo { get; set; }

        /// <summary>
        /// The settings for the file
        /// </summary>
        public cBatchFileSettings BatchFileSettings { get; private set; }
        #endregion

        #region Methods                
        /// <summary>
        /// Initialize the user control
        /// </summary>
        /// <param name="coreController">Core controller object</param>
        /// <param name="batchFileSettings">
        /// Batch file settings to load existing settings from.
        /// If null, the saved institution number is selected.
        /// </param>
        public void Initialize(ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            this.CoreController = coreController;
            // A fresh settings object is always created here; a batchFileSettings argument is only
            // read to fill the controls and is not kept.
            this.BatchFileSettings = new cBatchFileSettings(coreController, eModuleType.CCRS);

            this.FillInstitution();
            this.FillBatchPeriod();

            // The handlers are wired before any values are restored, so restoring an institution
            // or year runs the same cascade as a user edit and fills the period bounds.
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.cboInstNum.SelectedIndexChanged += new EventHandler(this.cboInstNum_SelectedIndexChanged);
            this.txtBatchYear.TextChanged += new EventHandler(this.txtBatchYear_TextChanged);
            this.cboBatchPeriod.SelectedIndexChanged += new EventHandler(this.cboBatchPeriod_SelectedIndexChanged);

            if (batchFileSettings == null)
            {
                // fcInstNumCCRS is the key SyncSettings writes after a successful build; only a
                // positive parsed number selects an institution.
                int savedInstitutionNum = cCommonMethods.ParseInteger(this.CoreController.CoreControlDetail.User.UserSettings["fcInstNumCCRS"]);
                if (savedInstitutionNum > 0)
                    cSetWinRecsComboBoxKey.Execute(this.cboInstNum, savedInstitutionNum);
            }
            else
            {
                this.chkKeepDisabled.Checked = batchFileSettings.KeepDisabledValue;
                this.chkReVerify.Checked = batchFileSettings.CompleteReVerify;

                // The order matters: the institution cascade recomputes year, period and dates, so
                // the saved year, period and dates are assigned afterwards to replace the computed
                // values.
                cSetWinRecsComboBoxKey.Execute(this.cboInstNum, batchFileSettings.InstitutionSystem);
                this.txtBatchYear.Text = batchFileSettings.BatchYear;
                cSetWinRecsComboBoxValue.Execute(this.cboBatchPeriod, batchFileSettings.SelectBatchPeriod);
                this.txtDateFrom.Text = batchFileSettings.DateFrom;
                this.txtDateTo.Text = batchFileSettings.DateTo;
            }            
        }

        /// <summary>
        /// Synchronize users selected batch file settings
        /// </summary>
        /// <param name="isCreate">True if settings are to be saved as create settings, else for submit</param>
        /// <returns>True is settings were synched, else false</returns>
        public bool SyncSettings(bool isCreate)
        {
            // Keep Disabled Values is refused for a file create; returning false here leaves
            // BatchFileSettings unchanged.
            if (isCreate && cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(this.chkKeepDisabled)))
            {
                cShowMessageWindow.Execute(eMessageType.Information, "The Keep Disabled Values option can not be used if the file is being created");
                return false;
            }

            // These three values are refreshed on every call, even when settings are already
            // loaded; everything else is built only in the NotLoaded branch below.
            this.BatchFileSettings.IsFileCreate = isCreate;
            this.BatchFileSettings.KeepDisabledValue = cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(this.chkKeepDisabled));
            this.BatchFileSettings.CompleteReVerify = cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(this.chkReVerify));

            if (this.BatchFileSettings.SettingStatus == eFileSettingStatus.NotLoaded)
            {
                if (CheckFileSettings() == false)
                    return false;

                // The quarter string from the selected period is appended to the batch year to
                // name the sequence, so a year of 2024 gives CRRS_Submit_Sequence_2024 followed by
                // that quarter string.
                string batchpquartstring = cGetBatchQuarter.Execute(cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod));
                this.BatchFileSettings.Build(eFileCreateType.CCRS_CIHI_File, "CRRS_Submit_Sequence_" + this.txtBatchYear.Text + batchpquartstring,
                    eEditLibrary.System,
                    false,
                    cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(this.chkKeepDisabled)),
                    cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(this.chkReVerify)),
                    "",
                    cGetWinRecsComboBoxKey.Execute(cboInstNum),
                    cGetWinRecsComboBoxValue.Execute(this.cboInstNum),
                    this.txtBatchYear.Text,
                    this.txtClinicYear.Text,
                    batchpquartstring,
                    this.txtDateFrom.Text, 
                    this.txtDateTo.Text,
                    this.PeriodDateFrom,
                    this.PeriodDateTo,
                    "",
                    @"\MDS\Submit",
                    eMaintenanceWorkType.FileCCRS_CIHI_InsertUpdate,
                    cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod));

                // Locking the inputs keeps the shown values equal to the built settings until the
                // clear button unlocks them.
                this.EnableSettingControls(false);
                this.btnClear.Enabled = true;

                // save inst_num settings                
                this.CoreController.CoreControlDetail.User.UserSettings["fcInstNumCCRS"] = this.BatchFileSettings.InstitutionSystem.ToString();
            }

            return true;
        }

        /// <summary>
        /// Check if the complte reverify option has already been done for the current batch.
        /// </summary>
        public void CheckCompleteReverify()
        {
            // Only runs when re-verify is checked and IncludeSubmitted is false: the first such
            // call just records the run, and each later call asks whether to untick the option,
            // until btnClear resets the flag.
            if (this.chkReVerify.Checked == true && this.BatchFileSettings.IncludeSubmitted == false)
            {
                if (this.AlreadyReverify)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "The complete reverify option has already been run for this batch. Would you like to turn it off?") == eMessageResponse.Yes)
                        this.chkReVerify.Checked = false;
                }
                else
                    this.AlreadyReverify = true;
            }
        }

        /// <summary>
        /// Fill the Institution Number
        /// </summary>
        private void FillInstitution()
        {
            this.cboInstNum.DropDownHeight = 500;
            this.cboInstNum.Items.Clear();

            // Institutions are looked up for the CCRS module number; a null or empty result leaves
            // the combo box empty.
            using (DataSet ds = cGetLookUpTable.Execute("INST_LookUp", ((int)eModuleType.CCRS).ToString(), this.CoreController))
            {
                if (ds == null || ds.Tables[0].Rows.Count == 0)                
                {
                    return;
                }

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Columns 3 and 4 give the preferred code and description; if either is blank
                    // after trimming, both are taken from columns 1 and 2 instead, while column 0
                    // is always the item key.
                    string code = dr[3].ToString().Trim();
                    string description = dr[4].ToString().Trim();
                    if (code.Length == 0 || description.Length == 0)                    
                    {
                        code = dr[1].ToString().Trim();
                        description = dr[2].ToString().Trim();
                    }

                    this.cboInstNum.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()), code, description));
                }
            }
        }

        /// <summary>
        /// Fill the Batch Period
        /// </summary>
        private void FillBatchPeriod()
        {
            this.cboBatchPeriod.DropDownHeight = 500;
            this.cboBatchPeriod.Items.Clear();

            using (DataSet ds = cGetLookUpList.Execute("BatchPeriodQ", ""))
            {
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    return;
                }

                // Columns 0, 1 and 2 become the key, code and description of each period item.
                foreach (DataRow dr in ds.Tables[0].Rows)
                    this.cboBatchPeriod.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()), dr[1].ToString(), dr[2].ToString()));
            }
        }

        /// <summary>
        /// Set the batch year
        /// </summary>
        private void SetBatchYear()
        {
            // The year comes from the selected institution key; assigning the text fires
            // txtBatchYear_TextChanged, which recomputes the dates and clinic year.
            this.txtBatchYear.Text = cGetFileCreateBatchYear.Execute(cGetWinRecsComboBoxKey.Execute(this.cboInstNum));
        }

        /// <summary>
        /// Set the bath period
        /// </summary>
        private void SetBatchPeriod()
        {
            cSetWinRecsComboBoxValue.Execute(this.cboBatchPeriod, cGetFileCreateBatchPeriod.Execute(cGetWinRecsComboBoxKey.Execute(this.cboInstNum)));
        }

        /// <summary>
        /// Set the batch date from and to
        /// </summary>
        private void SetBatchDates()
        {
            // The dates depend on the province from the profile, the batch year text and the
            // selected period value.
            cFileCreateBatchDatesQ query = new cFileCreateBatchDatesQ( this.CoreController.CoreControlDetail.Profile.GetProfileElement( eProfileElement.ProvinceNumber ),
                                                                       this.txtBatchYear.Text, cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod));
            query.SetBatchPeriodDates();
            // The same results go both to the editable boxes and to the Period fields, so later
            // edits in the boxes can be checked against the untouched period bounds.
            this.txtDateTo.Text = query.BatchDateTo;
            this.txtDateFrom.Text = query.BatchDateFrom;
            this.PeriodDateTo = query.BatchDateTo;
            this.PeriodDateFrom = query.BatchDateFrom;
        }

        /// <summary>
        /// Set the fiscal clinic year
        /// </summary>
        private void SetClinicFiscalYear()
        {
            // The fiscal year is derived from the institution, the parsed batch year, the CCRS
            // clinic submission date and the current time, so the same inputs can yield a
            // different year depending on when this runs.
            int ClinicFiscalYear = cCommonMethods.GetClinicFileFiscalYear(this.CoreController,
                    cGetWinRecsComboBoxKey.Execute(this.cboInstNum), cCommonMethods.ParseInteger(this.txtBatchYear.Text),
                    cCommonMethods.ClinicSubmissionDateCCRS, DateTime.Now);

            this.txtClinicYear.Text = ClinicFiscalYear.ToString();
        }

        /// <summary>
        /// Set the enabled status of the settings controls
        /// </summary>
        /// <param name="enabled">TRue is enabled, else false</param>
        private void EnableSettingControls(bool enabled)
        {
            // Only these five inputs are toggled; the two checkboxes stay editable while the
            // settings are locked.
            this.cboInstNum.Enabled = enabled;
            this.txtBatchYear.Enabled = enabled;            
            this.cboBatchPeriod.Enabled = enabled;
            this.txtDateFrom.Enabled = enabled;
            this.txtDateTo.Enabled = enabled;            
        }

        /// <summary>
        /// Determine if required file settings are set
        /// </summary>
        /// <returns>True if all settings are valide and set, else false</returns>
        private bool CheckFileSettings()
        {
            // Besides institution, year and period, this also rejects date boxes that do not hold
            // valid dates, though the message names only the first three.
            if (cGetWinRecsComboBoxKey.Execute(this.cboInstNum) <= 0 ||
                this.txtBatchYear.Text.Trim().Length == 0 ||
                cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod).Trim().Length == 0 ||
                cCommonMethods.IsDate(this.txtDateFrom.Text) == false ||
                cCommonMethods.IsDate(this.txtDateTo.Text) == false)
            {
                cShowMessageWindow.Execute(eMessageType.Error, "Cannot create CIHI MDS (CCRS) submission file without Institution Number, Batch Year, or Batch Period");
                return false;
            }

            // DateDiffCompare is read as in the check below, where a positive result means the
            // first date falls before the second: a Date From one day before the period start, or
            // a Date To one day after the period end, is rejected, and empty period bounds fail
            // IsDate.
            if (cCommonMethods.IsDate(this.PeriodDateFrom) == false || cCommonMethods.IsDate(this.PeriodDateTo) == false ||
                cCommonMethods.DateDiffCompare(this.txtDateFrom.Text, this.PeriodDateFrom) > 0 ||
                cCommonMethods.DateDiffCompare(this.PeriodDateTo, this.txtDateTo.Text) > 0)
            {
                cShowMessageWindow.Execute(eMessageType.Error, "The selected date range must be within the batch year and period");
                return false;
            }

            if (cCommonMethods.DateDiffCompare(this.txtDateTo.Text, this.txtDateFrom.Text) > 0)
            {
                cShowMessageWindow.Execute(eMessageType.Error, "The Date From must be prior or equal to Date To");
                return false;
            }

            return true;
        }
        #endregion

        #region Events
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 0x100 is the Windows key-down message; Enter moves focus to the next control as Tab
            // would, and the message still goes on to the base handler.
            if (m.Msg == 0x100)
            {
                if ((int) m.WParam == (int) Keys.Enter)
                    this.ProcessTabKey(true);
            }
            
            return base.ProcessKeyPreview(ref m);
        }
               
        /// <summary>
        /// The clear settings button was clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Confirmation is only asked when settings are loaded; otherwise the reset goes ahead
            // at once.
            if (this.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded && cShowMessageWindow.Execute(
                eMessageType.Question, "This is will re-set and cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO)
                return;

            this.BatchFileSettings.Reset();
            this.AlreadyReverify = false;
            this.EnableSettingControls(true);

            // Listeners are told after the controls are unlocked, so the host sees an editable
            // control.
            this.OnFileSettingsReset();
        }

        private void cboInstNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The year is set first so its text change computes dates with the new year, then the
            // period change recomputes them for the new period, and the clinic year last uses the
            // new year.
            this.SetBatchYear();
            this.SetBatchPeriod();
            this.SetClinicFiscalYear();
        }

        private void txtBatchYear_TextChanged(object sender, EventArgs e)
        {
            // Dates are computed only once the year has at least four characters; a shorter year
            // clears every derived value, so the empty period bounds make CheckFileSettings reject
            // the settings rather than use stale dates.
            if (this.txtBatchYear.Text.Length >= 4)
            {
                this.SetBatchDates();
                this.SetClinicFiscalYear();
            }
            else
            {
                this.txtDateTo.Text = "";
                this.txtDateFrom.Text = "";
                this.PeriodDateTo = "";
                this.PeriodDateFrom = "";
                this.txtClinicYear.Text = "";
            }
        }

        private void cboBatchPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetBatchDates();
        }

        /// <summary>
        /// The file settings have been reset
        /// </summary>
        private void OnFileSettingsReset()
        {
            // The null check covers the case where no handler is subscribed.
            if (this.FileSettingsReset != null)
                this.FileSettingsReset();
        }
        #endregion
    }
}
