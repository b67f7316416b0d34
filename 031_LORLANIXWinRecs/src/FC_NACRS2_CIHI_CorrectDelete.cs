/*
 * A user control that gathers the settings for a CIHI NACRS Level 2 correction/delete batch file
 * (care type, institution, batch year and period, date range and a complete re-verify flag) and
 * commits them into a cBatchFileSettings object. Initialize fills the three combo boxes from
 * lookups, wires the change handlers, then restores either the user's saved choices or a given
 * settings object. Choosing an institution sets batch year and period, and year or period changes
 * recompute the date range and the period bounds. SyncSettings validates and builds the settings
 * once and locks the inputs; btnClear undoes this and raises FileSettingsReset.
 */
using System;
using System.Windows.Forms;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using System.Data;

namespace LORLANIX.WinRecs
{
    public partial class FC_NACRS2_CIHI_CorrectDelete : UserControl
    {
        #region Events

        /// <summary>
        /// Raised by btnClear_Click after the settings are reset, so a host can react to the
        /// unlocked form.
        /// </summary>
        public event FileSettingsResetHandler FileSettingsReset;

        #endregion

        #region Class Members

        private ToolTip ToolTip = new ToolTip();

        #endregion

        #region Constructor

        public FC_NACRS2_CIHI_CorrectDelete()
        {
            InitializeComponent();

            ToolTip.SetToolTip(btnClear, "Reset File Settings");
            // Clear stays disabled until SyncSettings has built settings, since before that there
            // is nothing to reset.
            AlreadyReverify = false;
            btnClear.Enabled = false;
            
        }

        #endregion

        #region Properties

        /// <summary>
        /// Set by Initialize; the fill methods, SetBatchDates and SyncSettings all rely on
        /// Initialize having run first.
        /// </summary>
        private ICoreController CoreController { get; set; }

        /// <summary>
        /// Records that a checked re-verify was already accepted by CheckCompleteReverify for the
        /// current settings; cleared by btnClear_Click.
        /// </summary>
        private bool AlreadyReverify { get; set; }

        /// <summary>
        /// Period bounds computed by SetBatchDates, kept apart from the editable date boxes so
        /// CheckFileSettings can require the typed range to stay inside them.
        /// </summary>
        private string PeriodDateFrom { get; set; }

        private string PeriodDateTo { get; set; }

        /// <summary>
        /// Always the fresh object made in Initialize; the batchFileSettings argument only seeds
        /// the control values.
        /// </summary>
        public cBatchFileSettings BatchFileSettings { get; private set; }

        #endregion

        #region Publics Methods

        public void Initialize(ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            this.CoreController = coreController;
            this.BatchFileSettings = new cBatchFileSettings(coreController, eModuleType.NACRS);

            // Lists are filled before the change handlers are attached, so populating them does
            // not trigger year, period or date recalculation.
            this.FillCareType();
            this.FillInstitution();
            this.FillBatchPeriod();
            this.btnClear.Click += new EventHandler(btnClear_Click);
            this.cboInstNum.SelectedIndexChanged += new EventHandler(cboInstNum_SelectedIndexChanged);
            this.txtBatchYear.TextChanged += new EventHandler(txtBatchYear_TextChanged);
            this.cboBatchPeriod.SelectedIndexChanged += new EventHandler(cboBatchPeriod_SelectedIndexChanged);

            if (batchFileSettings == null)
            {
                // With no prior settings, the last care type and institution saved by SyncSettings
                // are restored; a care type that parses to 0, such as a missing setting, falls
                // back to key 320.
                int careType = cCommonMethods.ParseInteger(this.CoreController.CoreControlDetail.User.UserSettings["fcCareTypeNACRS2C"]);
                if (careType == 0)
                    careType = 320;
                cSetWinRecsComboBoxKey.Execute(this.cboCareType, careType);

                int instSysNum = cCommonMethods.ParseInteger(this.CoreController.CoreControlDetail.User.UserSettings["fcInstNumNACRS2C"]);
                if (instSysNum > 0)
                {
                    cSetWinRecsComboBoxKey.Execute(this.cboInstNum, instSysNum);
                }
            }
            else
            {
                // Controls are set institution, year, period, then dates, so if the handlers fire
                // on these changes the stored dates are written last and override the computed
                // ones.
                this.chkReVerify.Checked = batchFileSettings.CompleteReVerify;
                cSetWinRecsComboBoxValue.Execute(this.cboCareType, batchFileSettings.CareType);
                cSetWinRecsComboBoxKey.Execute(this.cboInstNum, batchFileSettings.InstitutionSystem);
                this.txtBatchYear.Text = batchFileSettings.BatchYear;
                cSetWinRecsComboBoxValue.Execute(this.cboBatchPeriod, batchFileSettings.SelectBatchPeriod);
                this.txtDateFrom.Text = batchFileSettings.DateFrom;
                this.txtDateTo.Text = batchFileSettings.DateTo;
            }
        }

        /// <summary>
        /// The create flag and re-verify box are copied on every call, but settings are built only
        /// while NotLoaded; false is returned only when validation fails.
        /// </summary>
        public bool SyncSettings(bool isCreate)
        {
            this.BatchFileSettings.IsFileCreate = isCreate;
            this.BatchFileSettings.CompleteReVerify = cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(this.chkReVerify));

            if (this.BatchFileSettings.SettingStatus == eFileSettingStatus.NotLoaded)
            {
                if (!this.CheckFileSettings()) { return false; }

                // The sequence name joins the year text and period value, e.g. year "2024" and
                // period value "P" give "NACRS_Submit_Sequence_2024P"; the batch year is passed
                // twice.
                this.BatchFileSettings.Build(eFileCreateType.NACRS2_CIHI_CorrectDelete,
                    "NACRS_Submit_Sequence_" + this.txtBatchYear.Text + cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod),
                    eEditLibrary.System, false, false, cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(this.chkReVerify)),
                    cGetWinRecsComboBoxValue.Execute(this.cboCareType), cGetWinRecsComboBoxKey.Execute(this.cboInstNum),
                    cGetWinRecsComboBoxValue.Execute(this.cboInstNum), this.txtBatchYear.Text, this.txtBatchYear.Text,
                    cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod), this.txtDateFrom.Text, this.txtDateTo.Text,
                    this.PeriodDateFrom, this.PeriodDateTo, "", @"\NACRS2\Correct", eMaintenanceWorkType.FileNACRS2_CIHI_CorrectDelete,
                    cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod));

                // Once built, inputs lock and Clear is enabled; the care type key and institution
                // key are saved for the next Initialize.
                this.EnableSettingControls(false);
                this.btnClear.Enabled = true;
                this.CoreController.CoreControlDetail.User.UserSettings["fcCareTypeNACRS2C"] = cGetWinRecsComboBoxKey.Execute(this.cboCareType).ToString();
                this.CoreController.CoreControlDetail.User.UserSettings["fcInstNumNACRS2C"] = this.BatchFileSettings.InstitutionSystem.ToString();
            }

            return true;
        }

        /// <summary>
        /// With the box checked, the first call only records the run; later calls ask whether to
        /// turn it off and uncheck it on Yes, otherwise it stays on.
        /// </summary>
        public void CheckCompleteReverify()
        {
            if (!this.chkReVerify.Checked) { return; }
            if (AlreadyReverify && cShowMessageWindow.Execute(eMessageType.Question, "The complete reverify option has already been run for this batch. Would you like to turn it off?") == eMessageResponse.Yes) 
            { 
                this.chkReVerify.Checked = false;
                return;
            }

            this.AlreadyReverify = true;
        }

        #endregion

        #region Local Methods

        #region Fill ComboBox

        /// <summary>
        /// Each row becomes an item with key from column 0, value from column 1 and display from
        /// column 2; a null or empty result leaves the list empty.
        /// </summary>
        private void FillCareType()
        {
            this.cboCareType.DropDownHeight = 500;
            this.cboCareType.Items.Clear();

            using (DataSet ds = cGetLookUpList.Execute("AmcareTypeL1", ""))
            {
                if (ds == null || ds.Tables[0].Rows.Count == 0) { return; }

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    this.cboCareType.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()), dr[1].ToString(), dr[2].ToString()));
                }
            }
        }

        /// <summary>
        /// Rows prefer columns 3 and 4 for value and display, falling back to columns 1 and 2 when
        /// either is blank; the key always comes from column 0.
        /// </summary>
        private void FillInstitution()
        {
            this.cboInstNum.DropDownHeight = 500;
            this.cboInstNum.Items.Clear();

            using (DataSet ds = cGetLookUpTable.Execute("INST_LookUp", ((int)eModuleType.NACRS).ToString(), this.CoreController))
            {
                if (ds == null || ds.Tables[0].Rows.Count == 0) { return; }

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    string value = dr[3].ToString().Trim();
                    string display = dr[4].ToString().Trim();
                    if (value.Length == 0 || display.Length == 0)
                    {
                        value = dr[1].ToString().Trim();
                        display = dr[2].ToString().Trim();
                    }

                    this.cboInstNum.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()), value, display));
                }                
            }
        }

        private void FillBatchPeriod()
        {
            this.cboBatchPeriod.DropDownHeight = 500;
            this.cboBatchPeriod.Items.Clear();

            using (DataSet ds = cGetLookUpList.Execute("BatchPeriod", ""))
            {
                if (ds == null || ds.Tables[0].Rows.Count == 0) { return; }

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    this.cboBatchPeriod.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()), dr[1].ToString(), dr[2].ToString()));
                }
            }
        }

        #endregion

        private void SetBatchYear()
        {
            // The batch year depends only on the selected institution key.
            this.txtBatchYear.Text = cGetFileCreateBatchYear.Execute(cGetWinRecsComboBoxKey.Execute(this.cboInstNum));
        }

        private void SetBatchPeriod()
        {
            cSetWinRecsComboBoxValue.Execute(this.cboBatchPeriod, cGetFileCreateBatchPeriod.Execute(cGetWinRecsComboBoxKey.Execute(this.cboInstNum)));
        }

        private void SetBatchDates()
        {
            // Dates come from the profile's province number, the year text and the period value,
            // and are copied both to the boxes and to the period bounds.
            cFileCreateBatchDates fileCreateBatchDates = new cFileCreateBatchDates(this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber), this.txtBatchYear.Text, cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod));
            fileCreateBatchDates.SetBatchPeriodDates();

            this.txtDateTo.Text = fileCreateBatchDates.BatchDateTo;
            this.txtDateFrom.Text = fileCreateBatchDates.BatchDateFrom;
            this.PeriodDateTo = fileCreateBatchDates.BatchDateTo;
            this.PeriodDateFrom = fileCreateBatchDates.BatchDateFrom;
        }

        private void EnableSettingControls(bool enabled)
        {
            this.cboInstNum.Enabled = enabled;
            this.txtBatchYear.Enabled = enabled;
            this.cboBatchPeriod.Enabled = enabled;
            this.cboCareType.Enabled = enabled;
            this.txtDateFrom.Enabled = enabled;
            this.txtDateTo.Enabled = enabled;
        }

        /// <summary>
        /// Checks run in order: required fields and parseable dates, typed range inside the period
        /// bounds, then Date From not after Date To; the first failure shows a warning and stops.
        /// Blank period bounds fail the second check.
        /// </summary>
        private bool CheckFileSettings()
        {
            if (cGetWinRecsComboBoxKey.Execute(this.cboInstNum) <= 0 ||
                this.txtBatchYear.Text.Trim().Length == 0 ||
                cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod).Trim().Length == 0 ||
                !cCommonMethods.IsDate(this.txtDateFrom.Text) ||
                !cCommonMethods.IsDate(this.txtDateTo.Text))
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "Cannot create CIHI NACRS Level 2 correction/delete file without Institution Number, Batch Year, or Batch Period");

                return false;
            }
            if (!(cCommonMethods.IsDate(this.PeriodDateFrom) &&
                cCommonMethods.IsDate(this.PeriodDateTo) &&
                cCommonMethods.DateDiffCompare(this.txtDateFrom.Text, this.PeriodDateFrom) <= 0 &&
                cCommonMethods.DateDiffCompare(this.PeriodDateTo, this.txtDateTo.Text) <= 0))
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "The selected date range must be within the batch year and period");

                return false;
            }
            if (cCommonMethods.DateDiffCompare(this.txtDateTo.Text, this.txtDateFrom.Text) > 0)
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "The Date From must be prior or equal to Date To");

                return false;
            }

            return true;
        }

        #endregion

        #region Overrides

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // On a key-down message for Enter, focus moves to the next control as Tab would; the
            // message still goes on to the base handler.
            if (m.Msg == 256 && (int)m.WParam == (int)Keys.Return)
            {
                this.ProcessTabKey(true);
            }

            return base.ProcessKeyPreview(ref m);
        }

        #endregion

        #region Events

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Confirmation is asked only when settings are Loaded; answering No leaves everything
            // unchanged.
            if (this.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "This is will re-set and cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO)
                {
                    return;
                }
            }

            // The re-verify flag is cleared with the settings, so the next CheckCompleteReverify
            // counts as a first run.
            this.BatchFileSettings.Reset();
            this.AlreadyReverify = false;
            this.EnableSettingControls(true);

            this.OnFileSettingsReset();
        }

        private void cboInstNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetBatchYear();
            this.SetBatchPeriod();
        }

        private void txtBatchYear_TextChanged(object sender, EventArgs e)
        {
            // Dates are only computed once the year has at least four characters; typing "202"
            // clears the boxes and bounds, "2024" fills them.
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
            // Dates are recomputed for the new period with whatever year text is present.
            this.SetBatchDates();
        }

        private void OnFileSettingsReset()
        {
            // Skips raising when no handler is attached.
            if (this.FileSettingsReset != null)
            {
                this.FileSettingsReset();
            }
        }

        #endregion
    }
}
