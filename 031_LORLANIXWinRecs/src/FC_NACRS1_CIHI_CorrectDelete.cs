/*
 * Collects the settings for a CIHI NACRS Level 1 correction/delete file: care type, institution,
 * batch year and period, a date range and a complete re-verify flag. Initialize must run first: it
 * sets CoreController and BatchFileSettings, fills the combo boxes from lookups, wires the change
 * handlers and restores either saved user defaults or a passed-in settings object. Picking an
 * institution fills the batch year and period, and those changes recompute the batch dates.
 * SyncSettings validates, builds BatchFileSettings once, locks the inputs and saves defaults; the
 * clear button undoes this and raises FileSettingsReset.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    public partial class FC_NACRS1_CIHI_CorrectDelete : UserControl
    {
        /// <summary>
        /// Raised after the clear button resets BatchFileSettings, so the host can drop anything
        /// built from the old settings.
        /// </summary>
        public event FileSettingsResetHandler FileSettingsReset;

        private ToolTip ToolTip = new ToolTip();
        /// <summary>
        /// The clear button starts disabled and is enabled only after SyncSettings has built the
        /// settings.
        /// </summary>
        public FC_NACRS1_CIHI_CorrectDelete()
        {
            InitializeComponent();
            ToolTip.SetToolTip(btnClear, "Reset File Settings");
            AlreadyReverify = false;
            btnClear.Enabled = false;
        }

        #region Properties

        private ICoreController CoreController { get; set; }
        /// <summary>
        /// Set by CheckCompleteReverify and cleared by the clear button; it decides whether a
        /// checked re-verify box prompts the user.
        /// </summary>
        private bool AlreadyReverify { get; set; }
        /// <summary>
        /// Bounds of the whole batch period from SetBatchDates, kept apart from the editable date
        /// boxes so CheckFileSettings can test the typed range against them; empty while the batch
        /// year is shorter than four characters.
        /// </summary>
        private string PeriodDateFrom { get; set; }
        private string PeriodDateTo { get; set; }
        /// <summary>
        /// Always a new object created in Initialize; a settings object passed to Initialize is
        /// only read to fill the controls.
        /// </summary>
        public cBatchFileSettings BatchFileSettings { get; private set; }

        #endregion

        #region Public Methods

        public void Initialize(ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            this.CoreController = coreController;

            // Handlers are attached after the lists are filled, so clearing and loading the items
            // raises no change handlers.
            this.BatchFileSettings = new cBatchFileSettings(this.CoreController, eModuleType.NACRS);
            this.FillCareType();
            this.FillInstitution();
            this.FillBatchPeriod();

            this.btnClear.Click += btnClear_Click;
            this.cboInstNum.SelectedIndexChanged += cboInstNum_SelectedIndexChanged;
            this.txtBatchYear.TextChanged += txtBatchYear_TextChanged;
            this.cboBatchPeriod.SelectedIndexChanged += cboBatchPeriod_SelectedIndexChanged;

            // Without settings, defaults come from the user settings saved by SyncSettings; a care
            // type that parses to 0 falls back to key 320, and an institution is only selected
            // when its key is above 0.
            if (batchFileSettings == null)
            {
                int careType = cCommonMethods.ParseInteger(this.CoreController.CoreControlDetail.User.UserSettings["fcCareTypeNACRS1C"]);
                if (careType == 0)
                    careType = 320;
                cSetWinRecsComboBoxKey.Execute(this.cboCareType, careType);

                int instNum = cCommonMethods.ParseInteger(this.CoreController.CoreControlDetail.User.UserSettings["fcInstNumNACRS1C"]);
                if (instNum > 0)
                    cSetWinRecsComboBoxKey.Execute(this.cboInstNum, instNum);
            }
            else
            {
                // Saved values are assigned after the institution, so if restoring it fires the
                // change handlers, the computed year, period and dates are overwritten by these
                // later lines.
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
        /// Returns false only when validation fails. Once the settings are loaded, only the two
        /// flags are updated and true is returned.
        /// </summary>
        public bool SyncSettings(bool isCreate)
        {
            // These two flags are refreshed on every call, even when the settings are already
            // built.
            this.BatchFileSettings.IsFileCreate = isCreate;
            this.BatchFileSettings.CompleteReVerify = cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(this.chkReVerify));

            // The settings are built only once; later calls skip validation and return true until
            // the clear button resets the status.
            if (this.BatchFileSettings.SettingStatus == eFileSettingStatus.NotLoaded)
            {
                if (!CheckFileSettings())
                    return false;
                // The sequence name joins the batch year text and the period value, e.g. year
                // "2024" and period value X give "NACRS_Submit_Sequence_2024X".
                this.BatchFileSettings.Build(eFileCreateType.NACRS1_CIHI_CorrectDelete,
                                               "NACRS_Submit_Sequence_" + this.txtBatchYear.Text + cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod), 
                                               eEditLibrary.System, false, false, cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(this.chkReVerify)),
                                               cGetWinRecsComboBoxValue.Execute(this.cboCareType), cGetWinRecsComboBoxKey.Execute(this.cboInstNum),
                                               cGetWinRecsComboBoxValue.Execute(this.cboInstNum), this.txtBatchYear.Text, this.txtBatchYear.Text,
                                               cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod), this.txtDateFrom.Text, this.txtDateTo.Text,
                                               this.PeriodDateFrom, this.PeriodDateTo, "", 
                                               "\\NACRS1\\Correct", eMaintenanceWorkType.FileNACRS1_CIHI_CorrectDelete, cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod));
                // Locking the inputs keeps the controls matching the built settings; the re-verify
                // box stays enabled, which is why its flag is refreshed above.
                this.EnableSettingControls(false);

                this.btnClear.Enabled = true;
                // Stored as the defaults read by Initialize the next time it gets no settings
                // object.
                this.CoreController.CoreControlDetail.User.UserSettings["fcCareTypeNACRS1C"] = cGetWinRecsComboBoxKey.Execute(this.cboCareType).ToString();
                this.CoreController.CoreControlDetail.User.UserSettings["fcInstNumNACRS1C"] = this.BatchFileSettings.InstitutionSystem.ToString();
            }
            return true;
        }

        /// <summary>
        /// Does nothing when the box is unchecked. The first call with it checked only records the
        /// run; a later call asks, and a Yes unchecks the box while a No keeps it checked.
        /// </summary>
        public void CheckCompleteReverify()
        {
            if (!this.chkReVerify.Checked) return;

            if (this.AlreadyReverify &&
                cShowMessageWindow.Execute(eMessageType.Question, "The complete reverify option has already been run for this batch. Would you like to turn it off?") == eMessageResponse.Yes)
            {
                this.chkReVerify.Checked = false;
                return;
            }
            this.AlreadyReverify = true;
        }

        #endregion
        #region Private Methods

        private void FillCareType()
        {
            // Each lookup row gives an integer key in column 0 and two text columns; a null or
            // empty result leaves the list empty.
            this.cboCareType.DropDownHeight = 500;
            this.cboCareType.Items.Clear();

            DataSet dsl = cGetLookUpList.Execute("AmcareTypeL1", "");
            using (dsl)
            {
                if (dsl == null || dsl.Tables[0].Rows.Count == 0) return;
                foreach (DataRow dr in dsl.Tables[0].Rows)
                {
                    this.cboCareType.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()), dr[1].ToString(), dr[2].ToString()));
                }
            }
        }

        private void FillInstitution()
        {
            this.cboInstNum.DropDownHeight = 500;
            this.cboInstNum.Items.Clear();

            DataSet ds = cGetLookUpTable.Execute("INST_LookUp", ((int)eModuleType.NACRS).ToString(), this.CoreController);
            using (ds)
            {
                if (ds == null || ds.Tables[0].Rows.Count == 0) return;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Columns 3 and 4 are preferred; if either is blank, both code and description
                    // come from columns 1 and 2 instead, so the pair is never mixed.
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

        private void FillBatchPeriod()
        {
            this.cboBatchPeriod.DropDownHeight = 500;
            this.cboBatchPeriod.Items.Clear();

            DataSet ds = cGetLookUpList.Execute("BatchPeriod", "");
            using (ds)
            {
                if (ds == null || ds.Tables[0].Rows.Count == 0) return;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    this.cboBatchPeriod.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()), dr[1].ToString(), dr[2].ToString()));
                }
            }
        }

        /// <summary>
        /// Both the year and the period below are derived from the selected institution key.
        /// </summary>
        private void SetBatchYear()
        {
            this.txtBatchYear.Text = cGetFileCreateBatchYear.Execute(cGetWinRecsComboBoxKey.Execute(this.cboInstNum));
        }

        private void SetBatchPeriod()
        {
            cSetWinRecsComboBoxValue.Execute(this.cboBatchPeriod, cGetFileCreateBatchPeriod.Execute(cGetWinRecsComboBoxKey.Execute(this.cboInstNum)));
        }

        /// <summary>
        /// Dates depend on the profile's province number, the batch year text and the selected
        /// period value.
        /// </summary>
        private void SetBatchDates()
        {
            cFileCreateBatchDates FileCreateBatchDates = new cFileCreateBatchDates(this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber),
                                          this.txtBatchYear.Text, cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod));
            FileCreateBatchDates.SetBatchPeriodDates();
            this.txtDateTo.Text = FileCreateBatchDates.BatchDateTo;
            this.txtDateFrom.Text = FileCreateBatchDates.BatchDateFrom;
            // The same dates go to both the boxes and the period fields; the boxes can be edited
            // later, while the period fields keep the bounds.
            this.PeriodDateTo = FileCreateBatchDates.BatchDateTo;
            this.PeriodDateFrom = FileCreateBatchDates.BatchDateFrom;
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
        /// Checks run in order: required fields, then the range against the period bounds, then
        /// From against To, and the first failure shows its message and returns false. An empty or
        /// non-date date box also trips the first check.
        /// </summary>
        private bool CheckFileSettings()
        {
            if (cGetWinRecsComboBoxKey.Execute(this.cboInstNum) <= 0 ||
                this.txtBatchYear.Text.Trim().Length == 0 ||
                cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod).Trim().Length == 0 ||
                !cCommonMethods.IsDate(this.txtDateFrom.Text) || !cCommonMethods.IsDate(this.txtDateTo.Text))
            {
                cShowMessageWindow.Execute(eMessageType.Error, "Cannot create CIHI NACRS Level 1 correction/delete file without Institution Number, Batch Year, or Batch Period");
                return false;
            }
            if (!cCommonMethods.IsDate(this.PeriodDateFrom) || !cCommonMethods.IsDate(this.PeriodDateTo) ||
                cCommonMethods.DateDiffCompare(this.txtDateFrom.Text, this.PeriodDateFrom) > 0 || cCommonMethods.DateDiffCompare(this.PeriodDateTo, this.txtDateTo.Text) > 0)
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

        /// <summary>
        /// 0x0100 is the Windows key-down message; Enter moves focus to the next control and is
        /// still passed on to the base handler.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == 0x0100)
                if ((int)m.WParam == (int)Keys.Enter)
                {
                    this.ProcessTabKey(true);
                }
            return base.ProcessKeyPreview(ref m);
        }

        #region Events

        /// <summary>
        /// Resets the settings, the re-verify flag and the locked inputs, then notifies the host.
        /// </summary>
        private void btnClear_Click(Object sender, EventArgs e)
        {
            //if the batch file settings are already loaded ask if the user wants to clear the settings
            //otherwise clear with nothing loaded the controls would be empty anyway
            if (this.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "This is will re-set and cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO)
                    return;
            }
            this.BatchFileSettings.Reset();
            this.AlreadyReverify = false;
            EnableSettingControls(true);
            OnFileSettingsReset();
        }

        /// <summary>
        /// A new year text triggers txtBatchYear_TextChanged and a new period selection triggers
        /// cboBatchPeriod_SelectedIndexChanged, so the dates are recomputed from this one
        /// selection.
        /// </summary>
        private void cboInstNum_SelectedIndexChanged(Object sender, EventArgs e)
        {
            SetBatchYear();
            SetBatchPeriod();
        }

        private void txtBatchYear_TextChanged(object sender, EventArgs e)
        {
            // Only the length is tested: "202" clears the dates and period bounds, and "2024"
            // computes them.
            if (this.txtBatchYear.Text.Length >= 4)
                SetBatchDates();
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
            SetBatchDates();
        }

        #endregion

        private void OnFileSettingsReset()
        {
            // Raised only when a handler is subscribed; otherwise the reset happens silently.
            if (FileSettingsReset != null)
            {
                FileSettingsReset();
            }
        }
    }
}
