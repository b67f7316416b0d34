/*
 * Collects the settings for a CIHI VALREFEN submission file and turns them into a
 * cBatchFileSettings object. Initialize must run first: it sets CoreController and
 * BatchFileSettings, fills the institution and batch period lists, attaches the change handlers
 * and then restores either the last institution used or the values of a passed settings object.
 * Choosing an institution derives the batch year, period and clinic year, and a change of year or
 * period recomputes the date range and the period bounds. SyncSettings validates the inputs,
 * builds the settings once and locks the inputs, and the clear button undoes that and raises
 * FileSettingsReset.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System.Net.WebSockets;
using LORLANIX.ClientInterfaces;
using LORLANIX.ModuleManagement;
using LORLANIX.Tools;

namespace LORLANIX.WinRecs
{
    //**********************************************************
    //** WINRECS  CIHI VALREFEN  FILE SETINGS CONTROL
    //**********************************************************

    public partial class FC_VALREFEN_CIHI_File : UserControl
    {

        private ToolTip ToolTip;
        /// <summary>
        /// Set the first time CheckCompleteReverify sees re-verify checked, and cleared only by the
        /// clear button.
        /// </summary>
        private bool AlreadyReverify { get; set; }

        /// <summary>
        /// Full period bounds from SetBatchDates, kept apart from the editable date boxes so
        /// CheckFileSettings can require the typed range to lie inside them; blanked when the batch
        /// year has fewer than four characters.
        /// </summary>
        private string PeriodDateFrom { get; set; }
        private string PeriodDateTo { get; set; }

        /// <summary>
        /// Raised after the clear button has reset the settings.
        /// </summary>
        public event FileSettingsResetHandler FileSettingsReset;

        /// <summary>
        /// Always a new object built in Initialize, so it is null before Initialize runs; a
        /// settings object passed to Initialize is only read to refill the controls.
        /// </summary>
        public cBatchFileSettings BatchFileSettings { get; private set; }

        /// <summary>
        /// The clear button stays disabled until SyncSettings has built the settings.
        /// </summary>
        public FC_VALREFEN_CIHI_File()
        {
            InitializeComponent();

            ToolTip = new ToolTip();
            ToolTip.SetToolTip(this.btnClear, "Reset File Settings");
            this.btnClear.Enabled = false;
        }

        /// <summary>
        /// The handlers are attached before any values are restored, so restoring the institution
        /// and batch year can fire the derived-value handlers.
        /// </summary>
        public void Initialize(ICoreController coreController
            , cBatchFileSettings batchFileSettings)
        {
            CoreController = coreController;
            BatchFileSettings = new cBatchFileSettings(coreController,
                eModuleType.VALREFEN);

            FillInstitution();
            FillBatchPeriod();

            btnClear.Click += new EventHandler(btnClear_Click);

            cboInstNum.SelectedIndexChanged
                += new EventHandler(cboInstNum_SelectedIndexChanged);
            txtBatchYear.TextChanged
                += new EventHandler(txtBatchYear_TextChanged);
            cboBatchPeriod.SelectedIndexChanged
                += new EventHandler(cboBatchPeriod_SelectedIndexChanged);

            // No saved settings: only the institution that SyncSettings last stored under
            // fcInstNumVALREFEN is restored, and a parsed value of zero or less leaves the list
            // unselected.
            if (batchFileSettings == null)
            {
                //Get the last user used cihiInstNum value.
                int lastCihiInstNum = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["fcInstNumVALREFEN"]);
                if (lastCihiInstNum > 0)
                {
                    cSetWinRecsComboBoxKey.Execute(this.cboInstNum, lastCihiInstNum);
                }
            }
            else
            {
                // The stored year is set after the institution and the stored dates after the
                // year, so each overwrites what the earlier handlers derived.
                this.chkKeepDisabled.Checked = batchFileSettings.KeepDisabledValue;
                this.chkReVerify.Checked = batchFileSettings.CompleteReVerify;
                cSetWinRecsComboBoxKey.Execute(this.cboInstNum, batchFileSettings.InstitutionSystem);
                this.txtBatchYear.Text = batchFileSettings.BatchYear;
                cSetWinRecsComboBoxValue.Execute(this.cboBatchPeriod, batchFileSettings.SelectBatchPeriod);
                this.txtDateFrom.Text = batchFileSettings.DateFrom;
                this.txtDateTo.Text = batchFileSettings.DateTo;
            }
        }

        private ICoreController CoreController { get; set; }

        /// <summary>
        /// Returns false when Keep Disabled Values is checked for a file being created or when
        /// CheckFileSettings fails. The two flags are copied on every call, but the settings are
        /// built only while the status is NotLoaded, so later calls just update the flags.
        /// </summary>
        public bool SyncSettings(bool isCreate)
        {
            if (isCreate
                && cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(this.chkKeepDisabled)))
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "The Keep Disabled Values option can not be used if the file is being created");
                return false;
            }

            this.BatchFileSettings.IsFileCreate = isCreate;
            this.BatchFileSettings.KeepDisabledValue = cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(this.chkKeepDisabled));
            this.BatchFileSettings.CompleteReVerify = cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(this.chkReVerify));

            if (this.BatchFileSettings.SettingStatus == eFileSettingStatus.NotLoaded)
            {
                if (CheckFileSettings() == false)
                {
                    return false;
                }

                // The quarter is derived from the value text of the selected batch period and is
                // used both in the sequence name and as a separate argument.
                string batchQuarter = cGetBatchQuarter.Execute(cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod));

                // The sequence name is the batch year text plus the quarter. For batch year 2024
                // it starts with VALREFEN_Submit_Sequence_2024.
                this.BatchFileSettings.Build(eFileCreateType.VALREFEN_CIHI_File
                    , "VALREFEN_Submit_Sequence_" + this.txtBatchYear.Text + batchQuarter
                    , eEditLibrary.System
                    , false
                    , cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(this.chkKeepDisabled))
                    , cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(this.chkReVerify))
                    , ""
                    , cGetWinRecsComboBoxKey.Execute(this.cboInstNum)
                    , cGetWinRecsComboBoxValue.Execute(this.cboInstNum)
                    , this.txtBatchYear.Text
                    , this.txtClinicYear.Text
                    , batchQuarter
                    , this.txtDateFrom.Text
                    , this.txtDateTo.Text
                    , PeriodDateFrom
                    , PeriodDateTo
                    , ""
                    , "\\VALREFEN\\Submit"
                    , eMaintenanceWorkType.FileVALREFEN_CIHI_InsertUpdate
                    , cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod));

                // Locks the inputs the built settings depend on; the two checkboxes stay editable.
                EnableSettingControls(false);
                this.btnClear.Enabled = true;
                // Saved for the next Initialize without saved settings.
                CoreController.CoreControlDetail.User.UserSettings["fcInstNumVALREFEN"] = this.BatchFileSettings.InstitutionSystem.ToString();
            }

            return true;
        }

        /// <summary>
        /// Does nothing when re-verify is unchecked or the settings include submitted records. The
        /// first call with re-verify checked only marks it as run; any later call before a clear
        /// asks whether to uncheck it.
        /// </summary>
        public void CheckCompleteReverify()
        {
            if ((this.chkReVerify.Checked == false) || (this.BatchFileSettings.IncludeSubmitted == true))
            {
                return;
            }

            if (this.AlreadyReverify)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "The complete reverify option has already been run for this batch. Would you like to turn it off?") == eMessageResponse.Yes)
                {
                    this.chkReVerify.Checked = false;
                }
            }
            else
            {
                this.AlreadyReverify = true;
            }
        }

        /// <summary>
        /// Column 0 is the key; columns 3 and 4 are the preferred type and description, and columns
        /// 1 and 2 replace both when either is blank, so a row with column 3 filled and column 4
        /// empty shows columns 1 and 2. A null or empty result leaves the list empty.
        /// </summary>
        private void FillInstitution()
        {
            this.cboInstNum.DropDownHeight = 500;
            this.cboInstNum.Items.Clear();

            using (DataSet dataSet = cGetLookUpTable.Execute("INST_LookUp", 100000.ToString(), this.CoreController))
            {
                if ((dataSet == null) || (dataSet.Tables[0].Rows.Count == 0))
                {
                    return;
                }

                foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                {
                    string sType = dataRow[3].ToString().Trim();
                    string sDescription = dataRow[4].ToString().Trim();
                    if ((sType.Length == 0) || (sDescription.Length == 0))
                    {
                        sType = dataRow[1].ToString().Trim();
                        sDescription = dataRow[2].ToString().Trim();
                    }
                    this.cboInstNum.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dataRow[0].ToString()), sType, sDescription));
                }
            }
        }

        /// <summary>
        /// Each row gives a key in column 0 and two text columns; a null or empty result leaves the
        /// list empty.
        /// </summary>
        private void FillBatchPeriod()
        {
            this.cboBatchPeriod.DropDownHeight = 500;
            this.cboBatchPeriod.Items.Clear();

            using (DataSet dataSet = cGetLookUpList.Execute("BatchPeriodQ", ""))
            {
                if ((dataSet == null) || (dataSet.Tables[0].Rows.Count == 0))
                {
                    return;
                }

                foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                {
                    this.cboBatchPeriod.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dataRow[0].ToString()), dataRow[1].ToString(), dataRow[2].ToString()));
                }
            }
        }

        private void SetBatchYear()
        {
            // Setting the text fires txtBatchYear_TextChanged, which recomputes the dates and
            // clinic year.
            this.txtBatchYear.Text = cGetFileCreateBatchYear.Execute(cGetWinRecsComboBoxKey.Execute(this.cboInstNum));
        }

        private void SetBatchPeriod()
        {
            cSetWinRecsComboBoxValue.Execute(this.cboBatchPeriod, cGetFileCreateBatchPeriod.Execute(cGetWinRecsComboBoxKey.Execute(this.cboInstNum)));
        }

        private void SetBatchDates()
        {
            // The dates depend on the province from the profile, the batch year text and the
            // period value.
            cFileCreateBatchDatesQ dates = new cFileCreateBatchDatesQ(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber)
                , this.txtBatchYear.Text
                , cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod));

            dates.SetBatchPeriodDates();

            this.txtDateTo.Text = dates.BatchDateTo;
            this.txtDateFrom.Text = dates.BatchDateFrom;

            // The period bounds start equal to the date boxes; the user may then narrow the boxes.
            this.PeriodDateTo = dates.BatchDateTo;
            this.PeriodDateFrom = dates.BatchDateFrom;
        }

        private void SetClinicFiscalYear()
        {
            // The fiscal year also depends on the current date.
            int fiscalYear = cCommonMethods.GetClinicFileFiscalYear(CoreController
                , cGetWinRecsComboBoxKey.Execute(this.cboInstNum)
                , cCommonMethods.ParseInteger(this.txtBatchYear.Text)
                , cCommonMethods.ClinicSubmissionDateVALREFEN
                , DateTime.Now);
            this.txtClinicYear.Text = fiscalYear.ToString();
        }

        /// <summary>
        /// The checkboxes and clinic year label are left out, so they stay as they are while the
        /// settings are locked.
        /// </summary>
        private void EnableSettingControls(bool enabled)
        {
            this.cboInstNum.Enabled = enabled;
            this.txtBatchYear.Enabled = enabled;
            this.cboBatchPeriod.Enabled = enabled;
            this.txtDateFrom.Enabled = enabled;
            this.txtDateTo.Enabled = enabled;
        }

        /// <summary>
        /// Three checks in order: required values present and both boxes valid dates, then the
        /// typed range within the period bounds, then From not after To. A range pair fails when
        /// DateDiffCompare returns a positive value.
        /// </summary>
        private bool CheckFileSettings()
        {
            if ((cGetWinRecsComboBoxKey.Execute(this.cboInstNum) <= 0) ||
                (this.txtBatchYear.Text.Trim().Length == 0) ||
                (cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod).Trim().Length == 0) ||
                (!cCommonMethods.IsDate(this.txtDateFrom.Text)) ||
                (!cCommonMethods.IsDate(this.txtDateTo.Text)))
            {
                cShowMessageWindow.Execute(eMessageType.Error, "Cannot create CIHI VALREFEN submission file without Institution Number, Batch Year, or Batch Period");
                return false;
            }

            if ((!cCommonMethods.IsDate(this.PeriodDateFrom)) || (!cCommonMethods.IsDate(this.PeriodDateTo)) || (cCommonMethods.DateDiffCompare(this.txtDateFrom.Text, this.PeriodDateFrom) > 0) || (cCommonMethods.DateDiffCompare(this.PeriodDateTo, this.txtDateTo.Text) > 0))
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

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 256 is the Win32 key-down message and 13 the Enter key code, so Enter moves focus to
            // the next control like Tab.
            if (m.Msg == 256 && ((int)m.WParam == 13))
            {
                this.ProcessTabKey(true); //the validating event will fire here.
            }

            return base.ProcessKeyPreview(ref m);
        }

        #region Events

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Confirmation is asked only when the settings are Loaded; answering NO keeps
            // everything as it is.
            if ((this.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded) 
                && (cShowMessageWindow.Execute(eMessageType.Question, "This is will re-set and cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO))
            {
                return;
            }

            this.BatchFileSettings.Reset();
            // Clearing the mark lets the next CheckCompleteReverify run without asking.
            this.AlreadyReverify = false;
            this.EnableSettingControls(true);
            
            OnFileSettingsReset();
        }

        private void cboInstNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Order matters: setting the year recomputes the dates with the current period, then
            // setting the period can recompute them again, and the clinic year uses the new year.
            SetBatchYear();
            SetBatchPeriod();
            SetClinicFiscalYear();
        }

        private void txtBatchYear_TextChanged(object sender, EventArgs e)
        {
            // Typing "202" clears the dates, period bounds and clinic year; reaching "2024"
            // computes them.
            if (txtBatchYear.Text.Length >= 4)
            {
                SetBatchDates();
                SetClinicFiscalYear();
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

        private void OnFileSettingsReset()
        {
            // No subscribers is allowed; the event is then skipped.
            if (this.FileSettingsReset != null)
            {
                this.FileSettingsReset();
            }
        }
        #endregion Events
    }
}
