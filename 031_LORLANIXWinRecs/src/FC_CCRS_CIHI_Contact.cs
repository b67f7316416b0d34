/*
 * Backs a scrollable settings panel for building one fixed-width contact-information record for a
 * single institution. The record holds a fiscal year and seven contacts: two internal, two
 * external (each with an org ID), two RAI coordinators and an administrator. Initialize must run
 * first: it stores the core controller, creates the validator and batch settings, fills the
 * institution list and restores the last saved institution. Choosing an institution runs Fill,
 * which loads that institution's values into the controls. Keep copies the controls back into the
 * same FileElements object, which Save persists and GetFileContent formats. IsUpdated records
 * whether any field changed since the last load, clear or save.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{

    /// <summary>
    /// Settings panel that the host drives through IFileCreateSettingsPanel: Initialize, then
    /// SyncSettings, then Verify or Execute, with Save and Clear available separately.
    /// </summary>
    public class FC_CCRS_CIHI_Contact : UserControl, IFileCreateSettingsPanel
    {
        /// <summary>
        /// Designer container; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Label lblInstNum;

        private Label lblBatchYear;

        /// <summary>
        /// Items are WRComboBoxItem objects built by FillInstitution, and the selected key drives
        /// Fill or Clear. SyncSettings also reads the key and the display value from it.
        /// </summary>
        private ComboBox cboInstNum;

        /// <summary>
        /// Fiscal year text, limited to 4 characters. It is the only field that Validation checks,
        /// and SyncSettings also puts it into the sequence name.
        /// </summary>
        private TextBox txtBatchYear;

        private TextBox txtSubContactIn1Email;

        private Label lblSubContactIn1Email;

        private TextBox txtSubContactIn1Ext;

        private TextBox txtSubContactIn1Phone;

        private Label lblSubContactIn1Ext;

        private Label lblSubContactIn1Phone;

        private TextBox txtSubContactIn1;

        private Label lblSubContactIn1;

        /// <summary>
        /// Each Auto checkbox is stored in FileElements as the text of a bool. GetFileContent emits
        /// it as one character, and only when its contact has a name.
        /// </summary>
        private CheckBox chkSubContactIn1Auto;

        private Label lblSubContactIn1Auto;

        private CheckBox chkSubContactIn2Auto;

        private Label lblSubContactIn2Auto;

        private TextBox txtSubContactIn2Email;

        private Label lblSubContactIn2Email;

        private TextBox txtSubContactIn2Ext;

        private TextBox txtSubContactIn2Phone;

        private Label lblSubContactIn2Ext;

        private Label lblSubContactIn2Phone;

        private TextBox txtSubContactIn2;

        private Label lblSubContactIn2;

        private CheckBox chkSubContactEx1Auto;

        private Label lblSubContactEx1Auto;

        private TextBox txtSubContactEx1Email;

        private Label lblSubContactEx1Email;

        private TextBox txtSubContactEx1Ext;

        private TextBox txtSubContactEx1Phone;

        private Label lblSubContactEx1Ext;

        private Label lblSubContactEx1Phone;

        private TextBox txtSubContactEx1;

        private Label lblSubContactEx1;

        /// <summary>
        /// External org IDs are limited to 5 characters, which matches their 5-character columns in
        /// GetFileContent.
        /// </summary>
        private TextBox txtSubContactEx1OrgID;

        private Label lblSubContactEx1OrgID;

        private TextBox txtSubContactEx2OrgID;

        private Label lblSubContactEx2OrgID;

        private CheckBox chkSubContactEx2Auto;

        private Label lblSubContactEx2Auto;

        private TextBox txtSubContactEx2Email;

        private Label lblSubContactEx2Email;

        private TextBox txtSubContactEx2Ext;

        private TextBox txtSubContactEx2Phone;

        private Label lblSubContactEx2Ext;

        private Label lblSubContactEx2Phone;

        private TextBox txtSubContactEx2;

        private Label lblSubContactEx2;

        private CheckBox chkRAICoord1Auto;

        private Label lblRAICoord1Auto;

        private TextBox txtRAICoord1Email;

        private Label lblRAICoord1Email;

        private TextBox txtRAICoord1Ext;

        private TextBox txtRAICoord1Phone;

        private Label lblRAICoord1Ext;

        private Label lblRAICoord1Phone;

        private TextBox txtRAICoord1;

        private Label lblRAICoord1;

        private CheckBox chkRAICoord2Auto;

        private Label lblRAICoord2Auto;

        private TextBox txtRAICoord2Email;

        private Label lblRAICoord2Email;

        private TextBox txtRAICoord2Ext;

        private TextBox txtRAICoord2Phone;

        private Label lblRAICoord2Ext;

        private Label lblRAICoord2Phone;

        private TextBox txtRAICoord2;

        private Label lblRAICoord2;

        private CheckBox chkAdminAuto;

        private Label lblAdminAuto;

        private TextBox txtAdminEmail;

        private Label lblAdminEmail;

        private TextBox txtAdminExt;

        private TextBox txtAdminPhone;

        private Label lblAdminExt;

        private Label lblAdminPhone;

        private TextBox txtAdmin;

        private Label lblAdmin;

        /// <summary>
        /// Raised through CheckMessage when a field check fails; the host decides where the message
        /// is shown.
        /// </summary>
        public event MaintenanceMessageShowEvent MaintenanceMessageShow;

        /// <summary>
        /// Raised with a message number when that field's check passes, so the host can remove an
        /// earlier message.
        /// </summary>
        public event MaintenanceMessageHideEvent MaintenanceMessageHide;

        private ToolTip ToolTip = new ToolTip();

        /// <summary>
        /// Set to true by the shared change handlers and reset to false by Clear, Fill and Save.
        /// Each of those resets it after assigning its controls.
        /// </summary>
        public bool IsUpdated { get; private set; }

        /// <summary>
        /// Assigned in Initialize. FillInstitution, Fill, SyncSettings and the validator all depend
        /// on it, so Initialize must run before any of them.
        /// </summary>
        private ICoreController CoreController { get; set; }

        /// <summary>
        /// Null until the first Fill, and replaced by a new object on every Fill. Keep writes into
        /// it, and Save returns false while it is null or its RecordID is 0.
        /// </summary>
        private cFC_ContactFileElementsCCRS FileElements { get; set; }

        private cFileContactValidateCCRS ValidateElements { get; set; }

        /// <summary>
        /// Created in Initialize and built at most once by SyncSettings while its status is
        /// NotLoaded. GetFileContent reads the institution values from it.
        /// </summary>
        public cBatchFileSettings BatchFileSettings { get; private set; }

        /// <summary>
        /// The MaxLength values set here match the column widths in GetFileContent: 50 for names
        /// and emails, 10 for phones, 6 for extensions and 5 for org IDs. The year is capped at 4.
        /// </summary>
        public FC_CCRS_CIHI_Contact()
        {
            InitializeComponent();
            IsUpdated = false;

            txtBatchYear.MaxLength = 4;
            txtSubContactIn1.MaxLength = 50;
            txtSubContactIn1Phone.MaxLength = 10;
            txtSubContactIn1Ext.MaxLength = 6;
            txtSubContactIn1Email.MaxLength = 50;
            txtSubContactIn2.MaxLength = 50;
            txtSubContactIn2Phone.MaxLength = 10;
            txtSubContactIn2Ext.MaxLength = 6;
            txtSubContactIn2Email.MaxLength = 50;
            txtSubContactEx1.MaxLength = 50;
            txtSubContactEx1Phone.MaxLength = 10;
            txtSubContactEx1Ext.MaxLength = 6;
            txtSubContactEx1Email.MaxLength = 50;
            txtSubContactEx1OrgID.MaxLength = 5;
            txtSubContactEx2.MaxLength = 50;
            txtSubContactEx2Phone.MaxLength = 10;
            txtSubContactEx2Ext.MaxLength = 6;
            txtSubContactEx2Email.MaxLength = 50;
            txtSubContactEx2OrgID.MaxLength = 5;
            txtRAICoord1.MaxLength = 50;
            txtRAICoord1Phone.MaxLength = 10;
            txtRAICoord1Ext.MaxLength = 6;
            txtRAICoord1Email.MaxLength = 50;
            txtRAICoord2.MaxLength = 50;
            txtRAICoord2Phone.MaxLength = 10;
            txtRAICoord2Ext.MaxLength = 6;
            txtRAICoord2Email.MaxLength = 50;
            txtAdmin.MaxLength = 50;
            txtAdminPhone.MaxLength = 10;
            txtAdminExt.MaxLength = 6;
            txtAdminEmail.MaxLength = 50;

            //Create Event
            cboInstNum.SelectedIndexChanged += cboInstNum_SelectedIndexChanged;
            // Emptying the combo text clears every field and resets the selection, whereas
            // choosing key 0 clears only the fields.
            cboInstNum.TextChanged += cboInstNum_TextChanged;
            // Each editable field and checkbox is wired to a shared handler whose only job is to
            // set IsUpdated.
            txtBatchYear.TextChanged += EventShare_TextChanged;
            txtSubContactIn1.TextChanged += EventShare_TextChanged;
            txtSubContactIn1Phone.TextChanged += EventShare_TextChanged;
            txtSubContactIn1Ext.TextChanged += EventShare_TextChanged;
            txtSubContactIn1Email.TextChanged += EventShare_TextChanged;
            chkSubContactIn1Auto.CheckedChanged += EventShare_CheckedChanged;
            txtSubContactIn2.TextChanged += EventShare_TextChanged;
            txtSubContactIn2Phone.TextChanged += EventShare_TextChanged;
            txtSubContactIn2Ext.TextChanged += EventShare_TextChanged;
            txtSubContactIn2Email.TextChanged += EventShare_TextChanged;
            chkSubContactIn2Auto.CheckedChanged += EventShare_CheckedChanged;
            txtSubContactEx1.TextChanged += EventShare_TextChanged;
            txtSubContactEx1Phone.TextChanged += EventShare_TextChanged;
            txtSubContactEx1Ext.TextChanged += EventShare_TextChanged;
            txtSubContactEx1Email.TextChanged += EventShare_TextChanged;
            chkSubContactEx1Auto.CheckedChanged += EventShare_CheckedChanged;
            txtSubContactEx1OrgID.TextChanged += EventShare_TextChanged;
            txtSubContactEx2.TextChanged += EventShare_TextChanged;
            txtSubContactEx2Phone.TextChanged += EventShare_TextChanged;
            txtSubContactEx2Ext.TextChanged += EventShare_TextChanged;
            txtSubContactEx2Email.TextChanged += EventShare_TextChanged;
            chkSubContactEx2Auto.CheckedChanged += EventShare_CheckedChanged;
            txtSubContactEx2OrgID.TextChanged += EventShare_TextChanged;
            txtRAICoord1.TextChanged += EventShare_TextChanged;
            txtRAICoord1Phone.TextChanged += EventShare_TextChanged;
            txtRAICoord1Ext.TextChanged += EventShare_TextChanged;
            txtRAICoord1Email.TextChanged += EventShare_TextChanged;
            chkRAICoord1Auto.CheckedChanged += EventShare_CheckedChanged;
            txtRAICoord2.TextChanged += EventShare_TextChanged;
            txtRAICoord2Phone.TextChanged += EventShare_TextChanged;
            txtRAICoord2Ext.TextChanged += EventShare_TextChanged;
            txtRAICoord2Email.TextChanged += EventShare_TextChanged;
            chkRAICoord2Auto.CheckedChanged += EventShare_CheckedChanged;
            txtAdmin.TextChanged += EventShare_TextChanged;
            txtAdminPhone.TextChanged += EventShare_TextChanged;
            txtAdminExt.TextChanged += EventShare_TextChanged;
            txtAdminEmail.TextChanged += EventShare_TextChanged;
            chkAdminAuto.CheckedChanged += EventShare_CheckedChanged;
            //End create Event
        }

        /// <summary>
        /// The order matters. The validator and batch settings need the controller, and the list
        /// must be filled before a saved key can be selected in it.
        /// </summary>
        public void Initialize(ICoreController coreController)
        {
            CoreController = coreController;
            ValidateElements = new cFileContactValidateCCRS(CoreController);
            BatchFileSettings = new cBatchFileSettings(coreController, eModuleType.CCRS);

            FillInstitution();

            // Reads the institution key that SyncSettings stored under the same user-settings
            // name. A result of 0 or less leaves the combo box unselected.
            int savedInst = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["fcInstNumCCRSF"]);
            // If this changes the selected item, SelectedIndexChanged runs and Fill loads that
            // institution's contacts.
            if (savedInst > 0) cSetWinRecsComboBoxKey.Execute(cboInstNum, savedInst );
        }

        /// <summary>
        /// Fill and the key-0 selection path pass false, so the combo box keeps its choice. Passing
        /// true also resets the combo box to key 0.
        /// </summary>
        public void Clear(bool includeInst)
        {
            //Create Clear

            txtBatchYear.Text = "";
            txtSubContactIn1.Text = "";
            txtSubContactIn1Phone.Text = "";
            txtSubContactIn1Ext.Text = "";
            txtSubContactIn1Email.Text = "";
            chkSubContactIn1Auto.Checked = false;
            txtSubContactIn2.Text = "";
            txtSubContactIn2Phone.Text = "";
            txtSubContactIn2Ext.Text = "";
            txtSubContactIn2Email.Text = "";
            chkSubContactIn2Auto.Checked = false;
            txtSubContactEx1.Text = "";
            txtSubContactEx1Phone.Text = "";
            txtSubContactEx1Ext.Text = "";
            txtSubContactEx1Email.Text = "";
            chkSubContactEx1Auto.Checked = false;
            txtSubContactEx1OrgID.Text = "";
            txtSubContactEx2.Text = "";
            txtSubContactEx2Phone.Text = "";
            txtSubContactEx2Ext.Text = "";
            txtSubContactEx2Email.Text = "";
            chkSubContactEx2Auto.Checked = false;
            txtSubContactEx2OrgID.Text = "";
            txtRAICoord1.Text = "";
            txtRAICoord1Phone.Text = "";
            txtRAICoord1Ext.Text = "";
            txtRAICoord1Email.Text = "";
            chkRAICoord1Auto.Checked = false;
            txtRAICoord2.Text = "";
            txtRAICoord2Phone.Text = "";
            txtRAICoord2Ext.Text = "";
            txtRAICoord2Email.Text = "";
            chkRAICoord2Auto.Checked = false;
            txtAdmin.Text = "";
            txtAdminPhone.Text = "";
            txtAdminExt.Text = "";
            txtAdminEmail.Text = "";
            chkAdminAuto.Checked = false;
            //End create Clear

            if (includeInst)
                cSetWinRecsComboBoxKey.Execute(cboInstNum, 0);

            // Reset last, because each assignment above raised the shared change handlers, which
            // set IsUpdated to true.
            IsUpdated = false;
        }

        /// <summary>
        /// Returns false only when no institution is chosen and settings have not been built yet.
        /// Any status other than NotLoaded returns true without rebuilding, so later year or
        /// institution edits do not reach BatchFileSettings.
        /// </summary>
        public bool SyncSettings(bool isCreate)
        {
            // Set before the early return, so the create flag is updated on every call, even when
            // the settings already exist.
            BatchFileSettings.IsFileCreate = isCreate;

            if (BatchFileSettings.SettingStatus != eFileSettingStatus.NotLoaded) return true;
            if (!CheckFileSettings()) return false;

            // The sequence name is the fixed prefix followed by the year text and "01". For
            // example, year text "abcd" gives the prefix plus "abcd01". The same year text fills
            // both year arguments.
            BatchFileSettings.Build(eFileCreateType.CCRS_CIHI_Facility,
                    "CRRS_Submit_Sequence_" + txtBatchYear.Text + "01",
                    eEditLibrary.System,
                    false,
                    false,
                    false,
                    "",
                    cGetWinRecsComboBoxKey.Execute(cboInstNum),
                    cGetWinRecsComboBoxValue.Execute(cboInstNum),
                    txtBatchYear.Text, txtBatchYear.Text, "01",
                    "", "", "", "", "",
                    @"\MDS\Submit",
                    eMaintenanceWorkType.FileCCRS_CIHI_Contact,
                    "01");

            // Persists the chosen institution so that the next Initialize can select it again.
            CoreController.CoreControlDetail.User.UserSettings["fcInstNumCCRSF"] = BatchFileSettings.InstitutionSystem.ToString();

            return true;
        }

        /// <summary>
        /// Checks login, then runs the full validation with the summary message shown. It neither
        /// saves nor builds any content.
        /// </summary>
        public bool Verify()
        {
            if (!cCheckLogInStatus.GetInstance().Execute()) return false;
            return Validation(true);
        }

        /// <summary>
        /// Each gate returns an empty string, so a caller sees the same result for a login failure,
        /// invalid data, a rejected sequence number or a failed save. Content is built only after
        /// Save has copied the controls into FileElements.
        /// </summary>
        public string Execute()
        {
            if (!cCheckLogInStatus.GetInstance().Execute()) return "";
            if (!Validation(true)) return "";
            // The sequence number comes from BatchFileSettings, so SyncSettings must already have
            // built it.
            if (!cCheckSequenceNumberOneFC.Execute(BatchFileSettings.SequenceNumber)) return "";
            if (Save()) return GetFileContent();
            return "";
        }

        /// <summary>
        /// Keep runs before the persist call, so the saved values are what the controls show now,
        /// not what Fill loaded.
        /// </summary>
        public bool Save()
        {
            // Without a loaded record there is nothing to persist; this covers the case where no
            // institution has been chosen yet.
            if (FileElements == null || FileElements.RecordID == 0) return false;

            Keep();
            cFC_SaveContactElements_CCRS.Execute(FileElements);
            IsUpdated = false;

            return true;
        }

        /// <summary>
        /// Searches only the direct children of this panel, which holds every control that
        /// InitializeComponent creates. An unknown name does nothing.
        /// </summary>
        public void ControlSetFocus(string controlName)
        {
            foreach (Control ctl in this.Controls)
            {
                if (ctl.Name == controlName)
                {
                    ctl.Select();
                    ctl.Focus();
                    return;
                }
            }
        }

        /// <summary>
        /// Builds the institution list from the lookup table for the CCRS module. Each item's key
        /// is column 0 parsed as an integer.
        /// </summary>
        private void FillInstitution()
        {
            cboInstNum.DropDownHeight = 500;
            cboInstNum.Items.Clear();

            DataSet ds = cGetLookUpTable.Execute("INST_LookUp", ((int)eModuleType.CCRS).ToString(), CoreController);
            // A using block with a null resource skips Dispose, so a null result still reaches the
            // check below without throwing.
            using (ds)
            {
                // A null or empty lookup leaves the list empty, so CheckFileSettings will then
                // reject every attempt.
                if (ds == null || ds.Tables[0].Rows.Count == 0) return;

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    string dataValue = dr[3].ToString().Trim();//PAF_ID
                    string displayValue = dr[4].ToString().Trim();//PAF_Num - Name

                    // If either preferred column trims to empty, both values come from columns 1
                    // and 2 instead, so a row never mixes the two sources.
                    if (dataValue.Length == 0 || displayValue.Length == 0)
                    {
                        dataValue = dr[1].ToString().Trim();//OrgANI
                        displayValue = dr[2].ToString().Trim();//Name
                    }

                    cboInstNum.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()), dataValue, displayValue));
                }
            }
        }

        /// <summary>
        /// Shows its error window on every failure, even when Validation was called with
        /// showMessage false.
        /// </summary>
        private bool CheckFileSettings()
        {
            // A key of 0 or less means no institution is selected.
            if (cGetWinRecsComboBoxKey.Execute(cboInstNum) <= 0)
            {
                cShowMessageWindow.Execute(eMessageType.Error, "Cannot create CIHI MDS (CCRS) Contact Information file without Institution Number");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Any unsaved edits are discarded, because Clear runs first and new values are then loaded
        /// from a fresh elements object built for this institution.
        /// </summary>
        private void Fill(long institution)
        {
            Clear(false);

            FileElements = new cFC_ContactFileElementsCCRS(CoreController, institution);
            // Loads the stored values into FileElements; the assignments below read them back by
            // key.
            cFC_BuildContactElements_CCRS.Execute(FileElements, institution);

            //Create Fill
            txtBatchYear.Text = FileElements["FiscalYear"];
            txtSubContactIn1.Text = FileElements["MDS_CI_InternalContact1"];
            txtSubContactIn1Phone.Text = FileElements["MDS_CI_InternalContactTel1"];
            txtSubContactIn1Ext.Text = FileElements["MDS_CI_InternalContactExt1"];
            txtSubContactIn1Email.Text = FileElements["MDS_CI_InternalContactEmail1"];
            chkSubContactIn1Auto.Checked = cCommonMethods.ParseBoolean(FileElements["MDS_CI_InternalContactAuto1"]);
            txtSubContactIn2.Text = FileElements["MDS_CI_InternalContact2"];
            txtSubContactIn2Phone.Text = FileElements["MDS_CI_InternalContactTel2"];
            txtSubContactIn2Ext.Text = FileElements["MDS_CI_InternalContactExt2"];
            txtSubContactIn2Email.Text = FileElements["MDS_CI_InternalContactEmail2"];
            chkSubContactIn2Auto.Checked = cCommonMethods.ParseBoolean(FileElements["MDS_CI_InternalContactAuto2"]);
            txtSubContactEx1.Text = FileElements["MDS_CI_ExternalContact1"];
            txtSubContactEx1Phone.Text = FileElements["MDS_CI_ExternalContactTel1"];
            txtSubContactEx1Ext.Text = FileElements["MDS_CI_ExternalContactExt1"];
            txtSubContactEx1Email.Text = FileElements["MDS_CI_ExternalContactEmail1"];
            chkSubContactEx1Auto.Checked = cCommonMethods.ParseBoolean(FileElements["MDS_CI_ExternalContactAuto1"]);
            txtSubContactEx1OrgID.Text = FileElements["MDS_CI_ExternalContactOrg1"];
            txtSubContactEx2.Text = FileElements["MDS_CI_ExternalContact2"];
            txtSubContactEx2Phone.Text = FileElements["MDS_CI_ExternalContactTel2"];
            txtSubContactEx2Ext.Text = FileElements["MDS_CI_ExternalContactExt2"];
            txtSubContactEx2Email.Text = FileElements["MDS_CI_ExternalContactEmail2"];
            chkSubContactEx2Auto.Checked = cCommonMethods.ParseBoolean(FileElements["MDS_CI_ExternalContactAuto2"]);
            txtSubContactEx2OrgID.Text = FileElements["MDS_CI_ExternalContactOrg2"];
            txtRAICoord1.Text = FileElements["MDS_CI_RAICoordinator1"];
            txtRAICoord1Phone.Text = FileElements["MDS_CI_RAICoordinatorTel1"];
            txtRAICoord1Ext.Text = FileElements["MDS_CI_RAICoordinatorExt1"];
            txtRAICoord1Email.Text = FileElements["MDS_CI_RAICoordinatorEmail1"];
            chkRAICoord1Auto.Checked = cCommonMethods.ParseBoolean(FileElements["MDS_CI_RAICoordinatorAuto1"]);
            txtRAICoord2.Text = FileElements["MDS_CI_RAICoordinator2"];
            txtRAICoord2Phone.Text = FileElements["MDS_CI_RAICoordinatorTel2"];
            txtRAICoord2Ext.Text = FileElements["MDS_CI_RAICoordinatorExt2"];
            txtRAICoord2Email.Text = FileElements["MDS_CI_RAICoordinatorEmail2"];
            chkRAICoord2Auto.Checked = cCommonMethods.ParseBoolean(FileElements["MDS_CI_RAICoordinatorAuto2"]);
            txtAdmin.Text = FileElements["MDS_CI_Administrator"];
            txtAdminPhone.Text = FileElements["MDS_CI_AdministratorTel"];
            txtAdminExt.Text = FileElements["MDS_CI_AdministratorExt"];
            txtAdminEmail.Text = FileElements["MDS_CI_AdministratorEmail"];
            chkAdminAuto.Checked = cCommonMethods.ParseBoolean(FileElements["MDS_CI_AdministratorAuto"]);
            //End create Fill

            Validation(false);
            // Needed because every assignment above fired a change handler and set IsUpdated to
            // true.
            IsUpdated = false;
        }

        /// <summary>
        /// FileElements must be non-null. Validation reaches this only after an institution check,
        /// and Save only after a null check. The method always returns true.
        /// </summary>
        private bool Keep()
        {
            //Create Keep

            FileElements["FiscalYear"] = txtBatchYear.Text;
            FileElements["MDS_CI_InternalContact1"] = txtSubContactIn1.Text;
            FileElements["MDS_CI_InternalContactTel1"] = txtSubContactIn1Phone.Text;
            FileElements["MDS_CI_InternalContactExt1"] = txtSubContactIn1Ext.Text;
            FileElements["MDS_CI_InternalContactEmail1"] = txtSubContactIn1Email.Text;
            FileElements["MDS_CI_InternalContactAuto1"] = chkSubContactIn1Auto.Checked.ToString();
            FileElements["MDS_CI_InternalContact2"] = txtSubContactIn2.Text;
            FileElements["MDS_CI_InternalContactTel2"] = txtSubContactIn2Phone.Text;
            FileElements["MDS_CI_InternalContactExt2"] = txtSubContactIn2Ext.Text;
            FileElements["MDS_CI_InternalContactEmail2"] = txtSubContactIn2Email.Text;
            FileElements["MDS_CI_InternalContactAuto2"] = chkSubContactIn2Auto.Checked.ToString();
            FileElements["MDS_CI_ExternalContact1"] = txtSubContactEx1.Text;
            FileElements["MDS_CI_ExternalContactTel1"] = txtSubContactEx1Phone.Text;
            FileElements["MDS_CI_ExternalContactExt1"] = txtSubContactEx1Ext.Text;
            FileElements["MDS_CI_ExternalContactEmail1"] = txtSubContactEx1Email.Text;
            FileElements["MDS_CI_ExternalContactAuto1"] = chkSubContactEx1Auto.Checked.ToString();
            FileElements["MDS_CI_ExternalContactOrg1"] = txtSubContactEx1OrgID.Text;
            FileElements["MDS_CI_ExternalContact2"] = txtSubContactEx2.Text;
            FileElements["MDS_CI_ExternalContactTel2"] = txtSubContactEx2Phone.Text;
            FileElements["MDS_CI_ExternalContactExt2"] = txtSubContactEx2Ext.Text;
            FileElements["MDS_CI_ExternalContactEmail2"] = txtSubContactEx2Email.Text;
            FileElements["MDS_CI_ExternalContactAuto2"] = chkSubContactEx2Auto.Checked.ToString();
            FileElements["MDS_CI_ExternalContactOrg2"] = txtSubContactEx2OrgID.Text;
            FileElements["MDS_CI_RAICoordinator1"] = txtRAICoord1.Text;
            FileElements["MDS_CI_RAICoordinatorTel1"] = txtRAICoord1Phone.Text;
            FileElements["MDS_CI_RAICoordinatorExt1"] = txtRAICoord1Ext.Text;
            FileElements["MDS_CI_RAICoordinatorEmail1"] = txtRAICoord1Email.Text;
            FileElements["MDS_CI_RAICoordinatorAuto1"] = chkRAICoord1Auto.Checked.ToString();
            FileElements["MDS_CI_RAICoordinator2"] = txtRAICoord2.Text;
            FileElements["MDS_CI_RAICoordinatorTel2"] = txtRAICoord2Phone.Text;
            FileElements["MDS_CI_RAICoordinatorExt2"] = txtRAICoord2Ext.Text;
            FileElements["MDS_CI_RAICoordinatorEmail2"] = txtRAICoord2Email.Text;
            FileElements["MDS_CI_RAICoordinatorAuto2"] = chkRAICoord2Auto.Checked.ToString();
            FileElements["MDS_CI_Administrator"] = txtAdmin.Text;
            FileElements["MDS_CI_AdministratorTel"] = txtAdminPhone.Text;
            FileElements["MDS_CI_AdministratorExt"] = txtAdminExt.Text;
            FileElements["MDS_CI_AdministratorEmail"] = txtAdminEmail.Text;
            FileElements["MDS_CI_AdministratorAuto"] = chkAdminAuto.Checked.ToString();
            //End create Keep


            return true;
        }

        /// <summary>
        /// Builds one record in a fixed order: "CI", a 5-character institution value, then per
        /// contact a name (50), phone (10), extension (6), email (50) and a flag (1). Each external
        /// contact is followed by its org ID (5). Each contact block is 117 characters, so the
        /// record totals 2 + 5 + 7×117 + 2×5 = 836.
        /// </summary>
        private string GetFileContent()
        {
            // Returns the same empty string that Execute uses for failure when BatchFileSettings
            // holds no institution.
            if (BatchFileSettings.InstitutionSystem == 0) return "";

            StringBuilder batchContent = new StringBuilder();

            batchContent.Append("CI");
            // PadRight fills a short value with spaces, and Left then caps it at the width. For
            // example, "ABC" becomes "ABC  " and a 7-character value keeps its first 5.
            batchContent.Append(cCommonMethods.Left(BatchFileSettings.InstitutionDisplay.PadRight(5, ' '), 5));
            batchContent.Append(cCommonMethods.Left(FileElements["MDS_CI_InternalContact1"].PadRight(50, ' '), 50));
            batchContent.Append(cCommonMethods.Left(FileElements["MDS_CI_InternalContactTel1"].PadRight(10, ' '), 10));
            batchContent.Append(cCommonMethods.Left(FileElements["MDS_CI_InternalContactExt1"].PadRight(6, ' '), 6));
            batchContent.Append(cCommonMethods.Left(FileElements["MDS_CI_InternalContactEmail1"].PadRight(50, ' '), 50));
            // The flag depends on the name, not only the checkbox. A blank or all-space name gives
            // " " even when Auto is checked; otherwise a true value gives "1" and anything else
            // gives "0". The same rule repeats for every contact below.
            if (FileElements["MDS_CI_InternalContact1"].Trim().Length == 0) batchContent.Append(" ");
            else if (cCommonMethods.ParseBoolean(FileElements["MDS_CI_InternalContactAuto1"])) batchContent.Append("1");
            else batchContent.Append("0");
            batchContent.Append(cCommonMethods.Left(FileElements["MDS_CI_InternalContact2"].PadRight(50, ' '), 50));
            batchContent.Append(cCommonMethods.Left(FileElements["MDS_CI_InternalContactTel2"].PadRight(10, ' '), 10));
            batchContent.Append(cCommonMethods.Left(FileElements["MDS_CI_InternalContactExt2"].PadRight(6, ' '), 6));
            batchContent.Append(cCommonMethods.Left(FileElements["MDS_CI_InternalContactEmail2"].PadRight(50, ' '), 50));
            if (FileElements["MDS_CI_InternalContact2"].Trim().Length == 0) batchContent.Append(" ");
            else if (cCommonMethods.ParseBoolean(FileElements["MDS_CI_InternalContactAuto2"])) batchContent.Append("1");
            else batchContent.Append("0");
            batchContent.Append(cCommonMethods.Left(FileElements["MDS_CI_ExternalContact1"].PadRight(50, ' '), 50));
            batchContent.Append(cCommonMethods.Left(FileElements["MDS_CI_ExternalContactTel1"].PadRight(10, ' '), 10));
            batchContent.Append(cCommonMethods.Left(FileElements["MDS_CI_ExternalContactExt1"].PadRight(6, ' '), 6));
            batchContent.Append(cCommonMethods.Left(FileElements["MDS_CI_ExternalContactEmail1"].PadRight(50, ' '), 50));
            if (FileElements["MDS_CI_ExternalContact1"].Trim().Length == 0) batchContent.Append(" ");
            else if (cCommonMethods.ParseBoolean(FileElements["MDS_CI_ExternalContactAuto1"])) batchContent.Append("1");
            else batchContent.Append("0");
            // The external org ID follows that contact's flag, which is why external contacts take
            // 5 more columns than the others.
            batchContent.Append(cCommonMethods.Left(FileElements["MDS_CI_ExternalContactOrg1"].PadRight(5, ' '), 5));
            batchContent.Append(cCommonMethods.Left(FileElements["MDS_CI_ExternalContact2"].PadRight(50, ' '), 50));
            batchContent.Append(cCommonMethods.Left(FileElements["MDS_CI_ExternalContactTel2"].PadRight(10, ' '), 10));
            batchContent.Append(cCommonMethods.Left(FileElements["MDS_CI_ExternalContactExt2"].PadRight(6, ' '), 6));
            batchContent.Append(cCommonMethods.Left(FileElements["MDS_CI_ExternalContactEmail2"].PadRight(50, ' '), 50));
            if (FileElements["MDS_CI_ExternalContact2"].Trim().Length == 0) batchContent.Append(" ");
            else if (cCommonMethods.ParseBoolean(FileElements["MDS_CI_ExternalContactAuto2"])) batchContent.Append("1");
            else batchContent.Append("0");
            batchContent.Append(cCommonMethods.Left(FileElements["MDS_CI_ExternalContactOrg2"].PadRight(5, ' '), 5));
            batchContent.Append(cCommonMethods.Left(FileElements["MDS_CI_RAICoordinator1"].PadRight(50, ' '), 50));
            batchContent.Append(cCommonMethods.Left(FileElements["MDS_CI_RAICoordinatorTel1"].PadRight(10, ' '), 10));
            batchContent.Append(cCommonMethods.Left(FileElements["MDS_CI_RAICoordinatorExt1"].PadRight(6, ' '), 6));
            batchContent.Append(cCommonMethods.Left(FileElements["MDS_CI_RAICoordinatorEmail1"].PadRight(50, ' '), 50));
            if (FileElements["MDS_CI_RAICoordinator1"].Trim().Length == 0) batchContent.Append(" ");
            else if (cCommonMethods.ParseBoolean(FileElements["MDS_CI_RAICoordinatorAuto1"])) batchContent.Append("1");
            else batchContent.Append("0");
            batchContent.Append(cCommonMethods.Left(FileElements["MDS_CI_RAICoordinator2"].PadRight(50, ' '), 50));
            batchContent.Append(cCommonMethods.Left(FileElements["MDS_CI_RAICoordinatorTel2"].PadRight(10, ' '), 10));
            batchContent.Append(cCommonMethods.Left(FileElements["MDS_CI_RAICoordinatorExt2"].PadRight(6, ' '), 6));
            batchContent.Append(cCommonMethods.Left(FileElements["MDS_CI_RAICoordinatorEmail2"].PadRight(50, ' '), 50));
            if (FileElements["MDS_CI_RAICoordinator2"].Trim().Length == 0) batchContent.Append(" ");
            else if (cCommonMethods.ParseBoolean(FileElements["MDS_CI_RAICoordinatorAuto2"])) batchContent.Append("1");
            else batchContent.Append("0");
            batchContent.Append(cCommonMethods.Left(FileElements["MDS_CI_Administrator"].PadRight(50, ' '), 50));
            batchContent.Append(cCommonMethods.Left(FileElements["MDS_CI_AdministratorTel"].PadRight(10, ' '), 10));
            batchContent.Append(cCommonMethods.Left(FileElements["MDS_CI_AdministratorExt"].PadRight(6, ' '), 6));
            batchContent.Append(cCommonMethods.Left(FileElements["MDS_CI_AdministratorEmail"].PadRight(50, ' '), 50));
            if (FileElements["MDS_CI_Administrator"].Trim().Length == 0) batchContent.Append(" ");
            else if (cCommonMethods.ParseBoolean(FileElements["MDS_CI_AdministratorAuto"])) batchContent.Append("1");
            else batchContent.Append("0");

            // No line terminator is added; the caller receives exactly the fixed-width characters.
            return batchContent.ToString();
        }

        /// <summary>
        /// The institution is checked first, so no field is validated and nothing is written to
        /// FileElements without a selection. Keep then syncs FileElements with the controls.
        /// </summary>
        private bool Validation(bool showMessage)
        {
            // Accumulates failures so that every check runs, and every field message is posted,
            // before the single result is returned.
            bool isInvalid = false;

            if (!CheckFileSettings()) return false;

            Keep();

            //Create Validation

            if (!vFiscalYear()) isInvalid = true;


            //End create Validation
            if (isInvalid)
            {
                // showMessage controls only this summary window; field messages still go out
                // through the events either way.
                if (showMessage) cShowMessageWindow.Execute(eMessageType.Error, "Cannot create CIHI MDS (CCRS) Contact Information file until all errors have been corrected ");
                return false;
            }

            return true;

        }

        //Validation CheckMessage
        private bool CheckMessage(cMaintenanceMessage message)
        {
            // ShowMessage true means the check failed, so the message is raised and false is
            // returned.
            if (message.ShowMessage)
            {
                OnMaintenanceMessageShow(message);
                return false;
            }

            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }

        //Validation
        private bool vFiscalYear()
        {
            // Only the year text is checked here; the contact fields have no checks.
            return CheckMessage(ValidateElements.vFiscalYear(txtBatchYear.Text));
        }



        /// <summary>
        /// 0x100 is the Windows key-down message. On Enter, focus moves to the next control in tab
        /// order, and the base call still processes the key.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == 0x100 && (int)m.WParam == (int)System.Windows.Forms.Keys.Enter) ProcessTabKey(true);
            return base.ProcessKeyPreview(ref m);
        }
        private void OnMaintenanceMessageShow(cMaintenanceMessage maintenanceMessage)
        {
            OnMaintenanceMessageShow(maintenanceMessage.ControlName, maintenanceMessage.MessageNumber, maintenanceMessage.MessageText);
        }

        private void OnMaintenanceMessageShow(string maintenanceInputControl, string messageKey, string messageText)
        {
            // With no subscribers, nothing happens, so the panel works without a host listening.
            MaintenanceMessageShow?.Invoke(maintenanceInputControl, messageKey, messageText);
        }

        private void OnMaintenanceMessageHide(string messageKey)
        {
            // Hides by message number only, matching the number used when the message was shown.
            MaintenanceMessageHide?.Invoke(messageKey);
        }

        /// <summary>
        /// Key 0 clears the fields but keeps the combo box. Any other key reloads everything from
        /// storage through Fill.
        /// </summary>
        private void cboInstNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iKey = cGetWinRecsComboBoxKey.Execute(cboInstNum);
            if (iKey == 0)
            {
                Clear(false);
                return;
            }

            Fill(iKey);
        }

        /// <summary>
        /// Typing text into the combo box does nothing here; only emptying it triggers a full
        /// clear.
        /// </summary>
        private void cboInstNum_TextChanged(object sender, EventArgs e)
        {
            if (cboInstNum.Text.Trim().Length > 0) return;

            Clear(true);
        }

        /// <summary>
        /// Marks the panel as changed; the text itself is not checked here.
        /// </summary>
        private void EventShare_TextChanged(object sender, EventArgs e)
        {
            IsUpdated = true;
        }

        /// <summary>
        /// Same role as the text handler, for the Auto checkboxes.
        /// </summary>
        private void EventShare_CheckedChanged(object sender, EventArgs e)
        {
            IsUpdated = true;
        }




        #region Windows Form Designer generated code




        /// <summary>
        /// Standard dispose pattern: managed components are released only when disposing is true,
        /// and the base class is always called.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the labels, text boxes and checkboxes and places them in a single column. Each
        /// one is added directly to this panel, which ControlSetFocus depends on. The panel is 990
        /// pixels tall with AutoScroll enabled, so lower contacts are reached by scrolling.
        /// </summary>
        private void InitializeComponent()
        {
            lblInstNum = new System.Windows.Forms.Label();
            lblBatchYear = new System.Windows.Forms.Label();
            cboInstNum = new System.Windows.Forms.ComboBox();
            txtBatchYear = new System.Windows.Forms.TextBox();
            txtSubContactIn1Email = new System.Windows.Forms.TextBox();
            lblSubContactIn1Email = new System.Windows.Forms.Label();
            txtSubContactIn1Ext = new System.Windows.Forms.TextBox();
            txtSubContactIn1Phone = new System.Windows.Forms.TextBox();
            lblSubContactIn1Ext = new System.Windows.Forms.Label();
            lblSubContactIn1Phone = new System.Windows.Forms.Label();
            txtSubContactIn1 = new System.Windows.Forms.TextBox();
            lblSubContactIn1 = new System.Windows.Forms.Label();
            chkSubContactIn1Auto = new System.Windows.Forms.CheckBox();
            lblSubContactIn1Auto = new System.Windows.Forms.Label();
            chkSubContactIn2Auto = new System.Windows.Forms.CheckBox();
            lblSubContactIn2Auto = new System.Windows.Forms.Label();
            txtSubContactIn2Email = new System.Windows.Forms.TextBox();
            lblSubContactIn2Email = new System.Windows.Forms.Label();
            txtSubContactIn2Ext = new System.Windows.Forms.TextBox();
            txtSubContactIn2Phone = new System.Windows.Forms.TextBox();
            lblSubContactIn2Ext = new System.Windows.Forms.Label();
            lblSubContactIn2Phone = new System.Windows.Forms.Label();
            txtSubContactIn2 = new System.Windows.Forms.TextBox();
            lblSubContactIn2 = new System.Windows.Forms.Label();
            chkSubContactEx1Auto = new System.Windows.Forms.CheckBox();
            lblSubContactEx1Auto = new System.Windows.Forms.Label();
            txtSubContactEx1Email = new System.Windows.Forms.TextBox();
            lblSubContactEx1Email = new System.Windows.Forms.Label();
            txtSubContactEx1Ext = new System.Windows.Forms.TextBox();
            txtSubContactEx1Phone = new System.Windows.Forms.TextBox();
            lblSubContactEx1Ext = new System.Windows.Forms.Label();
            lblSubContactEx1Phone = new System.Windows.Forms.Label();
            txtSubContactEx1 = new System.Windows.Forms.TextBox();
            lblSubContactEx1 = new System.Windows.Forms.Label();
            txtSubContactEx1OrgID = new System.Windows.Forms.TextBox();
            lblSubContactEx1OrgID = new System.Windows.Forms.Label();
            txtSubContactEx2OrgID = new System.Windows.Forms.TextBox();
            lblSubContactEx2OrgID = new System.Windows.Forms.Label();
            chkSubContactEx2Auto = new System.Windows.Forms.CheckBox();
            lblSubContactEx2Auto = new System.Windows.Forms.Label();
            txtSubContactEx2Email = new System.Windows.Forms.TextBox();
            lblSubContactEx2Email = new System.Windows.Forms.Label();
            txtSubContactEx2Ext = new System.Windows.Forms.TextBox();
            txtSubContactEx2Phone = new System.Windows.Forms.TextBox();
            lblSubContactEx2Ext = new System.Windows.Forms.Label();
            lblSubContactEx2Phone = new System.Windows.Forms.Label();
            txtSubContactEx2 = new System.Windows.Forms.TextBox();
            lblSubContactEx2 = new System.Windows.Forms.Label();
            chkRAICoord1Auto = new System.Windows.Forms.CheckBox();
            lblRAICoord1Auto = new System.Windows.Forms.Label();
            txtRAICoord1Email = new System.Windows.Forms.TextBox();
            lblRAICoord1Email = new System.Windows.Forms.Label();
            txtRAICoord1Ext = new System.Windows.Forms.TextBox();
            txtRAICoord1Phone = new System.Windows.Forms.TextBox();
            lblRAICoord1Ext = new System.Windows.Forms.Label();
            lblRAICoord1Phone = new System.Windows.Forms.Label();
            txtRAICoord1 = new System.Windows.Forms.TextBox();
            lblRAICoord1 = new System.Windows.Forms.Label();
            chkRAICoord2Auto = new System.Windows.Forms.CheckBox();
            lblRAICoord2Auto = new System.Windows.Forms.Label();
            txtRAICoord2Email = new System.Windows.Forms.TextBox();
            lblRAICoord2Email = new System.Windows.Forms.Label();
            txtRAICoord2Ext = new System.Windows.Forms.TextBox();
            txtRAICoord2Phone = new System.Windows.Forms.TextBox();
            lblRAICoord2Ext = new System.Windows.Forms.Label();
            lblRAICoord2Phone = new System.Windows.Forms.Label();
            txtRAICoord2 = new System.Windows.Forms.TextBox();
            lblRAICoord2 = new System.Windows.Forms.Label();
            chkAdminAuto = new System.Windows.Forms.CheckBox();
            lblAdminAuto = new System.Windows.Forms.Label();
            txtAdminEmail = new System.Windows.Forms.TextBox();
            lblAdminEmail = new System.Windows.Forms.Label();
            txtAdminExt = new System.Windows.Forms.TextBox();
            txtAdminPhone = new System.Windows.Forms.TextBox();
            lblAdminExt = new System.Windows.Forms.Label();
            lblAdminPhone = new System.Windows.Forms.Label();
            txtAdmin = new System.Windows.Forms.TextBox();
            lblAdmin = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // lblInstNum
            // 
            lblInstNum.AutoSize = true;
            lblInstNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblInstNum.Location = new System.Drawing.Point(3, 12);
            lblInstNum.Name = "lblInstNum";
            lblInstNum.Size = new System.Drawing.Size(110, 13);
            lblInstNum.TabIndex = 0;
            lblInstNum.Text = "Institution Number";
            // 
            // lblBatchYear
            // 
            lblBatchYear.AutoSize = true;
            lblBatchYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblBatchYear.Location = new System.Drawing.Point(3, 40);
            lblBatchYear.Name = "lblBatchYear";
            lblBatchYear.Size = new System.Drawing.Size(70, 13);
            lblBatchYear.TabIndex = 2;
            lblBatchYear.Text = "Fiscal Year";
            // 
            // cboInstNum
            // 
            cboInstNum.FormattingEnabled = true;
            cboInstNum.Location = new System.Drawing.Point(318, 8);
            cboInstNum.Name = "cboInstNum";
            cboInstNum.Size = new System.Drawing.Size(322, 21);
            cboInstNum.TabIndex = 1;
            // 
            // txtBatchYear
            // 
            txtBatchYear.Location = new System.Drawing.Point(318, 36);
            txtBatchYear.Name = "txtBatchYear";
            txtBatchYear.Size = new System.Drawing.Size(46, 20);
            txtBatchYear.TabIndex = 3;
            // 
            // txtSubContactIn1Email
            // 
            txtSubContactIn1Email.Location = new System.Drawing.Point(318, 140);
            txtSubContactIn1Email.Name = "txtSubContactIn1Email";
            txtSubContactIn1Email.Size = new System.Drawing.Size(322, 20);
            txtSubContactIn1Email.TabIndex = 11;
            // 
            // lblSubContactIn1Email
            // 
            lblSubContactIn1Email.AutoSize = true;
            lblSubContactIn1Email.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSubContactIn1Email.Location = new System.Drawing.Point(3, 144);
            lblSubContactIn1Email.Name = "lblSubContactIn1Email";
            lblSubContactIn1Email.Size = new System.Drawing.Size(290, 13);
            lblSubContactIn1Email.TabIndex = 10;
            lblSubContactIn1Email.Text = "Internal Data Submission Contact 1 Email Address";
            // 
            // txtSubContactIn1Ext
            // 
            txtSubContactIn1Ext.Location = new System.Drawing.Point(318, 114);
            txtSubContactIn1Ext.Name = "txtSubContactIn1Ext";
            txtSubContactIn1Ext.Size = new System.Drawing.Size(53, 20);
            txtSubContactIn1Ext.TabIndex = 9;
            // 
            // txtSubContactIn1Phone
            // 
            txtSubContactIn1Phone.Location = new System.Drawing.Point(318, 88);
            txtSubContactIn1Phone.Name = "txtSubContactIn1Phone";
            txtSubContactIn1Phone.Size = new System.Drawing.Size(79, 20);
            txtSubContactIn1Phone.TabIndex = 7;
            // 
            // lblSubContactIn1Ext
            // 
            lblSubContactIn1Ext.AutoSize = true;
            lblSubContactIn1Ext.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSubContactIn1Ext.Location = new System.Drawing.Point(3, 118);
            lblSubContactIn1Ext.Name = "lblSubContactIn1Ext";
            lblSubContactIn1Ext.Size = new System.Drawing.Size(266, 13);
            lblSubContactIn1Ext.TabIndex = 8;
            lblSubContactIn1Ext.Text = "Internal Data Submission Contact 1 Extension";
            // 
            // lblSubContactIn1Phone
            // 
            lblSubContactIn1Phone.AutoSize = true;
            lblSubContactIn1Phone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSubContactIn1Phone.Location = new System.Drawing.Point(3, 92);
            lblSubContactIn1Phone.Name = "lblSubContactIn1Phone";
            lblSubContactIn1Phone.Size = new System.Drawing.Size(294, 13);
            lblSubContactIn1Phone.TabIndex = 6;
            lblSubContactIn1Phone.Text = "Internal Data Submission Contact 1 Phone Number";
            // 
            // txtSubContactIn1
            // 
            txtSubContactIn1.Location = new System.Drawing.Point(318, 62);
            txtSubContactIn1.Name = "txtSubContactIn1";
            txtSubContactIn1.Size = new System.Drawing.Size(231, 20);
            txtSubContactIn1.TabIndex = 5;
            // 
            // lblSubContactIn1
            // 
            lblSubContactIn1.AutoSize = true;
            lblSubContactIn1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSubContactIn1.Location = new System.Drawing.Point(3, 66);
            lblSubContactIn1.Name = "lblSubContactIn1";
            lblSubContactIn1.Size = new System.Drawing.Size(207, 13);
            lblSubContactIn1.TabIndex = 4;
            lblSubContactIn1.Text = "Internal Data Submission Contact 1";
            // 
            // chkSubContactIn1Auto
            // 
            chkSubContactIn1Auto.AutoSize = true;
            chkSubContactIn1Auto.Location = new System.Drawing.Point(318, 167);
            chkSubContactIn1Auto.Name = "chkSubContactIn1Auto";
            chkSubContactIn1Auto.Size = new System.Drawing.Size(15, 14);
            chkSubContactIn1Auto.TabIndex = 13;
            chkSubContactIn1Auto.UseVisualStyleBackColor = true;
            // 
            // lblSubContactIn1Auto
            // 
            lblSubContactIn1Auto.AutoSize = true;
            lblSubContactIn1Auto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSubContactIn1Auto.Location = new System.Drawing.Point(3, 167);
            lblSubContactIn1Auto.Name = "lblSubContactIn1Auto";
            lblSubContactIn1Auto.Size = new System.Drawing.Size(306, 13);
            lblSubContactIn1Auto.TabIndex = 12;
            lblSubContactIn1Auto.Text = "Internal Data Submission Contact 1 Auto-Notification";
            // 
            // chkSubContactIn2Auto
            // 
            chkSubContactIn2Auto.AutoSize = true;
            chkSubContactIn2Auto.Location = new System.Drawing.Point(318, 292);
            chkSubContactIn2Auto.Name = "chkSubContactIn2Auto";
            chkSubContactIn2Auto.Size = new System.Drawing.Size(15, 14);
            chkSubContactIn2Auto.TabIndex = 23;
            chkSubContactIn2Auto.UseVisualStyleBackColor = true;
            // 
            // lblSubContactIn2Auto
            // 
            lblSubContactIn2Auto.AutoSize = true;
            lblSubContactIn2Auto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSubContactIn2Auto.Location = new System.Drawing.Point(3, 292);
            lblSubContactIn2Auto.Name = "lblSubContactIn2Auto";
            lblSubContactIn2Auto.Size = new System.Drawing.Size(306, 13);
            lblSubContactIn2Auto.TabIndex = 22;
            lblSubContactIn2Auto.Text = "Internal Data Submission Contact 2 Auto-Notification";
            // 
            // txtSubContactIn2Email
            // 
            txtSubContactIn2Email.Location = new System.Drawing.Point(318, 265);
            txtSubContactIn2Email.Name = "txtSubContactIn2Email";
            txtSubContactIn2Email.Size = new System.Drawing.Size(322, 20);
            txtSubContactIn2Email.TabIndex = 21;
            // 
            // lblSubContactIn2Email
            // 
            lblSubContactIn2Email.AutoSize = true;
            lblSubContactIn2Email.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSubContactIn2Email.Location = new System.Drawing.Point(3, 269);
            lblSubContactIn2Email.Name = "lblSubContactIn2Email";
            lblSubContactIn2Email.Size = new System.Drawing.Size(290, 13);
            lblSubContactIn2Email.TabIndex = 20;
            lblSubContactIn2Email.Text = "Internal Data Submission Contact 2 Email Address";
            // 
            // txtSubContactIn2Ext
            // 
            txtSubContactIn2Ext.Location = new System.Drawing.Point(318, 239);
            txtSubContactIn2Ext.Name = "txtSubContactIn2Ext";
            txtSubContactIn2Ext.Size = new System.Drawing.Size(53, 20);
            txtSubContactIn2Ext.TabIndex = 19;
            // 
            // txtSubContactIn2Phone
            // 
            txtSubContactIn2Phone.Location = new System.Drawing.Point(318, 213);
            txtSubContactIn2Phone.Name = "txtSubContactIn2Phone";
            txtSubContactIn2Phone.Size = new System.Drawing.Size(79, 20);
            txtSubContactIn2Phone.TabIndex = 17;
            // 
            // lblSubContactIn2Ext
            // 
            lblSubContactIn2Ext.AutoSize = true;
            lblSubContactIn2Ext.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSubContactIn2Ext.Location = new System.Drawing.Point(3, 243);
            lblSubContactIn2Ext.Name = "lblSubContactIn2Ext";
            lblSubContactIn2Ext.Size = new System.Drawing.Size(266, 13);
            lblSubContactIn2Ext.TabIndex = 18;
            lblSubContactIn2Ext.Text = "Internal Data Submission Contact 2 Extension";
            // 
            // lblSubContactIn2Phone
            // 
            lblSubContactIn2Phone.AutoSize = true;
            lblSubContactIn2Phone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSubContactIn2Phone.Location = new System.Drawing.Point(3, 217);
            lblSubContactIn2Phone.Name = "lblSubContactIn2Phone";
            lblSubContactIn2Phone.Size = new System.Drawing.Size(294, 13);
            lblSubContactIn2Phone.TabIndex = 16;
            lblSubContactIn2Phone.Text = "Internal Data Submission Contact 2 Phone Number";
            // 
            // txtSubContactIn2
            // 
            txtSubContactIn2.Location = new System.Drawing.Point(318, 187);
            txtSubContactIn2.Name = "txtSubContactIn2";
            txtSubContactIn2.Size = new System.Drawing.Size(231, 20);
            txtSubContactIn2.TabIndex = 15;
            // 
            // lblSubContactIn2
            // 
            lblSubContactIn2.AutoSize = true;
            lblSubContactIn2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSubContactIn2.Location = new System.Drawing.Point(3, 191);
            lblSubContactIn2.Name = "lblSubContactIn2";
            lblSubContactIn2.Size = new System.Drawing.Size(207, 13);
            lblSubContactIn2.TabIndex = 14;
            lblSubContactIn2.Text = "Internal Data Submission Contact 2";
            // 
            // chkSubContactEx1Auto
            // 
            chkSubContactEx1Auto.AutoSize = true;
            chkSubContactEx1Auto.Location = new System.Drawing.Point(318, 417);
            chkSubContactEx1Auto.Name = "chkSubContactEx1Auto";
            chkSubContactEx1Auto.Size = new System.Drawing.Size(15, 14);
            chkSubContactEx1Auto.TabIndex = 33;
            chkSubContactEx1Auto.UseVisualStyleBackColor = true;
            // 
            // lblSubContactEx1Auto
            // 
            lblSubContactEx1Auto.AutoSize = true;
            lblSubContactEx1Auto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSubContactEx1Auto.Location = new System.Drawing.Point(3, 417);
            lblSubContactEx1Auto.Name = "lblSubContactEx1Auto";
            lblSubContactEx1Auto.Size = new System.Drawing.Size(309, 13);
            lblSubContactEx1Auto.TabIndex = 32;
            lblSubContactEx1Auto.Text = "External Data Submission Contact 1 Auto-Notification";
            // 
            // txtSubContactEx1Email
            // 
            txtSubContactEx1Email.Location = new System.Drawing.Point(318, 390);
            txtSubContactEx1Email.Name = "txtSubContactEx1Email";
            txtSubContactEx1Email.Size = new System.Drawing.Size(322, 20);
            txtSubContactEx1Email.TabIndex = 31;
            // 
            // lblSubContactEx1Email
            // 
            lblSubContactEx1Email.AutoSize = true;
            lblSubContactEx1Email.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSubContactEx1Email.Location = new System.Drawing.Point(3, 394);
            lblSubContactEx1Email.Name = "lblSubContactEx1Email";
            lblSubContactEx1Email.Size = new System.Drawing.Size(293, 13);
            lblSubContactEx1Email.TabIndex = 30;
            lblSubContactEx1Email.Text = "External Data Submission Contact 1 Email Address";
            // 
            // txtSubContactEx1Ext
            // 
            txtSubContactEx1Ext.Location = new System.Drawing.Point(318, 364);
            txtSubContactEx1Ext.Name = "txtSubContactEx1Ext";
            txtSubContactEx1Ext.Size = new System.Drawing.Size(53, 20);
            txtSubContactEx1Ext.TabIndex = 29;
            // 
            // txtSubContactEx1Phone
            // 
            txtSubContactEx1Phone.Location = new System.Drawing.Point(318, 338);
            txtSubContactEx1Phone.Name = "txtSubContactEx1Phone";
            txtSubContactEx1Phone.Size = new System.Drawing.Size(79, 20);
            txtSubContactEx1Phone.TabIndex = 27;
            // 
            // lblSubContactEx1Ext
            // 
            lblSubContactEx1Ext.AutoSize = true;
            lblSubContactEx1Ext.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSubContactEx1Ext.Location = new System.Drawing.Point(3, 368);
            lblSubContactEx1Ext.Name = "lblSubContactEx1Ext";
            lblSubContactEx1Ext.Size = new System.Drawing.Size(269, 13);
            lblSubContactEx1Ext.TabIndex = 28;
            lblSubContactEx1Ext.Text = "External Data Submission Contact 1 Extension";
            // 
            // lblSubContactEx1Phone
            // 
            lblSubContactEx1Phone.AutoSize = true;
            lblSubContactEx1Phone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSubContactEx1Phone.Location = new System.Drawing.Point(3, 342);
            lblSubContactEx1Phone.Name = "lblSubContactEx1Phone";
            lblSubContactEx1Phone.Size = new System.Drawing.Size(297, 13);
            lblSubContactEx1Phone.TabIndex = 26;
            lblSubContactEx1Phone.Text = "External Data Submission Contact 1 Phone Number";
            // 
            // txtSubContactEx1
            // 
            txtSubContactEx1.Location = new System.Drawing.Point(318, 312);
            txtSubContactEx1.Name = "txtSubContactEx1";
            txtSubContactEx1.Size = new System.Drawing.Size(231, 20);
            txtSubContactEx1.TabIndex = 25;
            // 
            // lblSubContactEx1
            // 
            lblSubContactEx1.AutoSize = true;
            lblSubContactEx1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSubContactEx1.Location = new System.Drawing.Point(3, 316);
            lblSubContactEx1.Name = "lblSubContactEx1";
            lblSubContactEx1.Size = new System.Drawing.Size(210, 13);
            lblSubContactEx1.TabIndex = 24;
            lblSubContactEx1.Text = "External Data Submission Contact 1";
            // 
            // txtSubContactEx1OrgID
            // 
            txtSubContactEx1OrgID.Location = new System.Drawing.Point(318, 437);
            txtSubContactEx1OrgID.Name = "txtSubContactEx1OrgID";
            txtSubContactEx1OrgID.Size = new System.Drawing.Size(53, 20);
            txtSubContactEx1OrgID.TabIndex = 35;
            // 
            // lblSubContactEx1OrgID
            // 
            lblSubContactEx1OrgID.AutoSize = true;
            lblSubContactEx1OrgID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSubContactEx1OrgID.Location = new System.Drawing.Point(3, 441);
            lblSubContactEx1OrgID.Name = "lblSubContactEx1OrgID";
            lblSubContactEx1OrgID.Size = new System.Drawing.Size(251, 13);
            lblSubContactEx1OrgID.TabIndex = 34;
            lblSubContactEx1OrgID.Text = "External Data Submission Contact 1 Org ID";
            // 
            // txtSubContactEx2OrgID
            // 
            txtSubContactEx2OrgID.Location = new System.Drawing.Point(318, 588);
            txtSubContactEx2OrgID.Name = "txtSubContactEx2OrgID";
            txtSubContactEx2OrgID.Size = new System.Drawing.Size(53, 20);
            txtSubContactEx2OrgID.TabIndex = 47;
            // 
            // lblSubContactEx2OrgID
            // 
            lblSubContactEx2OrgID.AutoSize = true;
            lblSubContactEx2OrgID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSubContactEx2OrgID.Location = new System.Drawing.Point(3, 592);
            lblSubContactEx2OrgID.Name = "lblSubContactEx2OrgID";
            lblSubContactEx2OrgID.Size = new System.Drawing.Size(251, 13);
            lblSubContactEx2OrgID.TabIndex = 46;
            lblSubContactEx2OrgID.Text = "External Data Submission Contact 2 Org ID";
            // 
            // chkSubContactEx2Auto
            // 
            chkSubContactEx2Auto.AutoSize = true;
            chkSubContactEx2Auto.Location = new System.Drawing.Point(318, 568);
            chkSubContactEx2Auto.Name = "chkSubContactEx2Auto";
            chkSubContactEx2Auto.Size = new System.Drawing.Size(15, 14);
            chkSubContactEx2Auto.TabIndex = 45;
            chkSubContactEx2Auto.UseVisualStyleBackColor = true;
            // 
            // lblSubContactEx2Auto
            // 
            lblSubContactEx2Auto.AutoSize = true;
            lblSubContactEx2Auto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSubContactEx2Auto.Location = new System.Drawing.Point(3, 568);
            lblSubContactEx2Auto.Name = "lblSubContactEx2Auto";
            lblSubContactEx2Auto.Size = new System.Drawing.Size(309, 13);
            lblSubContactEx2Auto.TabIndex = 44;
            lblSubContactEx2Auto.Text = "External Data Submission Contact 2 Auto-Notification";
            // 
            // txtSubContactEx2Email
            // 
            txtSubContactEx2Email.Location = new System.Drawing.Point(318, 541);
            txtSubContactEx2Email.Name = "txtSubContactEx2Email";
            txtSubContactEx2Email.Size = new System.Drawing.Size(322, 20);
            txtSubContactEx2Email.TabIndex = 43;
            // 
            // lblSubContactEx2Email
            // 
            lblSubContactEx2Email.AutoSize = true;
            lblSubContactEx2Email.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSubContactEx2Email.Location = new System.Drawing.Point(3, 545);
            lblSubContactEx2Email.Name = "lblSubContactEx2Email";
            lblSubContactEx2Email.Size = new System.Drawing.Size(293, 13);
            lblSubContactEx2Email.TabIndex = 42;
            lblSubContactEx2Email.Text = "External Data Submission Contact 2 Email Address";
            // 
            // txtSubContactEx2Ext
            // 
            txtSubContactEx2Ext.Location = new System.Drawing.Point(318, 515);
            txtSubContactEx2Ext.Name = "txtSubContactEx2Ext";
            txtSubContactEx2Ext.Size = new System.Drawing.Size(53, 20);
            txtSubContactEx2Ext.TabIndex = 41;
            // 
            // txtSubContactEx2Phone
            // 
            txtSubContactEx2Phone.Location = new System.Drawing.Point(318, 489);
            txtSubContactEx2Phone.Name = "txtSubContactEx2Phone";
            txtSubContactEx2Phone.Size = new System.Drawing.Size(79, 20);
            txtSubContactEx2Phone.TabIndex = 39;
            // 
            // lblSubContactEx2Ext
            // 
            lblSubContactEx2Ext.AutoSize = true;
            lblSubContactEx2Ext.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSubContactEx2Ext.Location = new System.Drawing.Point(3, 519);
            lblSubContactEx2Ext.Name = "lblSubContactEx2Ext";
            lblSubContactEx2Ext.Size = new System.Drawing.Size(269, 13);
            lblSubContactEx2Ext.TabIndex = 40;
            lblSubContactEx2Ext.Text = "External Data Submission Contact 2 Extension";
            // 
            // lblSubContactEx2Phone
            // 
            lblSubContactEx2Phone.AutoSize = true;
            lblSubContactEx2Phone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSubContactEx2Phone.Location = new System.Drawing.Point(3, 493);
            lblSubContactEx2Phone.Name = "lblSubContactEx2Phone";
            lblSubContactEx2Phone.Size = new System.Drawing.Size(297, 13);
            lblSubContactEx2Phone.TabIndex = 38;
            lblSubContactEx2Phone.Text = "External Data Submission Contact 2 Phone Number";
            // 
            // txtSubContactEx2
            // 
            txtSubContactEx2.Location = new System.Drawing.Point(318, 463);
            txtSubContactEx2.Name = "txtSubContactEx2";
            txtSubContactEx2.Size = new System.Drawing.Size(231, 20);
            txtSubContactEx2.TabIndex = 37;
            // 
            // lblSubContactEx2
            // 
            lblSubContactEx2.AutoSize = true;
            lblSubContactEx2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSubContactEx2.Location = new System.Drawing.Point(3, 467);
            lblSubContactEx2.Name = "lblSubContactEx2";
            lblSubContactEx2.Size = new System.Drawing.Size(210, 13);
            lblSubContactEx2.TabIndex = 36;
            lblSubContactEx2.Text = "External Data Submission Contact 2";
            // 
            // chkRAICoord1Auto
            // 
            chkRAICoord1Auto.AutoSize = true;
            chkRAICoord1Auto.Location = new System.Drawing.Point(318, 719);
            chkRAICoord1Auto.Name = "chkRAICoord1Auto";
            chkRAICoord1Auto.Size = new System.Drawing.Size(15, 14);
            chkRAICoord1Auto.TabIndex = 57;
            chkRAICoord1Auto.UseVisualStyleBackColor = true;
            // 
            // lblRAICoord1Auto
            // 
            lblRAICoord1Auto.AutoSize = true;
            lblRAICoord1Auto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblRAICoord1Auto.Location = new System.Drawing.Point(3, 719);
            lblRAICoord1Auto.Name = "lblRAICoord1Auto";
            lblRAICoord1Auto.Size = new System.Drawing.Size(207, 13);
            lblRAICoord1Auto.TabIndex = 56;
            lblRAICoord1Auto.Text = "RAI Coordinator 1 Auto-Notification";
            // 
            // txtRAICoord1Email
            // 
            txtRAICoord1Email.Location = new System.Drawing.Point(318, 692);
            txtRAICoord1Email.Name = "txtRAICoord1Email";
            txtRAICoord1Email.Size = new System.Drawing.Size(322, 20);
            txtRAICoord1Email.TabIndex = 55;
            // 
            // lblRAICoord1Email
            // 
            lblRAICoord1Email.AutoSize = true;
            lblRAICoord1Email.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblRAICoord1Email.Location = new System.Drawing.Point(3, 696);
            lblRAICoord1Email.Name = "lblRAICoord1Email";
            lblRAICoord1Email.Size = new System.Drawing.Size(191, 13);
            lblRAICoord1Email.TabIndex = 54;
            lblRAICoord1Email.Text = "RAI Coordinator 1 Email Address";
            // 
            // txtRAICoord1Ext
            // 
            txtRAICoord1Ext.Location = new System.Drawing.Point(318, 666);
            txtRAICoord1Ext.Name = "txtRAICoord1Ext";
            txtRAICoord1Ext.Size = new System.Drawing.Size(53, 20);
            txtRAICoord1Ext.TabIndex = 53;
            // 
            // txtRAICoord1Phone
            // 
            txtRAICoord1Phone.Location = new System.Drawing.Point(318, 640);
            txtRAICoord1Phone.Name = "txtRAICoord1Phone";
            txtRAICoord1Phone.Size = new System.Drawing.Size(79, 20);
            txtRAICoord1Phone.TabIndex = 51;
            // 
            // lblRAICoord1Ext
            // 
            lblRAICoord1Ext.AutoSize = true;
            lblRAICoord1Ext.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblRAICoord1Ext.Location = new System.Drawing.Point(3, 670);
            lblRAICoord1Ext.Name = "lblRAICoord1Ext";
            lblRAICoord1Ext.Size = new System.Drawing.Size(167, 13);
            lblRAICoord1Ext.TabIndex = 52;
            lblRAICoord1Ext.Text = "RAI Coordinator 1 Extension";
            // 
            // lblRAICoord1Phone
            // 
            lblRAICoord1Phone.AutoSize = true;
            lblRAICoord1Phone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblRAICoord1Phone.Location = new System.Drawing.Point(3, 644);
            lblRAICoord1Phone.Name = "lblRAICoord1Phone";
            lblRAICoord1Phone.Size = new System.Drawing.Size(195, 13);
            lblRAICoord1Phone.TabIndex = 50;
            lblRAICoord1Phone.Text = "RAI Coordinator 1 Phone Number";
            // 
            // txtRAICoord1
            // 
            txtRAICoord1.Location = new System.Drawing.Point(318, 614);
            txtRAICoord1.Name = "txtRAICoord1";
            txtRAICoord1.Size = new System.Drawing.Size(231, 20);
            txtRAICoord1.TabIndex = 49;
            // 
            // lblRAICoord1
            // 
            lblRAICoord1.AutoSize = true;
            lblRAICoord1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblRAICoord1.Location = new System.Drawing.Point(3, 618);
            lblRAICoord1.Name = "lblRAICoord1";
            lblRAICoord1.Size = new System.Drawing.Size(108, 13);
            lblRAICoord1.TabIndex = 48;
            lblRAICoord1.Text = "RAI Coordinator 1";
            // 
            // chkRAICoord2Auto
            // 
            chkRAICoord2Auto.AutoSize = true;
            chkRAICoord2Auto.Location = new System.Drawing.Point(318, 844);
            chkRAICoord2Auto.Name = "chkRAICoord2Auto";
            chkRAICoord2Auto.Size = new System.Drawing.Size(15, 14);
            chkRAICoord2Auto.TabIndex = 67;
            chkRAICoord2Auto.UseVisualStyleBackColor = true;
            // 
            // lblRAICoord2Auto
            // 
            lblRAICoord2Auto.AutoSize = true;
            lblRAICoord2Auto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblRAICoord2Auto.Location = new System.Drawing.Point(3, 844);
            lblRAICoord2Auto.Name = "lblRAICoord2Auto";
            lblRAICoord2Auto.Size = new System.Drawing.Size(207, 13);
            lblRAICoord2Auto.TabIndex = 66;
            lblRAICoord2Auto.Text = "RAI Coordinator 2 Auto-Notification";
            // 
            // txtRAICoord2Email
            // 
            txtRAICoord2Email.Location = new System.Drawing.Point(318, 817);
            txtRAICoord2Email.Name = "txtRAICoord2Email";
            txtRAICoord2Email.Size = new System.Drawing.Size(322, 20);
            txtRAICoord2Email.TabIndex = 65;
            // 
            // lblRAICoord2Email
            // 
            lblRAICoord2Email.AutoSize = true;
            lblRAICoord2Email.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblRAICoord2Email.Location = new System.Drawing.Point(3, 821);
            lblRAICoord2Email.Name = "lblRAICoord2Email";
            lblRAICoord2Email.Size = new System.Drawing.Size(191, 13);
            lblRAICoord2Email.TabIndex = 64;
            lblRAICoord2Email.Text = "RAI Coordinator 2 Email Address";
            // 
            // txtRAICoord2Ext
            // 
            txtRAICoord2Ext.Location = new System.Drawing.Point(318, 791);
            txtRAICoord2Ext.Name = "txtRAICoord2Ext";
            txtRAICoord2Ext.Size = new System.Drawing.Size(53, 20);
            txtRAICoord2Ext.TabIndex = 63;
            // 
            // txtRAICoord2Phone
            // 
            txtRAICoord2Phone.Location = new System.Drawing.Point(318, 765);
            txtRAICoord2Phone.Name = "txtRAICoord2Phone";
            txtRAICoord2Phone.Size = new System.Drawing.Size(79, 20);
            txtRAICoord2Phone.TabIndex = 61;
            // 
            // lblRAICoord2Ext
            // 
            lblRAICoord2Ext.AutoSize = true;
            lblRAICoord2Ext.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblRAICoord2Ext.Location = new System.Drawing.Point(3, 795);
            lblRAICoord2Ext.Name = "lblRAICoord2Ext";
            lblRAICoord2Ext.Size = new System.Drawing.Size(167, 13);
            lblRAICoord2Ext.TabIndex = 62;
            lblRAICoord2Ext.Text = "RAI Coordinator 2 Extension";
            // 
            // lblRAICoord2Phone
            // 
            lblRAICoord2Phone.AutoSize = true;
            lblRAICoord2Phone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblRAICoord2Phone.Location = new System.Drawing.Point(3, 769);
            lblRAICoord2Phone.Name = "lblRAICoord2Phone";
            lblRAICoord2Phone.Size = new System.Drawing.Size(195, 13);
            lblRAICoord2Phone.TabIndex = 60;
            lblRAICoord2Phone.Text = "RAI Coordinator 2 Phone Number";
            // 
            // txtRAICoord2
            // 
            txtRAICoord2.Location = new System.Drawing.Point(318, 739);
            txtRAICoord2.Name = "txtRAICoord2";
            txtRAICoord2.Size = new System.Drawing.Size(231, 20);
            txtRAICoord2.TabIndex = 59;
            // 
            // lblRAICoord2
            // 
            lblRAICoord2.AutoSize = true;
            lblRAICoord2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblRAICoord2.Location = new System.Drawing.Point(3, 743);
            lblRAICoord2.Name = "lblRAICoord2";
            lblRAICoord2.Size = new System.Drawing.Size(108, 13);
            lblRAICoord2.TabIndex = 58;
            lblRAICoord2.Text = "RAI Coordinator 2";
            // 
            // chkAdminAuto
            // 
            chkAdminAuto.AutoSize = true;
            chkAdminAuto.Location = new System.Drawing.Point(318, 969);
            chkAdminAuto.Name = "chkAdminAuto";
            chkAdminAuto.Size = new System.Drawing.Size(15, 14);
            chkAdminAuto.TabIndex = 77;
            chkAdminAuto.UseVisualStyleBackColor = true;
            // 
            // lblAdminAuto
            // 
            lblAdminAuto.AutoSize = true;
            lblAdminAuto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblAdminAuto.Location = new System.Drawing.Point(3, 969);
            lblAdminAuto.Name = "lblAdminAuto";
            lblAdminAuto.Size = new System.Drawing.Size(179, 13);
            lblAdminAuto.TabIndex = 76;
            lblAdminAuto.Text = "Administrator Auto-Notification";
            // 
            // txtAdminEmail
            // 
            txtAdminEmail.Location = new System.Drawing.Point(318, 942);
            txtAdminEmail.Name = "txtAdminEmail";
            txtAdminEmail.Size = new System.Drawing.Size(322, 20);
            txtAdminEmail.TabIndex = 75;
            // 
            // lblAdminEmail
            // 
            lblAdminEmail.AutoSize = true;
            lblAdminEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblAdminEmail.Location = new System.Drawing.Point(3, 946);
            lblAdminEmail.Name = "lblAdminEmail";
            lblAdminEmail.Size = new System.Drawing.Size(163, 13);
            lblAdminEmail.TabIndex = 74;
            lblAdminEmail.Text = "Administrator Email Address";
            // 
            // txtAdminExt
            // 
            txtAdminExt.Location = new System.Drawing.Point(318, 916);
            txtAdminExt.Name = "txtAdminExt";
            txtAdminExt.Size = new System.Drawing.Size(53, 20);
            txtAdminExt.TabIndex = 73;
            // 
            // txtAdminPhone
            // 
            txtAdminPhone.Location = new System.Drawing.Point(318, 890);
            txtAdminPhone.Name = "txtAdminPhone";
            txtAdminPhone.Size = new System.Drawing.Size(79, 20);
            txtAdminPhone.TabIndex = 71;
            // 
            // lblAdminExt
            // 
            lblAdminExt.AutoSize = true;
            lblAdminExt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblAdminExt.Location = new System.Drawing.Point(3, 920);
            lblAdminExt.Name = "lblAdminExt";
            lblAdminExt.Size = new System.Drawing.Size(139, 13);
            lblAdminExt.TabIndex = 72;
            lblAdminExt.Text = "Administrator Extension";
            // 
            // lblAdminPhone
            // 
            lblAdminPhone.AutoSize = true;
            lblAdminPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblAdminPhone.Location = new System.Drawing.Point(3, 894);
            lblAdminPhone.Name = "lblAdminPhone";
            lblAdminPhone.Size = new System.Drawing.Size(167, 13);
            lblAdminPhone.TabIndex = 70;
            lblAdminPhone.Text = "Administrator Phone Number";
            // 
            // txtAdmin
            // 
            txtAdmin.Location = new System.Drawing.Point(318, 864);
            txtAdmin.Name = "txtAdmin";
            txtAdmin.Size = new System.Drawing.Size(231, 20);
            txtAdmin.TabIndex = 69;
            // 
            // lblAdmin
            // 
            lblAdmin.AutoSize = true;
            lblAdmin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblAdmin.Location = new System.Drawing.Point(3, 868);
            lblAdmin.Name = "lblAdmin";
            lblAdmin.Size = new System.Drawing.Size(84, 13);
            lblAdmin.TabIndex = 68;
            lblAdmin.Text = "Administrator ";
            // 
            // FC_CCRS_CIHI_Contact
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(chkAdminAuto);
            Controls.Add(lblAdminAuto);
            Controls.Add(txtAdminEmail);
            Controls.Add(lblAdminEmail);
            Controls.Add(txtAdminExt);
            Controls.Add(txtAdminPhone);
            Controls.Add(lblAdminExt);
            Controls.Add(lblAdminPhone);
            Controls.Add(txtAdmin);
            Controls.Add(lblAdmin);
            Controls.Add(chkRAICoord2Auto);
            Controls.Add(lblRAICoord2Auto);
            Controls.Add(txtRAICoord2Email);
            Controls.Add(lblRAICoord2Email);
            Controls.Add(txtRAICoord2Ext);
            Controls.Add(txtRAICoord2Phone);
            Controls.Add(lblRAICoord2Ext);
            Controls.Add(lblRAICoord2Phone);
            Controls.Add(txtRAICoord2);
            Controls.Add(lblRAICoord2);
            Controls.Add(chkRAICoord1Auto);
            Controls.Add(lblRAICoord1Auto);
            Controls.Add(txtRAICoord1Email);
            Controls.Add(lblRAICoord1Email);
            Controls.Add(txtRAICoord1Ext);
            Controls.Add(txtRAICoord1Phone);
            Controls.Add(lblRAICoord1Ext);
            Controls.Add(lblRAICoord1Phone);
            Controls.Add(txtRAICoord1);
            Controls.Add(lblRAICoord1);
            Controls.Add(txtSubContactEx2OrgID);
            Controls.Add(lblSubContactEx2OrgID);
            Controls.Add(chkSubContactEx2Auto);
            Controls.Add(lblSubContactEx2Auto);
            Controls.Add(txtSubContactEx2Email);
            Controls.Add(lblSubContactEx2Email);
            Controls.Add(txtSubContactEx2Ext);
            Controls.Add(txtSubContactEx2Phone);
            Controls.Add(lblSubContactEx2Ext);
            Controls.Add(lblSubContactEx2Phone);
            Controls.Add(txtSubContactEx2);
            Controls.Add(lblSubContactEx2);
            Controls.Add(txtSubContactEx1OrgID);
            Controls.Add(lblSubContactEx1OrgID);
            Controls.Add(chkSubContactEx1Auto);
            Controls.Add(lblSubContactEx1Auto);
            Controls.Add(txtSubContactEx1Email);
            Controls.Add(lblSubContactEx1Email);
            Controls.Add(txtSubContactEx1Ext);
            Controls.Add(txtSubContactEx1Phone);
            Controls.Add(lblSubContactEx1Ext);
            Controls.Add(lblSubContactEx1Phone);
            Controls.Add(txtSubContactEx1);
            Controls.Add(lblSubContactEx1);
            Controls.Add(chkSubContactIn2Auto);
            Controls.Add(lblSubContactIn2Auto);
            Controls.Add(txtSubContactIn2Email);
            Controls.Add(lblSubContactIn2Email);
            Controls.Add(txtSubContactIn2Ext);
            Controls.Add(txtSubContactIn2Phone);
            Controls.Add(lblSubContactIn2Ext);
            Controls.Add(lblSubContactIn2Phone);
            Controls.Add(txtSubContactIn2);
            Controls.Add(lblSubContactIn2);
            Controls.Add(chkSubContactIn1Auto);
            Controls.Add(lblSubContactIn1Auto);
            Controls.Add(txtSubContactIn1Email);
            Controls.Add(lblSubContactIn1Email);
            Controls.Add(txtSubContactIn1Ext);
            Controls.Add(txtSubContactIn1Phone);
            Controls.Add(lblSubContactIn1Ext);
            Controls.Add(lblSubContactIn1Phone);
            Controls.Add(txtSubContactIn1);
            Controls.Add(lblSubContactIn1);
            Controls.Add(txtBatchYear);
            Controls.Add(cboInstNum);
            Controls.Add(lblBatchYear);
            Controls.Add(lblInstNum);
            Name = "FC_CCRS_CIHI_Contact";
            Size = new System.Drawing.Size(674, 990);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
