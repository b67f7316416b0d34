using System;
using System.Data;
using System.Windows.Forms;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    public partial class FC_SDS_CIHI_Delete : UserControl
    {
        #region declare controls
        ToolTip ToolTip = new ToolTip();
        #endregion

        #region constructors
        public FC_SDS_CIHI_Delete()
        {
            InitializeComponent();
            ToolTip.SetToolTip(btnClear, "Reset File Settings");
            // The button stays disabled until a successful sync locks the settings.
            btnClear.Enabled = false;
        }
        #endregion

        #region properties
        ICoreController CoreController { get; set; }
        bool AlreadyReverify { get; set; }

        /// <summary>
        /// These are the bounds the user dates must fall within. They are empty while the batch
        /// year is under 4 characters.
        /// </summary>
        string PeriodDateFrom { get; set; }
        string PeriodDateTo { get; set; }
        public cBatchFileSettings BatchFileSettings { get; private set; }
        #endregion

        #region event handlers fired events
        // event handler to notify any subscribers something changed
        public event FileSettingsResetHandler FileSettingsReset;
        #endregion

        #region public methods
        public void Initialize(ICoreController coreController)
        {
            CoreController = coreController;
            // Initialize must run before SyncSettings, Reset or the clear button, because they all
            // use BatchFileSettings.
            BatchFileSettings = new cBatchFileSettings(coreController, eModuleType.SDS);
            FillCareType();
            FillInstitution();
            FillBatchPeriod();
            btnClear.Click += new EventHandler(btnClear_Click);
            cboInstNum.SelectedIndexChanged += new EventHandler(cboInstNum_SelectedIndexChanged);
            txtBatchYear.TextChanged += new EventHandler(txtBatchYear_TextChanged);
            // The handlers are attached after the lists are filled, so filling does not fire them.
            // They are attached before the saved institution is restored, so that restore can run
            // the same year, period and date fill as a user choice. Each call to Initialize adds
            // another subscription.
            cboBatchPeriod.SelectedIndexChanged += new EventHandler(cboBatchPeriod_SelectedIndexChanged);

            //initial settings from the user settings
            int careTypeKey = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["fcCareTypeSDSD"]);
            // ParseInteger gives 0 for a missing setting, and the care type then falls back to
            // 1091, the same key SetCareType uses.
            if (careTypeKey == 0)
            {
                careTypeKey = 1091;
            }
            cSetWinRecsComboBoxKey.Execute(cboCareType, careTypeKey);

            int instNum = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["fcInstNumSDSD"]);
            // The institution is restored only for a positive saved key. Otherwise the year,
            // period and dates stay empty until the user picks one.
            if (instNum > 0)
            {
                cSetWinRecsComboBoxKey.Execute(cboInstNum, instNum);
            }
        }

        //get the batch file settings. This methods is used externally to set the file settings values
        public bool SyncSettings(bool isCreate)
        {
            // These flags are set before the status check, so they update even when the settings
            // are already loaded.
            BatchFileSettings.IsFileCreate = isCreate;
            BatchFileSettings.CompleteReVerify = false;

            if (BatchFileSettings.SettingStatus == eFileSettingStatus.NotLoaded)
            {
                if (!CheckFileSettings())
                {
                    return false;
                }

                // Build runs only while the status is NotLoaded. Once settings are loaded, later
                // calls skip validation and return true. The sequence name follows the batch year,
                // so year "2023" gives "SDS_Deletion_Sequence_2023DA". The batch year and batch
                // period are each passed twice.
                BatchFileSettings.Build(
                    eFileCreateType.SDS_CIHI_Delete,
                    "SDS_Deletion_Sequence_" + txtBatchYear.Text + "DA", // Fields in CED/SDS have abbreviations for field names FY, BP, DA
                    eEditLibrary.System,
                    false,
                    false,
                    false,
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
                    "\\SDS\\Delete",
                    eMaintenanceWorkType.FileSDS_CIHI_Delete,
                    cGetWinRecsComboBoxValue.Execute(cboBatchPeriod));

                //in creation mode the settings will not be modifiable after they are set and synced
                //however the reset button will enable so that they can reloaded
                EnableSettingControls(false);
                btnClear.Enabled = true;

                //set user defaults
                CoreController.CoreControlDetail.User.UserSettings["fcCareTypeSDSD"] = cGetWinRecsComboBoxKey.Execute(cboCareType).ToString();
                // This runs after Build because it saves BatchFileSettings.InstitutionSystem
                // rather than the combo key.
                CoreController.CoreControlDetail.User.UserSettings["fcInstNumSDSD"] = BatchFileSettings.InstitutionSystem.ToString();
            }

            return true;
        }

        public void Reset()
        {
            // This does not unlock the controls. Only btnClear_Click unlocks them after calling
            // it.
            BatchFileSettings.Reset();
            AlreadyReverify = false;
        }
        #endregion

        #region private methods

        private void FillCareType()
        {
            cboCareType.DropDownHeight = 500;
            cboCareType.Items.Clear();

            //get the institution care type config table - don't hard code the keys here
            DataSet lookupTable = cGetLookUpList.Execute("SDSCareType", "");
            // A using block accepts null, so the null check can sit inside it. Tables[0] is
            // assumed to exist.
            using (lookupTable)
            {
                if (lookupTable == null || lookupTable.Tables[0].Rows.Count == 0)
                {
                    return;
                }

                foreach (DataRow dRow in lookupTable.Tables[0].Rows)
                {
                    cboCareType.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dRow[0].ToString()), dRow[1].ToString(), dRow[2].ToString()));
                }
            }
        }

        private void FillInstitution()
        {
            cboInstNum.DropDownHeight = 500;
            cboInstNum.Items.Clear();

            DataSet lookupTable = cGetLookUpTable.Execute("INST_LookUp", ((int)eModuleType.SDS).ToString(), CoreController);
            using (lookupTable)
            {
                if (lookupTable == null || lookupTable.Tables[0].Rows.Count == 0)
                {
                    return;
                }

                string tempControlValue;
                string tempInstName;
                foreach (DataRow dRow in lookupTable.Tables[0].Rows)
                {
                    tempControlValue = dRow[3].ToString().Trim();
                    tempInstName = dRow[4].ToString().Trim();
                    // If either column 3 or 4 is blank, both come from columns 1 and 2, so the
                    // value and the name come from the same pair.
                    if (tempControlValue.Length == 0 || tempInstName.Length == 0)
                    {
                        tempControlValue = dRow[1].ToString().Trim();
                        tempInstName = dRow[2].ToString().Trim();
                    }
                    cboInstNum.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dRow[0].ToString()), tempControlValue, tempInstName));
                }
            }
        }

        private void FillBatchPeriod()
        {
            cboBatchPeriod.DropDownHeight = 500;
            cboBatchPeriod.Items.Clear();

            DataSet lookupTable = cGetLookUpList.Execute("BatchPeriod", "");
            using (lookupTable)
            {
                if (lookupTable == null || lookupTable.Tables[0].Rows.Count == 0)
                {
                    return;
                }

                foreach (DataRow dRow in lookupTable.Tables[0].Rows)
                {
                    cboBatchPeriod.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dRow[0].ToString()), dRow[1].ToString(), dRow[2].ToString()));
                }
            }
        }

        private bool SetBatchYear()
        {
            // It returns true only when it changed the text. That change fires
            // txtBatchYear_TextChanged, which already sets the period and dates.
            string DBYear = cGetFileCreateBatchYearFC.Execute(cGetWinRecsComboBoxKey.Execute(cboInstNum));
            if (txtBatchYear.Text != DBYear)
            {
                txtBatchYear.Text = DBYear;
                return true;
            }
            return false;
        }

        //only institutions starting with 8 keep the batch period enabled
        private void SetBatchPeriod()
        {
            // This disables the period for other institutions and enables it for those starting
            // with 8. The case 0 fallback or EnableSettingControls(true) also enable it.
            if (cCommonMethods.Left(cGetWinRecsComboBoxValue.Execute(cboInstNum), 1) != "8")
            {
                cboBatchPeriod.Enabled = false;
            }
            else
            {
                cboBatchPeriod.Enabled = true;
            }
            //if fiscal year not set, do not set period
            if (cCommonMethods.ParseInteger(txtBatchYear.Text) == 0)
            {
                cSetWinRecsComboBoxValue.Execute(cboBatchPeriod, "");
            }
            else
            {
                string bp = "";
                // Case 1 leaves bp empty after the message, so the period is cleared.
                switch (CheckFiscalYear())
                {
                    //case where user tries to process SDS for a future fiscal year
                    case 1:
                        cShowMessageWindow.Execute(eMessageType.Critical, "The selected batch year is after the current batch year");
                        break;
                    //case where the user selects a prior fiscal year
                    case -1:
                        //if last run is last month, Shared SDS processor requires month = '13' in batch period - hard coded here as this is only for shared processor
                        if (CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber) == "BC" 
                            || CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber) == "9")
                            bp = "13";
                        else bp = "12";
                        break;
                    //case where the fiscal year typed is the year in FCINSTBATCH - put this period minus 1
                    case 0:
                        // The period stored for the institution is reduced by one and padded, so
                        // "07" gives "06". A stored value of 1, or one that will not parse, leaves
                        // bp empty and lets the user choose.
                        int period = cCommonMethods.ParseInteger(cGetFileCreateBatchPeriod.Execute(cGetWinRecsComboBoxKey.Execute(cboInstNum)));
                        if (period > 1)
                        {
                            period--;
                            bp = period.ToString().PadLeft(2, '0');
                        }
                        else
                        {
                            cShowMessageWindow.Execute(eMessageType.Critical, "The system can not determine the current batch period. Please select the last batch period run for the fiscal year");
                            cboBatchPeriod.Enabled = true;
                        }
                        break;
                }

                cSetWinRecsComboBoxValue.Execute(cboBatchPeriod, bp);
            }
        }

        private void SetCareType()
        {
            cSetWinRecsComboBoxKey.Execute(cboCareType, 1091);
        }

        private void SetBatchDates()
        {
            // The text boxes and the period bounds get the same values, so at first the user range
            // equals the allowed range.
            cFileCreateBatchDates BatchDates = new cFileCreateBatchDates(
                                                   CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber),
                                                   txtBatchYear.Text,
                                                   cGetWinRecsComboBoxValue.Execute(cboBatchPeriod));
            //get the dates for the batch 
            BatchDates.SetCorrectionPeriodDates();
            //Set the user input date range on the screen
            txtDateTo.Text = BatchDates.BatchDateTo;
            //SSD-2258 .11 This is to ensure the dates are consistant for the SDS submissions 
            txtDateFrom.Text = BatchDates.BatchDateFrom;
            //the batch dates for the period that is used to limit the date range the user can enter in the 
            //second query end date
            PeriodDateTo = BatchDates.BatchDateTo;
            //second query start date
            PeriodDateFrom = BatchDates.BatchDateFrom;
        }

        private void EnableSettingControls(bool enabled)
        {
            cboInstNum.Enabled = enabled;
            txtBatchYear.Enabled = enabled;
            cboBatchPeriod.Enabled = enabled;
            cboCareType.Enabled = enabled;
            txtDateFrom.Enabled = enabled;
            txtDateTo.Enabled = enabled;
        }

        /// <summary>
        /// It returns 0 when either year is 0, so a missing database year counts as the current
        /// year. For example, typed 2022 against database 2023 gives -1.
        /// </summary>
        private int CheckFiscalYear()
        {
            int tempFiscalYear = cCommonMethods.ParseInteger(txtBatchYear.Text);
            int tempDBFiscalYear = cCommonMethods.ParseInteger(cGetFileCreateBatchYearFC.Execute(cGetWinRecsComboBoxKey.Execute(cboInstNum)));

            //if not set, or if fiscal year set in FC instbatch - return a 0
            if (tempFiscalYear == 0 || tempDBFiscalYear == 0 || tempFiscalYear == tempDBFiscalYear)
            {
                return 0;
            }
            else
            {
                //set fiscal year is less, prior year, return a -1
                if (tempFiscalYear < tempDBFiscalYear)
                {
                    return -1;
                }
                else
                {
                    //set fiscal year is future, return a 1
                    if (tempFiscalYear > tempDBFiscalYear)
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
        }

        private bool CheckFileSettings()
        {
            // These fields are checked first because the range checks below need valid dates.
            if (cGetWinRecsComboBoxKey.Execute(cboInstNum) <= 0 ||
                txtBatchYear.Text.Trim().Length == 0 ||
                cGetWinRecsComboBoxValue.Execute(cboBatchPeriod).Trim().Length == 0 ||
                !cCommonMethods.IsDate(txtDateFrom.Text) ||
                !cCommonMethods.IsDate(txtDateTo.Text))
            {
                cShowMessageWindow.Execute(eMessageType.Critical, "Cannot create CIHI SDS deletion file without Institution Number, Batch Year, or Batch Period");
                return false;
            }

            if (!cCommonMethods.IsDate(PeriodDateFrom) ||
                !cCommonMethods.IsDate(PeriodDateTo) ||
                cCommonMethods.DateDiffCompare(txtDateFrom.Text, PeriodDateFrom) > 0 ||
                cCommonMethods.DateDiffCompare(PeriodDateTo, txtDateTo.Text) > 0)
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

        /// <summary>
        /// 0x100 is WM_KEYDOWN. Enter moves focus to the next control in tab order.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            //handle the enter keys
            if (m.Msg == 0x100 && (int)m.WParam == (int)Keys.Enter)
            {
                // moves to next control
                this.ProcessTabKey(true);
            }

            // The base is still called, so the Enter key is passed on as well.
            return base.ProcessKeyPreview(ref m);
        }
        #endregion

        #region event handling methods fired events
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Confirmation is asked only when the settings are Loaded. Otherwise the reset happens
            // without asking.
            if (BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "This is will re-set and cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO)
                {
                    return;
                }
            }

            Reset();
            //in creation mode the settings will not be modifiable after they are set and synced
            //enable the settings controls again
            EnableSettingControls(true);
            //fire the settings reset to any subscribers
            OnFileSettingsReset();
        }

        //event to set batch year and dates
        private void cboInstNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This is read before SetBatchYear, which may replace the year text.
            bool fyShowing = cCommonMethods.ParseInteger(txtBatchYear.Text) > 0;
            // If year is there, we still need to do the check for bp only
            // Check above already sets bp if year changes
            if (!SetBatchYear() && fyShowing)
            {
                SetBatchPeriod();
            }
            // Any institution change sets the care type back to 1091, over a restored or chosen
            // care type.
            SetCareType();
        }

        //event to set batch period and dates
        private void txtBatchYear_TextChanged(object sender, EventArgs e)
        {
            // With fewer than 4 characters, the dates and period bounds are emptied, so
            // CheckFileSettings fails until a full year is typed. Five or more characters still
            // count as a year.
            if (txtBatchYear.Text.Length >= 4)
            {
                SetBatchPeriod();
                SetBatchDates();
            }
            else
            {
                txtDateTo.Text = "";
                txtDateFrom.Text = "";
                PeriodDateTo = "";
                PeriodDateFrom = "";
            }
        }

        //event to set batch dates
        private void cboBatchPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This recalculates the dates, overwriting any dates the user typed.
            SetBatchDates();
        }
        #endregion

        private void OnFileSettingsReset()
        {
            // Nothing happens when there are no subscribers.
            if (FileSettingsReset != null)
            {
                FileSettingsReset();
            }
        }
    }
}
