using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;
using System.Data;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    public partial class FC_IAR_MHRS_CIHI_File : UserControl
    {
        private readonly ToolTip ToolTip = new ToolTip();

        public FC_IAR_MHRS_CIHI_File()
        {
            InitializeComponent();
            ToolTip.SetToolTip(btnClear, "Reset File Settings");
            // Reset stays disabled until SyncSettings builds the settings.
            btnClear.Enabled = false;
        }

        /// <summary>
        /// Gets the core controller reference
        /// </summary>
        private ICoreController CoreController { get; set; }
        /// <summary>
        /// Flags re-verify batch has been run already
        /// </summary>
        private bool AlreadyReverify { get; set; }
        /// <summary>
        /// Gets or sets the batch period date from
        /// </summary>
        private string PeriodDateFrom { get; set; }
        /// <summary>
        /// Gets or sets the batch period date to
        /// </summary>
        private string PeriodDateTo { get; set; }
        /// <summary>
        /// Gets the current file settings
        /// </summary>
        public cBatchFileSettings BatchFileSettings { get; private set; }

        /// <summary>
        /// Event raised if the file settings have been reset
        /// </summary>
        public event FileSettingsResetHandler FileSettingsReset;

        /// <summary>
        /// Initialize the contol
        /// </summary>
        /// <param name="coreController">Core Controller</param>
        /// <param name="batchFileSettings">Batch File Settings object</param>
        public void Initialize(ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            CoreController = coreController;
            // A fresh settings object is always created; the batchFileSettings argument only seeds
            // the controls below and is never stored.
            BatchFileSettings = new cBatchFileSettings(coreController, eModuleType.MHRS);
            FillInstitution();
            FillBatchPeriod();

            // Handlers are attached after both combo boxes are filled, so filling them never fires
            // a refresh. They are attached before the saved values are restored, so restoring them
            // does fire one.
            btnClear.Click += new System.EventHandler(btnClear_Click);
            cboInstNum.SelectedIndexChanged += new System.EventHandler(cboInstNum_SelectedIndexChanged);
            txtBatchYear.TextChanged += new EventHandler(txtBatchYear_TextChanged);
            cboBatchPeriod.SelectedIndexChanged += new EventHandler(cboBatchPeriod_SelectedIndexChanged);

            if (batchFileSettings == null)
            {
                int intInstNum = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["fcInstNumIAR_MHRS"]);
                if (intInstNum > 0)
                {
                    cSetWinRecsComboBoxKey.Execute(cboInstNum, intInstNum);
                }
            }
            else
            {
                chkReVerify.Checked = batchFileSettings.CompleteReVerify;
                // Selecting the institution fires its handler, which recomputes year, period and
                // dates. The saved year, period and dates are assigned after it so the saved
                // values win. The dates come last because each year or period change recomputes
                // them.
                cSetWinRecsComboBoxKey.Execute(cboInstNum, batchFileSettings.InstitutionSystem);
                txtBatchYear.Text = batchFileSettings.BatchYear;
                cSetWinRecsComboBoxValue.Execute(cboBatchPeriod, batchFileSettings.SelectBatchPeriod);
                txtDateFrom.Text = batchFileSettings.DateFrom;
                txtDateTo.Text = batchFileSettings.DateTo;
            }
        }
        /// <summary>
        /// Sync all the file settings if not previously started
        /// </summary>        
        /// <returns>True/False</returns>
        public bool SyncSettings(bool isCreate)
        {
            BatchFileSettings.IsFileCreate = isCreate;
            // This runs on every call, even after the settings are built, so later changes to the
            // checkbox still reach the settings. The checkbox is never locked.
            BatchFileSettings.CompleteReVerify = cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkReVerify));
            // Settings are built only once. Later calls return true without re-validating until
            // btnClear resets the status.
            if (BatchFileSettings.SettingStatus == eFileSettingStatus.NotLoaded)
            {
                if (!CheckFileSettings())
                {
                    return false;
                }
                string quarter = cGetBatchQuarter.Execute(cGetWinRecsComboBoxValue.Execute(cboBatchPeriod));
                // The sequence name joins the batch year and the quarter with no separator.
                BatchFileSettings.Build(eFileCreateType.MHRS_IAR_File,
                                        "MHRS_IAR_Submit_Sequence_" + txtBatchYear.Text + quarter,
                                        eEditLibrary.System,
                                        false,
                                        false,
                                        cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkReVerify)),
                                        "",
                                        cGetWinRecsComboBoxKey.Execute(cboInstNum),
                                        cGetWinRecsComboBoxValue.Execute(cboInstNum),
                                        txtBatchYear.Text,
                                        txtClinicYear.Text,
                                        quarter,
                                        txtDateFrom.Text,
                                        txtDateTo.Text,
                                        PeriodDateFrom,
                                        PeriodDateTo,
                                        txtLastFileDate.Text,
                                        "\\IAR\\Submit", eMaintenanceWorkType.FileMHRS_IAR_InsertUpdate,
                                        cGetWinRecsComboBoxValue.Execute(cboBatchPeriod));
                // Inputs stay locked while the built settings are in force, so what is shown
                // matches them until a reset.
                EnableSettingControls(false);
                btnClear.Enabled = true;
                CoreController.CoreControlDetail.User.UserSettings["fcInstNumIAR_MHRS"] = BatchFileSettings.InstitutionSystem.ToString();
            }
            return true;
        }
        /// <summary>
        /// Checks if the re-verify option needs turning off
        /// </summary>
        public void CheckCompleteReverify()
        {
            // The first call with the box ticked only records that a re-verify ran. Later calls
            // ask whether to turn it off. Nothing happens when submitted records are included.
            if (chkReVerify.Checked && !BatchFileSettings.IncludeSubmitted)
            {
                if (AlreadyReverify)
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "The complete reverify option has already been run for this batch. Would you like to turn it off?") == eMessageResponse.Yes)
                    {
                        chkReVerify.Checked = false;
                    }
                }
                else
                {
                    AlreadyReverify = true;
                }
            }
        }
        /// <summary>
        /// Fills the institution combo box
        /// </summary>
        private void FillInstitution()
        {
            cboInstNum.DropDownHeight = 500;
            cboInstNum.Items.Clear();
            DataSet ds = cGetLookUpTable.Execute("INST_LookUp", ((int)eModuleType.MHRS).ToString(), CoreController);
            using (ds)
            {
                // A using block on a null DataSet disposes nothing, so the null check is still
                // needed before Tables[0] is read.
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        string code = dr[3].ToString().Trim();
                        string description = dr[4].ToString().Trim();
                        // Columns 3 and 4 are preferred. If either is blank, both fall back to
                        // columns 1 and 2 so the code and description always come from the same pair.
                        // Column 0 is the integer key.
                        if (code.Length == 0 || description.Length == 0)
                        {
                            code = dr[1].ToString().Trim();
                            description = dr[2].ToString().Trim();
                        }
                        cboInstNum.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()), code, description));
                    }
                }
            }
        }
        /// <summary>
        /// Fills the batch period combo box
        /// </summary>
        private void FillBatchPeriod()
        {
            cboBatchPeriod.DropDownHeight = 500;
            cboBatchPeriod.Items.Clear();
            DataSet ds = cGetLookUpList.Execute("BatchPeriodQ", "");
            using (ds)
            {
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        cboBatchPeriod.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()), dr[1].ToString(), dr[2].ToString()));
                    }
                }
            }
        }
        /// <summary>
        /// Sets the batch year
        /// </summary>
        private void SetBatchYear()
        {
            txtBatchYear.Text = cGetFileCreateBatchYear.Execute(cGetWinRecsComboBoxKey.Execute(cboInstNum));
        }
        /// <summary>
        /// Sets the batch period
        /// </summary>
        private void SetBatchPeriod()
        {
            cSetWinRecsComboBoxValue.Execute(cboBatchPeriod, cGetFileCreateBatchPeriod.Execute(cGetWinRecsComboBoxKey.Execute(cboInstNum)));
        }
        /// <summary>
        /// Sets batch date from and to dates
        /// </summary>
        private void SetBatchDates()
        {
            //Get batch date from / to
            cFileCreateBatchDatesQ DatesQ = new cFileCreateBatchDatesQ(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber), txtBatchYear.Text, cGetWinRecsComboBoxValue.Execute(cboBatchPeriod));
            DatesQ.SetBatchPeriodDates();
            txtDateTo.Text = DatesQ.BatchDateTo;
            txtDateFrom.Text = DatesQ.BatchDateFrom;
            // The computed period bounds are kept apart from the editable date boxes. The user may
            // narrow the range, but CheckFileSettings holds it inside these bounds.
            PeriodDateTo = DatesQ.BatchDateTo;
            PeriodDateFrom = DatesQ.BatchDateFrom;
        }
        /// <summary>
        /// Sets the clinic file fiscal year
        /// </summary>
        private void SetClinicFiscalYear()
        {
            int year = cCommonMethods.GetClinicFileFiscalYear(CoreController, cGetWinRecsComboBoxKey.Execute(cboInstNum), cCommonMethods.ParseInteger(txtBatchYear.Text), cCommonMethods.ClinicSubmissionDateMHRS, DateTime.Now);
            txtClinicYear.Text = year.ToString();
        }
        /// <summary>
        /// Set the last file date for the selected period
        /// </summary>
        private void SetLastFileDate()
        {
            txtLastFileDate.Text = cGetLastFileDate_CIHI_IAR_MHRS.Execute(cGetWinRecsComboBoxKey.Execute(cboInstNum), txtDateFrom.Text, txtDateTo.Text);
        }
        /// <summary>
        /// Enables or disables the setting controls
        /// </summary>
        /// <param name="enabled">True/False</param>
        private void EnableSettingControls(bool enabled)
        {
            cboInstNum.Enabled = enabled;
            txtBatchYear.Enabled = enabled;
            cboBatchPeriod.Enabled = enabled;
            txtDateFrom.Enabled = enabled;
            txtDateTo.Enabled = enabled;
        }
        /// <summary>
        /// Checks file setting values are valid
        /// </summary>
        /// <returns></returns>
        private bool CheckFileSettings()
        {
            if (cGetWinRecsComboBoxKey.Execute(cboInstNum) <= 0 ||
                txtBatchYear.Text.Trim().Length == 0 ||
                cGetWinRecsComboBoxValue.Execute(cboBatchPeriod).Trim().Length == 0 ||
                !cCommonMethods.IsDate(txtDateFrom.Text) ||
                !cCommonMethods.IsDate(txtDateTo.Text))
            {
                cShowMessageWindow.Execute(eMessageType.Information, "Cannot create CIHI IAR MHRS submission file without Institution Number, Batch Year, or Batch Period");
                return false;
            }
            // Empty period bounds fail here. They are cleared when the batch year is shorter than
            // four characters. Only a result above zero fails, so dates equal to a bound pass.
            if (!cCommonMethods.IsDate(PeriodDateFrom) ||
                !cCommonMethods.IsDate(PeriodDateTo) ||
                cCommonMethods.DateDiffCompare(txtDateFrom.Text, PeriodDateFrom) > 0 ||
                cCommonMethods.DateDiffCompare(PeriodDateTo, txtDateTo.Text) > 0)
            {
                cShowMessageWindow.Execute(eMessageType.Information, "The selected date range must be within the batch year and period");
                return false;
            }
            // Equal From and To dates are accepted.
            if (cCommonMethods.DateDiffCompare(txtDateTo.Text, txtDateFrom.Text) > 0)
            {
                cShowMessageWindow.Execute(eMessageType.Information, "The Date From must be prior or equal to Date To");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Change the normal behaviour of the enter key so that it tabs rather than generate a carriage return on a text area box
        /// </summary>        
        /// <returns></returns>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 0x100 is the Windows key-down message. Enter is turned into a forward tab, and the
            // message is still passed to the base handler.
            if (m.Msg == 0x100)
            {
                if (m.WParam.ToInt32() == (int)Keys.Enter)
                {
                    this.ProcessTabKey(true);
                }
            }
            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// Clear button clicked, reset the file settings
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // A confirmation is asked only when the status is Loaded. In any other status the
            // reset goes ahead without asking.
            if ((BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded &&
                cShowMessageWindow.Execute(eMessageType.Question, "This is will re-set and cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO))
            {
                return;
            }

            BatchFileSettings.Reset();
            // The flag is cleared so the next batch's first re-verify check does not prompt.
            AlreadyReverify = false;
            EnableSettingControls(true);
            OnFileSettingsReset();
        }
        /// <summary>
        /// The institution selection has changed, refresh the batch year and period
        /// </summary>
        private void cboInstNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Setting the year fires txtBatchYear_TextChanged, and setting the period fires
            // cboBatchPeriod_SelectedIndexChanged. Both recompute the dates, so the clinic year
            // and last file date are computed again here after both.
            SetBatchYear();
            SetBatchPeriod();
            SetClinicFiscalYear();
            SetLastFileDate();
        }
        /// <summary>
        /// Batch year has changed, so refresh the dates
        /// </summary>
        private void txtBatchYear_TextChanged(object sender, EventArgs e)
        {
            // Dates are computed only once at least four characters are typed, so partial years do
            // nothing. Shorter text clears every derived field, which makes CheckFileSettings
            // fail.
            if (txtBatchYear.Text.Length >= 4)
            {
                SetBatchDates();
                SetClinicFiscalYear();
                SetLastFileDate();
            }
            else
            {
                txtDateTo.Text = "";
                txtDateFrom.Text = "";
                PeriodDateTo = "";
                PeriodDateFrom = "";
                txtClinicYear.Text = "";
                txtLastFileDate.Text = "";
            }
        }
        /// <summary>
        /// The batch period has changed so refresh the dates
        /// </summary>
        private void cboBatchPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetClinicFiscalYear();
            SetBatchDates();
            // The last file date reads the date boxes, so it must follow SetBatchDates.
            SetLastFileDate();
        }
        /// <summary>
        /// Raise the event that all the file settings have been reset
        /// </summary>
        private void OnFileSettingsReset()
        {
            FileSettingsReset?.Invoke();
        }
    }
}
