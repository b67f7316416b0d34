/*
 * Collects the settings for an SDS CIHI submission file, checks them, and packs them into a
 * cBatchFileSettings through its Build call. Initialize must run first: it fills the four combo
 * boxes from lookup tables, attaches the change handlers, and then restores either the user's
 * saved defaults or a passed settings object. Choosing an institution fills in the batch year and
 * period, and those in turn recompute the date boxes and the stored period bounds. SyncSettings
 * validates and builds the settings once, locks the inputs and saves user defaults, and the Clear
 * button undoes this. The host hears about changes through FileAllowCreate and FileSettingsReset.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;
using System.Data;
using System.Windows.Forms;
using LORLANIX.Utility;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs {
    public partial class FC_SDS_CIHI_Submit : UserControl {

        /// <summary>
        /// Raised with the negation of (edit library is Custom or Include Submitted is checked), so
        /// the argument is true only when neither holds.
        /// </summary>
        public event FileAllowCreateHandler FileAllowCreate;
        /// <summary>
        /// Raised at the end of btnClear_Click, after the settings have been reset and the inputs
        /// unlocked.
        /// </summary>
        public event FileSettingsResetHandler FileSettingsReset;

        private ICoreController CoreController { get; set; }
        private ToolTip ToolTip = new ToolTip();
        /// <summary>
        /// Set by the first qualifying CheckCompleteReverify call and cleared only by
        /// btnClear_Click.
        /// </summary>
        private Boolean AlreadyReverify { get; set; }
        /// <summary>
        /// Period bounds from SetBatchDates, kept apart from the editable date boxes so
        /// CheckFileSettings can require the typed range to lie inside them; set to empty when the
        /// batch year has fewer than four characters.
        /// </summary>
        private String PeriodDateFrom { get; set ; }
        private String PeriodDateTo { get; set; }

        /// <summary>
        /// Null until Initialize, which always creates a new object; a settings object passed to
        /// Initialize only prefills the controls.
        /// </summary>
        public cBatchFileSettings BatchFileSettings { get; private set; }

        /// <summary>
        /// The Clear button stays disabled until SyncSettings has built the settings.
        /// </summary>
        public FC_SDS_CIHI_Submit() {
            InitializeComponent();

            ToolTip.SetToolTip(this.btnClear, "Reset File Settings");
            this.btnClear.Enabled = false;
        }

        /// <summary>
        /// Handlers are attached after the Fill calls, so filling fires none of them, but the
        /// restore step below does: setting the institution sets the year and period, which
        /// recompute the dates.
        /// </summary>
        public void Initialize(ICoreController coreController, cBatchFileSettings batchFileSettings) {
            CoreController = coreController;
            BatchFileSettings = new cBatchFileSettings(coreController, eModuleType.SDS);

            FillCareType();
            FillEditLibrary();
            FillInstitution();
            FillBatchPeriod();

            this.btnClear.Click += new EventHandler(btnClear_Click);
            this.chkReVerify.CheckedChanged += new EventHandler(chkReVerify_CheckedChanged);
            this.chkSubmitted.CheckedChanged += new EventHandler(chkSubmitted_CheckedChanged);
            this.cboEditLibrary.SelectedIndexChanged += new EventHandler(cboEditLibrary_SelectedIndexChanged);
            this.cboInstNum.SelectedIndexChanged += new EventHandler(cboInstNum_SelectedIndexChanged);
            this.txtBatchYear.TextChanged += new EventHandler(txtBatchYear_TextChanged);
            this.cboBatchPeriod.SelectedIndexChanged += new EventHandler(cboBatchPeriod_SelectedIndexChanged);

            // With no prior settings, the user's saved keys are used; a missing care type falls
            // back to 2011, and the edit library falls back to 720 when none is saved or the
            // profile's AccessEditsEngine element is not "Y". Institution is set only for a saved
            // key above zero, so otherwise year, period and dates stay empty.
            if (batchFileSettings == null) {
                Int32 careType = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["fcCareTypeSDSS"]);
                if (careType == 0) careType = 2011;
                cSetWinRecsComboBoxKey.Execute(this.cboCareType, careType);

                Int32 editLibrary = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["fcEditLibSDSS"]);
                if (editLibrary == 0 || CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessEditsEngine).ToUpper() != "Y")
                    editLibrary = 720;
                cSetWinRecsComboBoxKey.Execute(this.cboEditLibrary, editLibrary);

                Int32 inst_number = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["fcInstNumSDSS"]);
                if (inst_number > 0)
                    cSetWinRecsComboBoxKey.Execute(this.cboInstNum, inst_number);
            }
            else {
                // The year, period and date boxes are set after the institution, so they override
                // the values its handler derived; PeriodDateFrom and PeriodDateTo keep the
                // computed bounds.
                cSetEditLibraryValueFC.Execute(this.cboEditLibrary, batchFileSettings.EditLibrary);
                this.chkSubmitted.Checked = batchFileSettings.IncludeSubmitted;
                this.chkKeepDisabled.Checked = batchFileSettings.KeepDisabledValue;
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
        /// Returns false when validation fails or Keep Disabled Values is checked for a create. The
        /// three flags below are copied on every call, because those checkboxes stay editable after
        /// locking; everything else is built only while the status is NotLoaded.
        /// </summary>
        public Boolean SyncSettings(Boolean isCreate) {

            if (isCreate && cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(this.chkKeepDisabled))) {
                cShowMessageWindow.Execute(eMessageType.Error, "The Keep Disabled Values option can not be used if the file is being created");
                return false;
            }

            this.BatchFileSettings.IsFileCreate = isCreate;
            this.BatchFileSettings.KeepDisabledValue = cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(this.chkKeepDisabled));
            this.BatchFileSettings.CompleteReVerify = cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(this.chkReVerify));

            if (this.BatchFileSettings.SettingStatus == eFileSettingStatus.NotLoaded) {

                if (!CheckFileSettings())
                    return false;

                // The sequence name is the batch year text joined directly to the batch period
                // value with no separator. The batch year and period value are each passed twice.
                this.BatchFileSettings.Build(eFileCreateType.SDS_CIHI_Submit
                                            , "SDS_Submit_Sequence_" + txtBatchYear.Text + cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod)
                                            , cGetEditLibraryValueFC.Execute(this.cboEditLibrary)
                                            , cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(this.chkSubmitted))
                                            , cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(this.chkKeepDisabled))
                                            , cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(this.chkReVerify))
                                            , cGetWinRecsComboBoxValue.Execute(this.cboCareType)
                                            , cGetWinRecsComboBoxKey.Execute(this.cboInstNum)
                                            , cGetWinRecsComboBoxValue.Execute(this.cboInstNum)
                                            , this.txtBatchYear.Text
                                            , this.txtBatchYear.Text
                                            , cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod)
                                            , this.txtDateFrom.Text
                                            , this.txtDateTo.Text
                                            , PeriodDateFrom
                                            , PeriodDateTo
                                            , ""
                                            , "\\SDS\\Submit"
                                            , eMaintenanceWorkType.FileSDS_CIHI_Submit
                                            , cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod));

                // Locks the inputs that went into Build; Keep Disabled and Re-verify are left
                // editable.
                EnableSettingControls(false);
                this.btnClear.Enabled = true;

                // These keys are the ones Initialize reads when no settings object is given.
                CoreController.CoreControlDetail.User.UserSettings["fcCareTypeSDSS"] = cGetWinRecsComboBoxKey.Execute(this.cboCareType).ToString();
                CoreController.CoreControlDetail.User.UserSettings["fcEditLibSDSS"] = cGetWinRecsComboBoxKey.Execute(this.cboEditLibrary).ToString();
                CoreController.CoreControlDetail.User.UserSettings["fcInstNumSDSS"] = BatchFileSettings.InstitutionSystem.ToString();
            }

            return true;
        }

        /// <summary>
        /// Acts only when Re-verify is checked and the built settings exclude submitted records, so
        /// it reads values set by Build. The first call just sets AlreadyReverify. Later calls ask
        /// the user, and Yes unchecks the box.
        /// </summary>
        public void CheckCompleteReverify() {
            if (this.chkReVerify.Checked && !this.BatchFileSettings.IncludeSubmitted) {
                if (AlreadyReverify && cShowMessageWindow.Execute(eMessageType.Question, "The complete reverify option has already been run for this batch. Would you like to turn it off?") == eMessageResponse.Yes)
                    this.chkReVerify.Checked = false;
                else
                    AlreadyReverify = true;
            }
        }

        /// <summary>
        /// Each lookup row gives an integer key in column 0 and two display strings in columns 1
        /// and 2; a null or empty result leaves the list empty.
        /// </summary>
        private void FillCareType() {
            this.cboCareType.DropDownHeight = 500;
            this.cboCareType.Items.Clear();

            DataSet lookUp = cGetLookUpList.Execute("SDSCareType", "");

            using (lookUp) {
                if (lookUp != null && lookUp.Tables[0].Rows.Count > 0)
                    foreach (DataRow dr in lookUp.Tables[0].Rows)
                        this.cboCareType.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()), dr[1].ToString(), dr[2].ToString()));
            }
        }

        /// <summary>
        /// Returns early when no libraries load, so the EditEngine permission check below runs only
        /// if the list has items.
        /// </summary>
        private void FillEditLibrary() {
            this.cboEditLibrary.DropDownHeight = 500;
            this.cboEditLibrary.Items.Clear();

            DataSet lookUp = cGetLookUpList.Execute("EditLibrary", "");

            using (lookUp) {
                if (lookUp != null && lookUp.Tables[0].Rows.Count > 0)
                    foreach (DataRow dr in lookUp.Tables[0].Rows)
                        this.cboEditLibrary.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()), dr[1].ToString(), dr[2].ToString()));
                else
                    return;
            }

            if (CoreController.CoreControlDetail.Profile.ProfileCDKey.EditEngine == eCDKeyPermission.NONE)
                cboEditLibrary.Enabled = false;
        }

        /// <summary>
        /// Columns 3 and 4 are preferred for display; if either is blank after trimming, both fall
        /// back to columns 1 and 2.
        /// </summary>
        private void FillInstitution() {
            this.cboInstNum.DropDownHeight = 500;
            this.cboInstNum.Items.Clear();

            DataSet lookUp = cGetLookUpTable.Execute("INST_LookUp", ((Int32)eModuleType.SDS).ToString(), CoreController);

            using (lookUp) {
                if (lookUp != null && lookUp.Tables[0].Rows.Count > 0)
                    foreach (DataRow dr in lookUp.Tables[0].Rows) {
                        String keyDisplay = dr[3].ToString().Trim();
                        String valueDisplay = dr[4].ToString().Trim();

                        if (keyDisplay.Length == 0 || valueDisplay.Length == 0) {
                            keyDisplay = dr[1].ToString().Trim();
                            valueDisplay = dr[2].ToString().Trim();
                        }

                        this.cboInstNum.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()), keyDisplay, valueDisplay));

                    }
                        
            }
        }

        private void FillBatchPeriod() {
            this.cboBatchPeriod.DropDownHeight = 500;
            this.cboBatchPeriod.Items.Clear();

            DataSet lookUp = cGetLookUpList.Execute("BatchPeriod", "");

            using (lookUp) {
                if (lookUp != null && lookUp.Tables[0].Rows.Count > 0)
                    foreach (DataRow dr in lookUp.Tables[0].Rows)
                        this.cboBatchPeriod.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()), dr[1].ToString(), dr[2].ToString()));

            }
        }

        /// <summary>
        /// Setting the text fires txtBatchYear_TextChanged, which recomputes the dates once the
        /// year has four characters.
        /// </summary>
        private void SetBatchYear() {
            this.txtBatchYear.Text = cGetFileCreateBatchYear.Execute(cGetWinRecsComboBoxKey.Execute(cboInstNum));
        }

        /// <summary>
        /// Changing the selection here can fire cboBatchPeriod_SelectedIndexChanged, recomputing
        /// the dates again with the new period.
        /// </summary>
        private void SetBatchPeriod() {
            cSetWinRecsComboBoxValue.Execute(this.cboBatchPeriod, cGetFileCreateBatchPeriod.Execute(cGetWinRecsComboBoxKey.Execute(cboInstNum)));
        }

        /// <summary>
        /// Uses the profile's province number, the year text and the period value. The same two
        /// dates go into the editable boxes and the bounds, so an untouched range equals the
        /// period.
        /// </summary>
        private void SetBatchDates() {
            cFileCreateBatchDates fileCreateBatchDates = new cFileCreateBatchDates(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber), this.txtBatchYear.Text, cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod));

            fileCreateBatchDates.SetBatchPeriodDates();

            this.txtDateTo.Text = fileCreateBatchDates.BatchDateTo;
            this.txtDateFrom.Text = fileCreateBatchDates.BatchDateFrom;

            this.PeriodDateTo = fileCreateBatchDates.BatchDateTo;
            this.PeriodDateFrom = fileCreateBatchDates.BatchDateFrom;
        }

        /// <summary>
        /// Keep Disabled and Re-verify are deliberately not in this set.
        /// </summary>
        private void EnableSettingControls(Boolean enabled) {
            this.cboEditLibrary.Enabled = enabled;
            this.chkSubmitted.Enabled = enabled;
            this.cboInstNum.Enabled = enabled;
            this.txtBatchYear.Enabled = enabled;
            this.cboBatchPeriod.Enabled = enabled;
            this.cboCareType.Enabled = enabled;
            this.txtDateFrom.Enabled = enabled;
            this.txtDateTo.Enabled = enabled;
        }

        /// <summary>
        /// Checks run in order and stop at the first failure with a warning. The second check also
        /// fails when either date box does not parse as a date.
        /// </summary>
        private Boolean CheckFileSettings() {
            if (cGetWinRecsComboBoxValue.Execute(this.cboEditLibrary).Trim().Length == 0) {
                cShowMessageWindow.Execute(eMessageType.Warning, "Please select the Edit Library you wish to use");
                return false;
            }

            if (cGetWinRecsComboBoxKey.Execute(this.cboInstNum) <= 0 || this.txtBatchYear.Text.Trim().Length == 0 || cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod).Trim().Length == 0 || !cCommonMethods.IsDate(this.txtDateFrom.Text) || !cCommonMethods.IsDate(this.txtDateTo.Text)) {
                cShowMessageWindow.Execute(eMessageType.Warning, "Cannot create CIHI SDS submission file without Institution Number, Batch Year, or Batch Period");
                return false;
            }

            // The comparisons are arranged so the typed range must sit within the period bounds,
            // and the next check so Date From does not follow Date To, as the messages state.
            if (!cCommonMethods.IsDate(PeriodDateFrom) || !cCommonMethods.IsDate(PeriodDateTo) || cCommonMethods.DateDiffCompare(this.txtDateFrom.Text, PeriodDateFrom) > 0 || cCommonMethods.DateDiffCompare(PeriodDateTo, this.txtDateTo.Text) > 0) {
                cShowMessageWindow.Execute(eMessageType.Warning, "The selected date range must be within the batch year and period");
                return false;
            }

            if (cCommonMethods.DateDiffCompare(this.txtDateTo.Text, this.txtDateFrom.Text) > 0) {
                cShowMessageWindow.Execute(eMessageType.Warning, "The Date From must be prior or equal to Date To");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Message 256 is the Win32 key-down message and 13 is the Enter key, so Enter moves focus
        /// to the next control before normal processing continues.
        /// </summary>
        protected override Boolean ProcessKeyPreview(ref Message m) {
            if (m.Msg == 256 && (Int32)m.WParam == 13) {
                ProcessTabKey(true);
            }

            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// Asks for confirmation only when settings are Loaded; a NO answer leaves everything as it
        /// is.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e) {

            if (this.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded)
                if (cShowMessageWindow.Execute(eMessageType.Question, "This is will re-set and cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO)
                    return;

            this.BatchFileSettings.Reset();
            this.AlreadyReverify = false;

            EnableSettingControls(true);

            // Re-enabling above would also unlock the edit library, so the EditEngine permission
            // is applied again.
            if (CoreController.CoreControlDetail.Profile.ProfileCDKey.EditEngine == eCDKeyPermission.NONE)
                this.cboEditLibrary.Enabled = false;

            this.OnFileSettingsReset();
        }

        private void cboEditLibrary_SelectedIndexChanged(object sender, EventArgs e) {
            OnFileAllowCreate();
        }

        /// <summary>
        /// Checking Include Submitted forces Re-verify on.
        /// </summary>
        private void chkSubmitted_CheckedChanged(object sender, EventArgs e) {
            if (chkSubmitted.Checked && !chkReVerify.Checked)
                chkReVerify.Checked = true;
            OnFileAllowCreate();
        }

        /// <summary>
        /// Stops Re-verify from being unchecked while Include Submitted is checked: the uncheck
        /// fires this handler, which checks it again, and that second call does nothing because the
        /// condition is then false.
        /// </summary>
        private void chkReVerify_CheckedChanged(object sender, EventArgs e) {
            if (chkSubmitted.Checked && !chkReVerify.Checked)
                chkReVerify.Checked = true;
        }

        /// <summary>
        /// Recomputes the year first and then the period, each of which can trigger a date
        /// recompute.
        /// </summary>
        private void cboInstNum_SelectedIndexChanged(object sender, EventArgs e) {
            SetBatchYear();
            SetBatchPeriod();
        }

        /// <summary>
        /// With fewer than four characters, the dates and bounds are cleared, so CheckFileSettings
        /// rejects the settings until a full year is entered.
        /// </summary>
        private void txtBatchYear_TextChanged(object sender, EventArgs e) {
            if (txtBatchYear.Text.Length >= 4)
                SetBatchDates();
            else {
                this.txtDateTo.Text = "";
                this.txtDateFrom.Text = "";
                this.PeriodDateTo = "";
                this.PeriodDateFrom = "";
            }
        }

        private void cboBatchPeriod_SelectedIndexChanged(object sender, EventArgs e) {
            SetBatchDates();
        }

        /// <summary>
        /// Called only from the edit library and Include Submitted handlers.
        /// </summary>
        private void OnFileAllowCreate() {
            Boolean fileAllowCreate = (cGetEditLibraryValueFC.Execute(cboEditLibrary) == eEditLibrary.Custom || cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkSubmitted)));

            if (this.FileAllowCreate != null)
                this.FileAllowCreate(!fileAllowCreate);
        }

        /// <summary>
        /// Does nothing if the host has no handler attached.
        /// </summary>
        private void OnFileSettingsReset() {
            if (this.FileSettingsReset != null)
                this.FileSettingsReset();
        }
    }
}
