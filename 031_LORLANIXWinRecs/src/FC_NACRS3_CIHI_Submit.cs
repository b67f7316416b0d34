/*
 * Hosts the settings panel for building a NACRS level 3 CIHI submission batch file. Initialize
 * fills the lookup combo boxes, wires the change handlers and then restores either the user's
 * saved defaults or a passed settings object, so each restored value cascades: institution sets
 * batch year and period, and those set the date range and period bounds. SyncSettings validates
 * the controls, builds BatchFileSettings once, locks the inputs and saves the user defaults, while
 * btnClear resets them. The host learns of changes through the FileAllowCreate and
 * FileSettingsReset events.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
	public partial class FC_NACRS3_CIHI_Submit : UserControl
    {
        /// <summary>
        /// Used only to attach the hint to btnClear.
        /// </summary>
        private ToolTip ToolTip = new ToolTip();

        public FC_NACRS3_CIHI_Submit()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
            ToolTip.SetToolTip(btnClear, "Reset File Settings");
            // Stays disabled until SyncSettings has built the settings, which is when there is
            // something to reset.
            btnClear.Enabled = false;
        }

        private ICoreController CoreController { get; set; }
        /// <summary>
        /// Set by the first CheckCompleteReverify call after a reset, so only later calls ask
        /// whether to turn re-verify off; btnClear_Click clears it.
        /// </summary>
        private bool AlreadyReverify { get; set; }
        /// <summary>
        /// Bounds of the batch period as computed by SetBatchDates, kept apart from the editable
        /// date boxes so CheckFileSettings can require the entered range to stay inside them.
        /// </summary>
        private string PeriodDateFrom { get; set; }
        private string PeriodDateTo { get; set; }
        
		public cBatchFileSettings BatchFileSettings { get; private set; }

        /// <summary>
        /// Must run before any other public member, since CoreController and BatchFileSettings stay
        /// null until here. BatchFileSettings is always a new NACRS instance; the batchFileSettings
        /// argument is only read to fill the controls.
        /// </summary>
        public void Initialize(ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            CoreController = coreController;
            BatchFileSettings = new cBatchFileSettings(coreController, eModuleType.NACRS);

            FillCareType();
            FillEditLibrary();
            FillInstitution();
            FillBatchPeriod();

            // Handlers are attached before values are restored below, so each restore fires them
            // and drives the institution, year, period and date cascade.
            btnClear.Click += new EventHandler(btnClear_Click);
            chkReVerify.CheckedChanged += new EventHandler(chkReVerify_CheckedChanged);
            chkSubmitted.CheckedChanged += new EventHandler(chkSubmitted_CheckedChanged);
            cboEditLibrary.SelectedIndexChanged += new EventHandler(cboEditLibrary_SelectedIndexChanged);
            cboInstNum.SelectedIndexChanged += new EventHandler(cboInstNum_SelectedIndexChanged);
            txtBatchYear.TextChanged += new EventHandler(txtBatchYear_TextChanged);
            cboBatchPeriod.SelectedIndexChanged += new EventHandler(cboBatchPeriod_SelectedIndexChanged);
            
            if (batchFileSettings == null)
            {
                // A result of 0 is treated as nothing saved.
                int selectedCareType = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["fcCareTypeNACRS3S"]);
                if (selectedCareType == 0)
                    selectedCareType = 320; // Treatment: the AmCareType key FC_NACRS3_CIHI_CorrectDelete falls back to (eCareType declared nowhere)
                cSetWinRecsComboBoxKey.Execute(cboCareType, selectedCareType);

                int selectedEditLibrary = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["fcEditLibNACRS3S"]);
                // A saved edit library is used only when the profile grants edit library access.
                // Otherwise, or when nothing was saved, it falls back to System (720).
                if (selectedEditLibrary == 0 || CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessEditsEngine).ToUpper() != "Y")
                    selectedEditLibrary = 720; // System: the EditLibrary key the sibling screens select by default
                cSetWinRecsComboBoxKey.Execute(cboEditLibrary, selectedEditLibrary);

                int selectedInstitution = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["fcInstNumNACRS3S"]);
                // Without a positive saved institution the combo stays unselected, so no batch
                // year, period or dates are derived yet.
                if (selectedInstitution > 0)
                    cSetWinRecsComboBoxKey.Execute(cboInstNum, selectedInstitution);
            }
            else
            {
				cSetEditLibraryValueFC.Execute(cboEditLibrary, batchFileSettings.EditLibrary);
				// Checking Submitted here forces Complete Re-verify on through the handler, so a
				// saved re-verify of false cannot stick while Submitted is true.
				chkSubmitted.Checked = batchFileSettings.IncludeSubmitted;
                chkKeepDisabled.Checked = batchFileSettings.KeepDisabledValue;
                chkReVerify.Checked = batchFileSettings.CompleteReVerify;
                cSetWinRecsComboBoxValue.Execute(cboCareType, batchFileSettings.CareType);
                // Selecting the institution overwrites year and period through the cascade, which
                // is why the saved year, period and dates are written after it; the date boxes
                // come last so SetBatchDates does not replace them.
                cSetWinRecsComboBoxKey.Execute(cboInstNum, batchFileSettings.InstitutionSystem);
                txtBatchYear.Text = batchFileSettings.BatchYear;
                cSetWinRecsComboBoxValue.Execute(cboBatchPeriod, batchFileSettings.SelectBatchPeriod);
                txtDateFrom.Text = batchFileSettings.DateFrom;
                txtDateTo.Text = batchFileSettings.DateTo;
            }
        }

        /// <summary>
        /// Returns false to stop file creation. The keep-disabled and re-verify flags are copied on
        /// every call because EnableSettingControls never locks those two boxes; the remaining
        /// settings are built only while the status is NotLoaded.
        /// </summary>
        public bool SyncSettings(Boolean isCreate)
        {
			if (isCreate && cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkKeepDisabled)))
			{
                cShowMessageWindow.Execute(eMessageType.Warning, "The Keep Disabled Values option can not be used if the file is being created");
				return false;
			}

			BatchFileSettings.IsFileCreate = isCreate;
            BatchFileSettings.KeepDisabledValue = cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkKeepDisabled));
            BatchFileSettings.CompleteReVerify = cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkReVerify));
            if (BatchFileSettings.SettingStatus == eFileSettingStatus.NotLoaded)
            {
                if (!CheckFileSettings())
                    return false;
                
                // The sequence name is the batch year text followed directly by the period value,
                // e.g. year 2024 gives "NACRS_Submit_Sequence_2024" plus the period with no
                // separator.
                BatchFileSettings.Build(eFileCreateType.NACRS3_CIHI_Submit, "NACRS_Submit_Sequence_" + txtBatchYear.Text + cGetWinRecsComboBoxValue.Execute(cboBatchPeriod),
                    cGetEditLibraryValueFC.Execute(cboEditLibrary), cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkSubmitted)),
                    cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkKeepDisabled)), cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkReVerify)),
                    cGetWinRecsComboBoxValue.Execute(cboCareType), cGetWinRecsComboBoxKey.Execute(cboInstNum), cGetWinRecsComboBoxValue.Execute(cboInstNum), 
                    txtBatchYear.Text, txtBatchYear.Text, cGetWinRecsComboBoxValue.Execute(cboBatchPeriod), 
                    txtDateFrom.Text, txtDateTo.Text, PeriodDateFrom, PeriodDateTo, "", 
                    "\\NACRS\\Submit", eMaintenanceWorkType.FileNACRS3_CIHI_Submit, cGetWinRecsComboBoxValue.Execute(cboBatchPeriod));

                EnableSettingControls(false);
                btnClear.Enabled = true;

                // Defaults are saved only after a successful build, so a failed validation leaves
                // the previous defaults in place.
                CoreController.CoreControlDetail.User.UserSettings["fcCareTypeNACRS3S"] = cGetWinRecsComboBoxKey.Execute(cboCareType).ToString();
                CoreController.CoreControlDetail.User.UserSettings["fcEditLibNACRS3S"] = cGetWinRecsComboBoxKey.Execute(cboEditLibrary).ToString();
                CoreController.CoreControlDetail.User.UserSettings["fcInstNumNACRS3S"] = BatchFileSettings.InstitutionSystem.ToString();
            }

            return true;
        }

        /// <summary>
        /// Does nothing unless re-verify is checked and submitted records were not included in the
        /// built settings.
        /// </summary>
        public void CheckCompleteReverify()
        {
            if (!chkReVerify.Checked || BatchFileSettings.IncludeSubmitted)
                return;

            if (AlreadyReverify)
            {
		        if (cShowMessageWindow.Execute(eMessageType.Question, "The complete reverify option has already been run for this batch. Would you like to turn it off?") == eMessageResponse.Yes)
                    chkReVerify.Checked = false;
            }
            else
                AlreadyReverify = true;
        }
        
        private void FillCareType()
        {
            cboCareType.DropDownHeight = 500;
            cboCareType.Items.Clear();

            // A null or empty lookup leaves the combo box empty; each row maps column 0 to the
            // integer key and columns 1 and 2 to the item's text values.
            using (DataSet dsLookUp = cGetLookUpList.Execute("AmCareType", ""))
            {
                if (dsLookUp == null || dsLookUp.Tables[0].Rows.Count == 0)
                    return;

		        foreach (DataRow dr in dsLookUp.Tables[0].Rows)
                    cboCareType.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()), dr[1].ToString(), dr[2].ToString()));
            }
	    }

	    private void FillEditLibrary()
	    {
            cboEditLibrary.DropDownHeight = 500;
            cboEditLibrary.Items.Clear();

            using (DataSet dsLookUp = cGetLookUpList.Execute("EditLibrary", ""))
            {
                if (dsLookUp == null || dsLookUp.Tables[0].Rows.Count == 0)
                    return;

                foreach (DataRow dr in dsLookUp.Tables[0].Rows)
                    cboEditLibrary.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()), dr[1].ToString(), dr[2].ToString()));
            }
            
            // Uses the CD key permission, a different check from the AccessEditsEngine profile
            // element that decides whether a saved library is restored.
            if (CoreController.CoreControlDetail.Profile.ProfileCDKey.EditEngine == eCDKeyPermission.NONE)
                cboEditLibrary.Enabled = false;
	    }

	    private void FillInstitution()
        {
            cboInstNum.DropDownHeight = 500;
            cboInstNum.Items.Clear();

            using (DataSet dsLookUp = cGetLookUpTable.Execute("INST_LookUp", ((int)eModuleType.NACRS).ToString(), CoreController))
            {
                if (dsLookUp == null || dsLookUp.Tables[0].Rows.Count == 0)
                    return;

                foreach (DataRow dr in dsLookUp.Tables[0].Rows)
		        {
                    // Columns 3 and 4 are preferred; if either is blank after trimming, both fall
                    // back to columns 1 and 2, so code and description always come from the same
                    // pair.
                    String code = dr[3].ToString().Trim();
                    String description = dr[4].ToString().Trim();
                    if (code.Length == 0 || description.Length == 0)
                    {
                        code = dr[1].ToString().Trim();
                        description = dr[2].ToString().Trim();
                    }
                    cboInstNum.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()), code, description));
		        }
            }
        }

	    private void FillBatchPeriod()
        {
            cboBatchPeriod.DropDownHeight = 500;
            cboBatchPeriod.Items.Clear();

            using (DataSet dsLookUp = cGetLookUpList.Execute("BatchPeriod", ""))
            {
                if (dsLookUp == null || dsLookUp.Tables[0].Rows.Count == 0)
                    return;

                foreach (DataRow dr in dsLookUp.Tables[0].Rows)
                    cboBatchPeriod.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()), dr[1].ToString(), dr[2].ToString()));
            }
	    }

        private void SetBatchYear()
        {
            // Derived from the selected institution key; changing the text raises
            // txtBatchYear_TextChanged, which recomputes the dates.
            txtBatchYear.Text = cGetFileCreateBatchYear.Execute(cGetWinRecsComboBoxKey.Execute(cboInstNum));
        }

        private void SetBatchPeriod()
        {
            cSetWinRecsComboBoxValue.Execute(cboBatchPeriod, cGetFileCreateBatchPeriod.Execute(cGetWinRecsComboBoxKey.Execute(cboInstNum)));
        }

        private void SetBatchDates()
        {
            // Both the date boxes and the period bounds receive the same values, so immediately
            // after this the entered range equals the period.
            cFileCreateBatchDates fileCreateBatchDates = new cFileCreateBatchDates(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber),
                txtBatchYear.Text, cGetWinRecsComboBoxValue.Execute(cboBatchPeriod));
            fileCreateBatchDates.SetBatchPeriodDates();

            txtDateTo.Text = fileCreateBatchDates.BatchDateTo;
            txtDateFrom.Text = fileCreateBatchDates.BatchDateFrom;
            PeriodDateTo = fileCreateBatchDates.BatchDateTo;
            PeriodDateFrom = fileCreateBatchDates.BatchDateFrom;
        }

		/// <summary>
		/// chkKeepDisabled and chkReVerify are not in this list and stay editable after a build.
		/// </summary>
		private void EnableSettingControls(Boolean enabled)
		{
			cboEditLibrary.Enabled = enabled;
			chkSubmitted.Enabled = enabled;
            cboInstNum.Enabled = enabled;
			txtBatchYear.Enabled = enabled;
            cboBatchPeriod.Enabled = enabled;
            cboCareType.Enabled = enabled;
            txtDateFrom.Enabled = enabled;
            txtDateTo.Enabled = enabled;
		}

        /// <summary>
        /// Checks run in order and stop at the first failure, each showing its own error. The
        /// second check also fails on unparseable date boxes, although its message names only
        /// institution, year and period.
        /// </summary>
        private Boolean CheckFileSettings()
        {
		    if (cGetWinRecsComboBoxValue.Execute(cboEditLibrary).Trim().Length == 0)
		    {
                cShowMessageWindow.Execute(eMessageType.Error, "Please select the Edit Library you wish to use");
			    return false;
		    }
		    if (cGetWinRecsComboBoxKey.Execute(cboInstNum) <= 0 || txtBatchYear.Text.Trim().Length == 0 ||
                cGetWinRecsComboBoxValue.Execute(cboBatchPeriod).Trim().Length == 0 || !cCommonMethods.IsDate(txtDateFrom.Text) || !cCommonMethods.IsDate(txtDateTo.Text))
		    {
                cShowMessageWindow.Execute(eMessageType.Error, "Cannot create CIHI NACRS Level 3 submission file without Institution Number, Batch Year, or Batch Period");
			    return false;
        	}
            // Empty period bounds, as left by a batch year shorter than four characters, fail
            // here. Going by the messages, DateDiffCompare(a, b) is positive when a is earlier
            // than b, so each test rejects a range reaching past one period bound.
            if (!cCommonMethods.IsDate(PeriodDateFrom) || !cCommonMethods.IsDate(PeriodDateTo) || cCommonMethods.DateDiffCompare(txtDateFrom.Text, PeriodDateFrom) > 0 || cCommonMethods.DateDiffCompare(PeriodDateTo, txtDateTo.Text) > 0)
            {
                cShowMessageWindow.Execute(eMessageType.Error, "The selected date range must be within the batch year and period");
                return false;
            }
            if (cCommonMethods.DateDiffCompare(txtDateTo.Text, txtDateFrom.Text) > 0)
            {
                cShowMessageWindow.Execute(eMessageType.Error, "The Date From must be prior or equal to Date To");
                return false;
            }
		    return true;
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // Win32 key-down message number.
            const int WM_KEYDOWN = 256;

            if (m.Msg == WM_KEYDOWN)
            {
                // Enter moves focus to the next control like Tab; the message is still passed to
                // the base class afterwards.
                if ((Keys)(int)m.WParam == Keys.Enter)
                    ProcessTabKey(true);
            }
            
            return base.ProcessKeyPreview(ref m);
        }
		#region Events
        private void btnClear_Click(Object sender, EventArgs e)
        {
            // Confirmation is asked only when settings are loaded; answering No leaves everything
            // unchanged.
            if (BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded &&
                cShowMessageWindow.Execute(eMessageType.Question, "This is will re-set and cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO)
                return;

            BatchFileSettings.Reset();
            AlreadyReverify = false;
            EnableSettingControls(true);
            // EnableSettingControls(true) re-enables the edit library combo, so the permission
            // rule applied in FillEditLibrary is applied again.
            if (CoreController.CoreControlDetail.Profile.ProfileCDKey.EditEngine == eCDKeyPermission.NONE)
                cboEditLibrary.Enabled = false;

            OnFileSettingsReset();
        }

        #region CheckBox Events
        private void cboEditLibrary_SelectedIndexChanged(Object sender, EventArgs e)
        {
            OnFileAllowCreate();
        }

        private void chkSubmitted_CheckedChanged(Object sender, EventArgs e)
        {
            // Including submitted records requires complete re-verify.
            if (chkSubmitted.Checked && chkReVerify.Checked == false)
                chkReVerify.Checked = true;

            OnFileAllowCreate();
        }

        private void chkReVerify_CheckedChanged(Object sender, EventArgs e)
        {
            // Undoes any attempt to uncheck re-verify while Submitted is checked; the re-entrant
            // call this causes finds the box checked and does nothing.
            if (chkSubmitted.Checked && chkReVerify.Checked == false)
                chkReVerify.Checked = true;
        }
        #endregion

        #region ComboBox Events
        private void cboInstNum_SelectedIndexChanged(Object sender, EventArgs e)
        {
            SetBatchYear();
            SetBatchPeriod();
        }

        private void txtBatchYear_TextChanged(Object sender, EventArgs e)
        {
            // Four or more characters are taken as a full year. Anything shorter clears the dates
            // and period bounds, so CheckFileSettings rejects the settings until a full year is
            // entered.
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

        private void cboBatchPeriod_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // Also fires when SetBatchPeriod changes the selection, continuing the institution
            // cascade into the dates.
            SetBatchDates();
        }
        #endregion

        #endregion

		#region Events
        public event FileAllowCreateHandler FileAllowCreate;

        private void OnFileAllowCreate()
        {
            // Creation is allowed for the Custom library or when submitted records are included.
            // Handlers receive the negation of this value.
            Boolean allowCreate = cGetEditLibraryValueFC.Execute(cboEditLibrary) == eEditLibrary.Custom || cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkSubmitted));
            // For example, with the Custom library selected allowCreate is true and handlers
            // receive false.
            if (FileAllowCreate != null)	
                FileAllowCreate.Invoke(!allowCreate);
        }

        public event FileSettingsResetHandler FileSettingsReset;

        private void OnFileSettingsReset()
        {
            // Raised after every reset, including one with no settings loaded.
            if (FileSettingsReset != null)	
                FileSettingsReset.Invoke();
        }
        #endregion
    }
}
