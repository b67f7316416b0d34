/*
 * Lets the user pick the settings for a NACRS level 1 submission file and turns them into a
 * cBatchFileSettings object. Initialize fills the four lists from lookups, wires the change
 * handlers and then restores either earlier batch settings or the user's saved defaults. Choosing
 * an institution fills batch year and period, and those fill the date range and the
 * PeriodDateFrom/PeriodDateTo bounds. SyncSettings checks the choices, builds the settings once,
 * locks the controls and saves defaults, while the clear button resets them and raises
 * FileSettingsReset. Initialize must run before the other public methods, since CoreController and
 * BatchFileSettings stay null until then.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;
using System.Data;
using System.Windows.Forms;

namespace LORLANIX.WinRecs;

public partial class FC_NACRS1_CIHI_Submit : UserControl
{
    private ToolTip ToolTip = new ToolTip();

    public FC_NACRS1_CIHI_Submit()
    {
        InitializeComponent();

        ToolTip.SetToolTip(btnClear, "Reset File Settings");

        // The clear button stays disabled until SyncSettings has built settings that can be
        // cleared.
        AlreadyReverify = false;
        btnClear.Enabled = false;
    }

    private ICoreController CoreController { get; set; }
    /// <summary>
    /// Set on the first accepted complete re-verify for a batch, so that later calls of
    /// CheckCompleteReverify ask before running it again; the clear button resets it.
    /// </summary>
    private bool AlreadyReverify { get; set; } = false;
    /// <summary>
    /// Period bounds computed by SetBatchDates. They are kept apart from the editable date boxes so
    /// CheckFileSettings can require the typed range to lie inside them.
    /// </summary>
    private string PeriodDateFrom { get; set; }
    private string PeriodDateTo { get; set; }
    /// <summary>
    /// Always a new object made in Initialize; the settings passed to Initialize only fill the
    /// controls and are not kept.
    /// </summary>
    public cBatchFileSettings BatchFileSettings { get; private set; }

    #region Public Methods
    public void Initialize(ICoreController coreController, cBatchFileSettings batchFileSettings)
    {
        CoreController = coreController;

        BatchFileSettings = new cBatchFileSettings(coreController, eModuleType.NACRS);

        // The lists are filled before any handler is attached, so adding items raises none of the
        // events wired below.
        FillCareType();

        FillEditLibrary();

        FillInstitution();

        FillBatchPeriod();

        btnClear.Click += new EventHandler(this.btnClear_Click);
        chkReVerify.CheckedChanged += new EventHandler(this.chkReVerify_CheckedChanged);
        chkSubmitted.CheckedChanged += new EventHandler(this.chkSubmitted_CheckedChanged);
        cboEditLibrary.SelectedIndexChanged += new EventHandler(this.cboEditLibrary_SelectedIndexChanged);
        cboInstNum.SelectedIndexChanged += new EventHandler(cboInstNum_SelectedIndexChanged);
        txtBatchYear.TextChanged += new EventHandler(txtBatchYear_TextChanged);
        cboBatchPeriod.SelectedIndexChanged += new EventHandler(cboBatchPeriod_SelectedIndexChanged);

        // With no earlier settings, defaults come from the user settings saved by SyncSettings; a
        // missing or unparseable value parses to 0 and falls back to a fixed key.
        if (batchFileSettings == null)
        {
            var careType = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["fcCareTypeNACRS1S"]);
            if (careType == 0)
            {
                careType = 320;
            }
            cSetWinRecsComboBoxKey.Execute(cboCareType, careType);


            var editLibraryID = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["fcEditLibNACRS1S"]);
            // The saved edit library is also replaced by the fixed key when the profile does not
            // grant the edits engine with "Y".
            if (editLibraryID == 0 || CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessEditsEngine).ToUpper() != "Y")
            {
                editLibraryID = 720;
            }
            cSetWinRecsComboBoxKey.Execute(cboEditLibrary, editLibraryID);


            var instNum = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["fcInstNumNACRS1S"]);
            // Selecting an institution raises its handler, which fills batch year and period and
            // so the dates as well.
            if (instNum > 0)
            {
                cSetWinRecsComboBoxKey.Execute(cboInstNum, instNum);
            }
            
            return;
        }

        cSetEditLibraryValueFC.Execute(cboEditLibrary, batchFileSettings.EditLibrary);

        chkSubmitted.Checked = batchFileSettings.IncludeSubmitted;
        chkKeepDisabled.Checked = batchFileSettings.KeepDisabledValue;
        chkReVerify.Checked = batchFileSettings.CompleteReVerify;

        // The order matters because handlers are already wired: setting the institution recomputes
        // year, period and dates, and the saved year, period and dates written afterwards override
        // those computed values.
        cSetWinRecsComboBoxValue.Execute(cboCareType, batchFileSettings.CareType);
        cSetWinRecsComboBoxKey.Execute(cboInstNum, batchFileSettings.InstitutionSystem);
        txtBatchYear.Text = batchFileSettings.BatchYear;
        cSetWinRecsComboBoxValue.Execute(cboBatchPeriod, batchFileSettings.SelectBatchPeriod);
        txtDateFrom.Text = batchFileSettings.DateFrom;
        txtDateTo.Text = batchFileSettings.DateTo;
    }
    /// <summary>
    /// Returns false when Keep Disabled Values is checked while the file is being created, or when
    /// CheckFileSettings rejects the input. The flags are written on every call, but Build runs
    /// only while the settings are not loaded yet.
    /// </summary>
    public bool SyncSettings(bool isCreate)
    {
        if (isCreate && cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkKeepDisabled)))
        {
            cShowMessageWindow.Execute(eMessageType.Error, "The Keep Disabled Values option can not be used if the file is being created");
            return false;
        }

        BatchFileSettings.IsFileCreate = isCreate;
        BatchFileSettings.KeepDisabledValue = cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkKeepDisabled));
        BatchFileSettings.CompleteReVerify = cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkReVerify));


        if (BatchFileSettings.SettingStatus == eFileSettingStatus.NotLoaded)
        {
            if (!CheckFileSettings())
            {
                return false;
            }

            // The sequence name is the batch year text followed directly by the batch period
            // value. Batch year and period are each passed twice.
            BatchFileSettings.Build(eFileCreateType.NACRS1_CIHI_Submit,
                "NACRS_Submit_Sequence_" + txtBatchYear.Text + cGetWinRecsComboBoxValue.Execute(cboBatchPeriod),
                cGetEditLibraryValueFC.Execute(cboEditLibrary),
                cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkSubmitted)),
                cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkKeepDisabled)),
                cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkReVerify)),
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
                @$"\NACRS1\Submit",
                eMaintenanceWorkType.FileNACRS1_CIHI_Submit,
                cGetWinRecsComboBoxValue.Execute(cboBatchPeriod));


            // Locking the controls keeps the built settings and the screen in step until the clear
            // button unlocks them; the Keep Disabled and Re-verify boxes stay editable.
            EnableSettingControls(false);

            btnClear.Enabled = true;

            // These keys are what Initialize reads as defaults the next time it gets no settings;
            // the institution is read back from the built settings.
            CoreController.CoreControlDetail.User.UserSettings["fcCareTypeNACRS1S"] = cGetWinRecsComboBoxKey.Execute(cboCareType).ToString();
            CoreController.CoreControlDetail.User.UserSettings["fcEditLibNACRS1S"] = cGetWinRecsComboBoxKey.Execute(cboEditLibrary).ToString();
            CoreController.CoreControlDetail.User.UserSettings["fcInstNumNACRS1S"] = BatchFileSettings.InstitutionSystem.ToString();
        }

        return true;
    }
    /// <summary>
    /// Does nothing unless Complete Re-verify is checked and the built settings exclude submitted
    /// records. The first call only sets AlreadyReverify; later calls ask the user and uncheck the
    /// box on Yes, otherwise the flag stays set.
    /// </summary>
    public void CheckCompleteReverify()
    {
        if (!chkReVerify.Checked)
        {
            return;
        }

        if (BatchFileSettings.IncludeSubmitted)
        {
            return;
        }

        if (AlreadyReverify && cShowMessageWindow.Execute(eMessageType.Question, "The complete reverify option has already been run for this batch. Would you like to turn it off?") == eMessageResponse.Yes)
        {
            chkReVerify.Checked = false;
            return;
        }
        AlreadyReverify = true;
    }
    #endregion Public Methods

    #region Private Methods
    /// <summary>
    /// Column 0 of the lookup is parsed as the integer key, column 1 is the value and column 2 the
    /// description; a null or empty result leaves the list empty.
    /// </summary>
    private void FillCareType()
    {
        cboCareType.DropDownHeight = 500;
        cboCareType.Items.Clear();
        DataSet dsCareType = cGetLookUpList.Execute("AmcareTypeL1", "");

        using (dsCareType)
        {
            if (dsCareType == null || dsCareType.Tables[0].Rows.Count == 0)
            {
                return;
            }

            foreach (DataRow dr in dsCareType.Tables[0].Rows)
            {
                cboCareType.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()), dr[1].ToString(), dr[2].ToString()));
            }
        }
    }
    /// <summary>
    /// Same column layout as FillCareType; afterwards the list is disabled when the profile key
    /// grants no edits engine permission.
    /// </summary>
    private void FillEditLibrary()
    {
        cboEditLibrary.DropDownHeight = 500;
        cboEditLibrary.Items.Clear();
        DataSet dsEditLibrary = cGetLookUpList.Execute("EditLibrary", "");

        using (dsEditLibrary)
        {
            if (dsEditLibrary == null || dsEditLibrary.Tables[0].Rows.Count == 0)
            {
                return;
            }

            foreach (DataRow dr in dsEditLibrary.Tables[0].Rows)
            {
                cboEditLibrary.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()), dr[1].ToString(), dr[2].ToString()));
            }
        }

        if (CoreController.CoreControlDetail.Profile.ProfileCDKey.EditEngine == eCDKeyPermission.NONE)
        {
            cboEditLibrary.Enabled = false;
        }
    }
    private void FillInstitution()
    {
        cboInstNum.DropDownHeight = 500;
        cboInstNum.Items.Clear();
        // The lookup is filtered by the NACRS module number; column 0 holds the key, columns 1 and
        // 2 the short forms and columns 3 and 4 the long forms.
        DataSet dsInstitution = cGetLookUpTable.Execute("INST_LookUp", ((int)eModuleType.NACRS).ToString(), CoreController);

        using (dsInstitution)
        {
            if (dsInstitution == null || dsInstitution.Tables[0].Rows.Count == 0)
            {
                return;
            }

            foreach (DataRow dr in dsInstitution.Tables[0].Rows)
            {
                string displayValue = dr[3].ToString().Trim();
                string displayDescription = dr[4].ToString().Trim();

                // if the long display value or the long description is blank, the short version is used
                if (displayValue.Length == 0 || displayDescription.Length == 0)
                {
                    displayValue = dr[1].ToString().Trim();
                    displayDescription = dr[2].ToString().Trim();
                }

                cboInstNum.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()), displayValue, displayDescription));
            }
        }
    }
    private void FillBatchPeriod()
    {
        cboBatchPeriod.DropDownHeight = 500;
        cboBatchPeriod.Items.Clear();
        DataSet dsBatchPeriod = cGetLookUpList.Execute("BatchPeriod", "");

        using (dsBatchPeriod)
        {
            if (dsBatchPeriod == null || dsBatchPeriod.Tables[0].Rows.Count == 0)
            {
                return;
            }

            foreach (DataRow dr in dsBatchPeriod.Tables[0].Rows)
            {
                cboBatchPeriod.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()), dr[1].ToString(), dr[2].ToString()));
            }
        }
    }
    private void SetBatchYear()
    {
        // Setting the text raises txtBatchYear_TextChanged, which recomputes the dates once the
        // year has four characters.
        txtBatchYear.Text = cGetFileCreateBatchYear.Execute(cGetWinRecsComboBoxKey.Execute(cboInstNum));
    }
    private void SetBatchPeriod()
    {
        // Selecting the period raises its handler, so changing the institution computes the dates
        // again after SetBatchYear.
        cSetWinRecsComboBoxValue.Execute(cboBatchPeriod, cGetFileCreateBatchPeriod.Execute(cGetWinRecsComboBoxKey.Execute(cboInstNum)));
    }
    private void SetBatchDates()
    {
        // Dates depend on the province number from the profile, the batch year text and the period
        // value, and are written to the text boxes and to the period bounds.
        var batchDates = new cFileCreateBatchDates(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber), txtBatchYear.Text, cGetWinRecsComboBoxValue.Execute(cboBatchPeriod));
        batchDates.SetBatchPeriodDates();
        txtDateTo.Text = batchDates.BatchDateTo;
        txtDateFrom.Text = batchDates.BatchDateFrom;

        PeriodDateTo = batchDates.BatchDateTo;
        PeriodDateFrom = batchDates.BatchDateFrom;
    }
    /// <summary>
    /// The Keep Disabled Values and Complete Re-verify boxes are left out, so they can still change
    /// after the settings are built.
    /// </summary>
    private void EnableSettingControls(bool enabled)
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
    /// Checks run in order and only the first failure shows a message. The second message names
    /// institution, year and period, but invalid typed dates also trigger it.
    /// </summary>
    private bool CheckFileSettings()
    {
        if (cGetWinRecsComboBoxValue.Execute(cboEditLibrary).Trim().Length == 0)
        {
            cShowMessageWindow.Execute(eMessageType.Information, "Please select the Edit Library you wish to use");
            return false;
        }


        if (cGetWinRecsComboBoxKey.Execute(cboInstNum) <= 0 || txtBatchYear.Text.Trim().Length == 0 || cGetWinRecsComboBoxValue.Execute(cboBatchPeriod).Trim().Length == 0 || !cCommonMethods.IsDate(txtDateFrom.Text) || !cCommonMethods.IsDate(txtDateTo.Text))
        {
            cShowMessageWindow.Execute(eMessageType.Information, "Cannot create CIHI NACRS Level 1 submission file without Institution Number, Batch Year, or Batch Period");
            return false;
        }


        // Also fails when the bounds are not dates, for example when a year shorter than four
        // characters cleared them and the user then typed dates by hand.
        if (!cCommonMethods.IsDate(PeriodDateFrom) || !cCommonMethods.IsDate(PeriodDateTo) || (cCommonMethods.DateDiffCompare(txtDateFrom.Text, PeriodDateFrom)) > 0 || (cCommonMethods.DateDiffCompare(PeriodDateTo, txtDateTo.Text)) > 0)
        {
            cShowMessageWindow.Execute(eMessageType.Information, "The selected date range must be within the batch year and period");
            return false;
        }

        if (cCommonMethods.DateDiffCompare(txtDateTo.Text, txtDateFrom.Text) > 0)
        {
            cShowMessageWindow.Execute(eMessageType.Information, "The Date From must be prior or equal to Date To");
            return false;
        }

        return true;
    }
    #endregion Private Methods

    #region Overrides
    protected override bool ProcessKeyPreview(ref Message m)
    {
        // Enter key moves focus to the next control
        if (m.Msg == 0x0100 && (int)m.WParam == (int)Keys.Enter)
        {
            // The key message still goes on to the base class below, so Enter both moves focus
            // forward and is handled as usual.
            ProcessTabKey(true);
        }

        return base.ProcessKeyPreview(ref m);
    }
    #endregion Overrides

    #region Events
    private void btnClear_Click(object sender, EventArgs e)
    {
        // A confirmation is asked only while settings are loaded; answering NO leaves everything
        // unchanged.
        if (BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded)
        {
            if (cShowMessageWindow.Execute(eMessageType.Question, "This is will re-set and cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO)
            {
                return;
            }
        }

        // Field values are kept; only the built settings, the re-verify flag and the locks are
        // reset.
        BatchFileSettings.Reset();

        AlreadyReverify = false;

        EnableSettingControls(true);

        // Repeats the permission check from FillEditLibrary, since EnableSettingControls just
        // enabled the list.
        if (CoreController.CoreControlDetail.Profile.ProfileCDKey.EditEngine == eCDKeyPermission.NONE)
        {
            cboEditLibrary.Enabled = false;
        }

        OnFileSettingsReset();
    }
    private void cboEditLibrary_SelectedIndexChanged(object sender, EventArgs e)
    {
        OnFileAllowCreate();
    }
    private void chkSubmitted_CheckedChanged(object sender, EventArgs e)
    {
        // Keeps the rule that Include Submitted implies Complete Re-verify.
        if (chkSubmitted.Checked && !chkReVerify.Checked)
        {
            chkReVerify.Checked = true;
        }

        OnFileAllowCreate();
    }
    private void chkReVerify_CheckedChanged(object sender, EventArgs e)
    {
        // Unchecking Complete Re-verify while Include Submitted is checked checks it again; that
        // raises this handler once more, where the condition is then false.
        if (chkSubmitted.Checked && !chkReVerify.Checked)
        {
            chkReVerify.Checked = true;
        }
    }
    private void cboInstNum_SelectedIndexChanged(object sender, EventArgs e)
    {
        SetBatchYear();
        SetBatchPeriod();
    }
    private void txtBatchYear_TextChanged(object sender, EventArgs e)
    {
        // A year such as "2024" computes the dates, while deleting a digit to "202" clears both
        // date boxes and both period bounds.
        if (txtBatchYear.Text.Length >= 4)
        {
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
    private void cboBatchPeriod_SelectedIndexChanged(object sender, EventArgs e)
    {
        SetBatchDates();
    }
    #endregion Events

    #region Event Handler
    /// <summary>
    /// Subscribers learn whether file creation is allowed whenever the edit library or Include
    /// Submitted changes.
    /// </summary>
    public delegate void FileAllowCreateHandler(bool enabled);
    public event FileAllowCreateHandler FileAllowCreate;
    /// <summary>
    /// Raised after the clear button has reset the settings.
    /// </summary>
    public delegate void FileSettingsResetHandler();
    public event FileSettingsResetHandler FileSettingsReset;
    private void OnFileAllowCreate()
    {
        // Creation is reported as not allowed when the library is Custom or Include Submitted
        // is checked. The event is raised only from the edit library and Include Submitted
        // handlers.
        bool create = cGetEditLibraryValueFC.Execute(cboEditLibrary) == eEditLibrary.Custom || cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkSubmitted));

        // With no subscribers the event is null and nothing is raised.
        if (FileAllowCreate != null)
        {
            FileAllowCreate(!create);
        }
    }
    private void OnFileSettingsReset()
    {
        if (FileSettingsReset != null)
        {
            FileSettingsReset();
        }
    }
    #endregion Event Handler
}
