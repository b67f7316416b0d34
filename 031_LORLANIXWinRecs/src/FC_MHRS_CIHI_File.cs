/*
 * Collects the settings for an MHRS submission batch file (institution, batch year, quarter
 * period, date range, and the keep-disabled and re-verify flags) and packs them into a
 * cBatchFileSettings. Initialize must run first: it fills both combo boxes, attaches the change
 * handlers, then restores either the last institution used or a passed-in settings object.
 * Choosing an institution sets the batch year and period, and a year or period change sets the
 * date range, which is also kept as the bounds the entered dates must stay inside. SyncSettings
 * validates and builds the settings once, then locks the inputs until the clear button resets them
 * and raises FileSettingsReset.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    public partial class FC_MHRS_CIHI_File : UserControl
    {
        public FC_MHRS_CIHI_File()
        {
            InitializeComponent();

            ToolTip.SetToolTip(btnClear, "Reset File Settings");
            // There is nothing to reset until SyncSettings has built the settings, which is where
            // the button is enabled.
            btnClear.Enabled = false;
        }

        public event FileSettingsResetHandler FileSettingsReset;

        private readonly ToolTip ToolTip = new ToolTip();
        private LORLANIX.ClassInterfaces.ICoreController CoreController { get; set; }
        /// <summary>
        /// Set by CheckCompleteReverify the first time it runs with re-verify on, and cleared by
        /// the clear button.
        /// </summary>
        private bool AlreadyReverify { get; set; }
        /// <summary>
        /// Together with PeriodDateTo, holds the computed period bounds apart from the editable
        /// date boxes, so CheckFileSettings can require the entered range to lie within them; both
        /// are empty while the batch year has fewer than four characters.
        /// </summary>
        private string PeriodDateFrom { get; set; }
        private string PeriodDateTo { get; set; }
        public cBatchFileSettings BatchFileSettings { get; private set; }

        /// <summary>
        /// The passed settings only restore control values; BatchFileSettings always gets a fresh
        /// MHRS object, so a null argument is allowed.
        /// </summary>
        public void Initialize(ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            CoreController = coreController;
            BatchFileSettings = new cBatchFileSettings(coreController, eModuleType.MHRS);

            // The lookup inside FillInstitution goes through CoreController, so this must follow
            // the assignment above; both lists are filled before any handler is attached.
            FillInstitution();
            FillBatchPeriod();

            btnClear.Click += btnClear_Click;

            cboInstNum.SelectedIndexChanged += cboInstNum_SelectedIndexChanged;
            txtBatchYear.TextChanged += txtBatchYear_TextChanged;
            cboBatchPeriod.SelectedIndexChanged += cboBatchPeriod_SelectedIndexChanged;

            // Because the handlers are attached above, the assignments below can trigger the
            // derived year, period, date and clinic year values; the saved dates are assigned last
            // so they replace the derived ones.
            if (batchFileSettings == null)
            {
                // Written back by SyncSettings on each successful build; zero or less leaves no
                // institution selected.
                int instNum = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["fcInstNumMHRS"]);
                if (instNum > 0)
                {
                    cSetWinRecsComboBoxKey.Execute(cboInstNum, instNum);
                }
            }
            else
            {
                chkKeepDisabled.Checked = batchFileSettings.KeepDisabledValue;
                chkReVerify.Checked = batchFileSettings.CompleteReVerify;
                cSetWinRecsComboBoxKey.Execute(cboInstNum, batchFileSettings.InstitutionSystem);
                txtBatchYear.Text = batchFileSettings.BatchYear;
                cSetWinRecsComboBoxValue.Execute(cboBatchPeriod, batchFileSettings.SelectBatchPeriod);
                txtDateFrom.Text = batchFileSettings.DateFrom;
                txtDateTo.Text = batchFileSettings.DateTo;
            }
        }

        /// <summary>
        /// Returns false after showing a message when the keep-disabled flag is set for a create or
        /// the fields fail CheckFileSettings; otherwise returns true.
        /// </summary>
        public bool SyncSettings(bool isCreate)
        {
            if (isCreate &&
                cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkKeepDisabled)))
            {
                cShowMessageWindow.Execute(eMessageType.Information,
                    "The Keep Disabled Values option can not be used if the file is being created");
                return false;
            }
            
            BatchFileSettings.IsFileCreate = isCreate;
            BatchFileSettings.KeepDisabledValue = cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkKeepDisabled));
            BatchFileSettings.CompleteReVerify = cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkReVerify));

            // Once settings exist, only the three flags above are updated and nothing is rebuilt;
            // the checkboxes stay enabled after the lock, so these flags remain the only editable
            // part.
            if (BatchFileSettings.SettingStatus != eFileSettingStatus.NotLoaded)
            {
                return true;
            }

            if (!CheckFileSettings())
            {
                return false;
            }

            // The file name is the batch year text followed directly by this quarter string, with
            // no separator.
            string batchQuarter = cGetBatchQuarter.Execute(cGetWinRecsComboBoxValue.Execute(cboBatchPeriod));

            BatchFileSettings.Build(eFileCreateType.MHRS_CIHI_File,
                "MHRS_Submit_Sequence_" + txtBatchYear.Text + batchQuarter, //file name
                eEditLibrary.System,
                false, //IsManuallySelect
                cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkKeepDisabled)), //KeepDisabledValue
                cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkReVerify)), //CompleteReverify
                "", //Grouper UFP_CompressUsageType
                cGetWinRecsComboBoxKey.Execute(cboInstNum), //InstitutionNumberKey
                cGetWinRecsComboBoxValue.Execute(cboInstNum), //InstitutionNumber
                txtBatchYear.Text, //BatchYear, batchYear
                txtClinicYear.Text, //ClinicYear, clinicYear
                batchQuarter, //BatchPeriod, quarter
                txtDateFrom.Text, // DateFrom, date
                txtDateTo.Text, //DateTo, dateTo
                PeriodDateFrom, //PeriodDateFrom, codeDateFrom
                PeriodDateTo, //PeriodDateTo, codeDateTo
                "", //FilterWhereField
                "\\MHRS\\" + "Submit", //BatchFolder
                eMaintenanceWorkType.FileMHRS_CIHI_InsertUpdate, //FileMaintenanceWorkType
                cGetWinRecsComboBoxValue.Execute(cboBatchPeriod)); //BatchPeriodQCode)

            // Locks the inputs the build used until btnClear_Click unlocks them.
            EnableSettingControls(false);
            btnClear.Enabled = true;

            // Lets the next Initialize with null settings preselect this institution.
            CoreController.CoreControlDetail.User.UserSettings["fcInstNumMHRS"] = BatchFileSettings.InstitutionSystem.ToString();

            return true;
        }

        /// <summary>
        /// With re-verify on and submitted records not included, the first call only marks the
        /// batch as re-verified; a later call asks whether to turn it off, and answering anything
        /// but Yes keeps it on.
        /// </summary>
        public void CheckCompleteReverify()
        {
            if (!chkReVerify.Checked ||
                BatchFileSettings.IncludeSubmitted)
            {
                return;
            }

            if (AlreadyReverify &&
                cShowMessageWindow.Execute(eMessageType.Question, 
                "The complete reverify option has already been run for this batch. Would you like to turn it off?") == eMessageResponse.Yes)
            {
                chkReVerify.Checked = false;
            }
            else
            {
                AlreadyReverify = true;
                return;
            }
        }

        #region Private Methods

        private void FillInstitution()
        {
            cboInstNum.DropDownHeight = 500;
            cboInstNum.Items.Clear();

            // The using below disposes the set when the method ends, including on the early
            // return; a null or empty result leaves the list empty.
            var dataSet = cGetLookUpTable.Execute("INST_LookUp", 
            ((int)eModuleType.MHRS).ToString(), CoreController);

            using var _ = dataSet;

            if (dataSet == null ||
                dataSet.Tables[0].Rows.Count == 0)
            {
                return;
            }

            foreach (DataRow dataRow in dataSet.Tables[0].Rows)
            {
                // Columns 3 and 4 are used as a pair: if either is empty, both text and value come
                // from columns 1 and 2, while column 0 is always the key.
                string columnText = dataRow[3].ToString().Trim();
                string columnValue = dataRow[4].ToString().Trim();

                //fall back to columns 1 and 2 when 3 or 4 are empty
                if (columnText.Length == 0 ||
                    columnValue.Length == 0)
                {
                    columnText = dataRow[1].ToString().Trim();
                    columnValue = dataRow[2].ToString().Trim();
                }

                cboInstNum.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dataRow[0].ToString()), // combo box key
                    columnText, //column select
                    columnValue));  //column search
            }
        }

        private void FillBatchPeriod()
        {
            cboBatchPeriod.DropDownHeight = 500;
            cboBatchPeriod.Items.Clear();

            var dataSet = cGetLookUpList.Execute("BatchPeriodQ", "");

            using var _ = dataSet;

            if (dataSet == null ||
                dataSet.Tables[0].Rows.Count == 0)
            {
                return;
            }

            foreach (DataRow dataRow in dataSet.Tables[0].Rows)
            {
                // Unlike the institution list, these values are not trimmed.
                cboBatchPeriod.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dataRow[0].ToString()),
                    dataRow[1].ToString(),
                    dataRow[2].ToString()));
            }
        }

        private void SetBatchYear()
        {
            // Setting the text fires txtBatchYear_TextChanged, which in turn derives the dates and
            // clinic year.
            txtBatchYear.Text = cGetFileCreateBatchYear.Execute(cGetWinRecsComboBoxKey.Execute(cboInstNum));
        }

        private void SetBatchPeriod()
        {
            cSetWinRecsComboBoxValue.Execute(cboBatchPeriod, cGetFileCreateBatchPeriod.Execute(cGetWinRecsComboBoxKey.Execute(cboInstNum)));
        }

        /// <summary>
        /// Computes the period's start and end from the province, batch year and period code, and
        /// writes them both to the editable boxes and to the stored bounds.
        /// </summary>
        private void SetBatchDates()
        {
            var dates = new cFileCreateBatchDatesQ((CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber)), 
                txtBatchYear.Text, cGetWinRecsComboBoxValue.Execute(cboBatchPeriod));

            dates.SetBatchPeriodDates();

            txtDateTo.Text = dates.BatchDateTo;
            txtDateFrom.Text = dates.BatchDateFrom;

            PeriodDateTo = dates.BatchDateTo;
            PeriodDateFrom = dates.BatchDateFrom;
        }

        private void SetClinicFiscalYear()
        {
            // The result also depends on the MHRS submission date and the current time, so the
            // same inputs can give a different year on a different day.
            int clinicYear = cCommonMethods.GetClinicFileFiscalYear(CoreController, cGetWinRecsComboBoxKey.Execute(cboInstNum),
                cCommonMethods.ParseInteger(txtBatchYear.Text), cCommonMethods.ClinicSubmissionDateMHRS, DateTime.Now);

            txtClinicYear.Text = clinicYear.ToString();
        }

        private void EnableSettingControls(bool enabled)
        {
            cboInstNum.Enabled = enabled;
            txtBatchYear.Enabled = enabled;
            cboBatchPeriod.Enabled = enabled;
            txtDateFrom.Enabled = enabled;
            txtDateTo.Enabled = enabled;
        }

        /// <summary>
        /// Three checks run in order and the first failure shows its message and returns false:
        /// required fields and valid dates, the entered range inside the period bounds, then From
        /// not after To.
        /// </summary>
        private bool CheckFileSettings()
        {
            //date from and to are not null because they are set based on something else

            if (cGetWinRecsComboBoxKey.Execute(cboInstNum) <= 0 ||
                txtBatchYear.Text.Trim().Length == 0 ||
                cGetWinRecsComboBoxValue.Execute(cboBatchPeriod).Trim().Length == 0 ||
                !txtDateFrom.Text.IsDate() ||
                !txtDateTo.Text.IsDate())
            {
                cShowMessageWindow.Execute(eMessageType.Error,
                    "Cannot create CIHI MHRS submission file without Institution Number, Batch Year, or Batch Period");
                return false;
            }
            else if (!PeriodDateFrom.IsDate() ||
                !PeriodDateTo.IsDate() ||
                cCommonMethods.DateDiffCompare(txtDateFrom.Text, PeriodDateFrom) > 0 ||
                cCommonMethods.DateDiffCompare(PeriodDateTo, txtDateTo.Text) > 0)
            {
                cShowMessageWindow.Execute(eMessageType.Error,
                    "The selected date range must be within the batch year and period");
                return false;
            }
            else if (cCommonMethods.DateDiffCompare(txtDateTo.Text, txtDateFrom.Text) > 0)
            {
                cShowMessageWindow.Execute(eMessageType.Error, "The Date From must be prior or equal to Date To");
                return false;
            }

            return true;
        }

        #endregion Private Methods

        #region Key Event Handlers

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 0x0100 is the Windows key-down message and 13 the Enter key code; the message is
            // still passed to the base afterward.
            if (m.Msg == 0x0100 &&
                (uint)m.WParam == 13)
            {
                ProcessTabKey(true); //Enter moves to the next control
            }

            return base.ProcessKeyPreview(ref m);
        }

        #endregion Key Event Handlers

        #region UI Event Handlers
        
        private void btnClear_Click(object sender, EventArgs e)
        {
            // The confirmation is asked only when settings are Loaded; in any other state the
            // reset goes ahead without asking.
            if (BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded &&
                cShowMessageWindow.Execute(eMessageType.Question,
                "This is will re-set and cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO)
            {
                return;
            }

            BatchFileSettings.Reset();
            AlreadyReverify = false;

            EnableSettingControls(true);

            OnFileSettingsReset();
        }

        private void cboInstNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetBatchYear();
            SetBatchPeriod();
            SetClinicFiscalYear();
        }

        private void txtBatchYear_TextChanged(object sender, EventArgs e)
        {
            // A partial year such as "202" clears every derived value, and the fourth character
            // triggers the date and clinic year derivation.
            if (txtBatchYear.Text.Length >= 4)
            {
                SetBatchDates();
                SetClinicFiscalYear();
            }
            else
            {
                txtDateTo.Text = "";
                txtDateFrom.Text = "";

                PeriodDateTo = "";
                PeriodDateFrom = "";

                txtClinicYear.Text = "";
            }
        }

        private void cboBatchPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetClinicFiscalYear();
            SetBatchDates();
        }

        private void OnFileSettingsReset()
        {
            // Does nothing when no handler is attached.
            FileSettingsReset?.Invoke();           
        }

        #endregion UI Event Handlers
    }
}
