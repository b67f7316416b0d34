using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using static LORLANIX.Common.cCommonMethods;

namespace LORLANIX.WinRecs {

    /// <summary>
    /// Provides a user control that manages the creation and submission of the
    /// CIHI DAD institution file.
    /// </summary>
    public partial class FC_DAD_CIHI_Institution : UserControl, IFileCreateSettingsPanel {

        /// <summary>
        /// Tool tip for the user control.
        /// </summary>
        private ToolTip ToolTip = new ToolTip();

        /// <summary>
        /// Gets or sets the coreController for the class.
        /// </summary>
        /// <seealso cref="Initialize"/>
        private ICoreController CoreController { get; set; }

        /// <summary>
        /// Gets or sets the cFC_InstitutionFileElements object for the 
        /// instutution file.
        /// </summary>
        /// <seealso cref="Initialize"/>
        private cFC_InstitutionFileElements FileElements { get; set; }

        /// <summary>
        /// Gets or sets the cValidateCIHIDAD object for the file.
        /// </summary>
        /// <remarks>
        /// Knows how to determine if a given value is not an error based on
        /// the general edit rule for DAD. The validation methods return the 
        /// message that will be displayed on the maintenance scree as an 
        /// event if the input is an error. They also return the message 
        /// to be hidden if the edit is cleaned.
        /// <para>Name is in reference to the largest number in the edit id's 
        /// for the general edit  rule.</para>
        /// </remarks>
        private cFileInstitutionValidateDAD ValidateElements { get; set; }

        /// <summary>
        /// Gets the current status of the user control.
        /// </summary>
        public Boolean IsUpdated { get; private set; }

        /// <summary>
        /// Gets the type of file information class for the control object.
        /// </summary>
        public cBatchFileSettings BatchFileSettings { get; private set; }

        /// <summary>
        /// Minimum contructor
        /// </summary>
        public FC_DAD_CIHI_Institution() {
            InitializeComponent();
            this.IsUpdated = false;
            // These limits match the widths the fields take in the record built by
            // GetInstitutionFileContent: 50 for street addresses and emails, 35 for cities and
            // names, 6 for postal codes and extensions, 10 for phone numbers, 4 for year and bed
            // size, and 5 for the eCHAP number. Change a limit and its record width together, or
            // entries longer than the record width are cut when the record is written.
            this.txtEChapInstNum.MaxLength = 5;
            this.txtBatchYear.MaxLength = 4;
            this.txtSiteAddress1.MaxLength = 50;
            this.txtSiteAddress2.MaxLength = 50;
            this.txtSiteCity.MaxLength = 35;
            this.txtSitePostal.MaxLength = 6;
            this.txtMailAddress1.MaxLength = 50;
            this.txtMailAddress2.MaxLength = 50;
            this.txtMailCity.MaxLength = 35;
            this.txtMailPostal.MaxLength = 6;
            this.txtContactNameP.MaxLength = 35;
            this.txtContactPhoneP.MaxLength = 10;
            this.txtContactExtP.MaxLength = 6;
            this.txtContactEMailP.MaxLength = 50;
            this.txtContactNameS.MaxLength = 35;
            this.txtContactPhoneS.MaxLength = 10;
            this.txtContactExtS.MaxLength = 6;
            this.txtContactEMailS.MaxLength = 50;
            this.txtBedSize.MaxLength = 4;
            // Every field change sets IsUpdated, and fields with edit rules also rerun their own
            // edits on each keystroke or selection. The combo boxes also hook TextChanged, so
            // typed text, not only a picked item, marks the control as updated.
            this.cboInstNum.SelectedIndexChanged += new EventHandler(cboInstNum_SelectedIndexChanged);
            this.cboInstNum.TextChanged += new EventHandler(cboInstNum_TextChanged);
            this.txtBatchYear.TextChanged += new EventHandler(EventShare_TextChanged);
            this.cboReportProvince.SelectedIndexChanged += new EventHandler(cboReportProvince_SelectedIndexChanged);
            this.cboReportProvince.TextChanged += new EventHandler(EventShare_TextChanged);
            this.txtSiteAddress1.TextChanged += new EventHandler(txtSiteAddress1_TextChanged);
            this.txtSiteAddress2.TextChanged += new EventHandler(EventShare_TextChanged);
            this.txtSiteCity.TextChanged += new EventHandler(txtSiteCity_TextChanged);
            this.cboSiteProvince.SelectedIndexChanged += new EventHandler(cboSiteProvince_SelectedIndexChanged);
            this.cboSiteProvince.TextChanged += new EventHandler(EventShare_TextChanged);
            this.txtSitePostal.TextChanged += new EventHandler(txtSitePostal_TextChanged);
            this.txtMailAddress1.TextChanged += new EventHandler(txtMailAddress1_TextChanged);
            this.txtMailAddress2.TextChanged += new EventHandler(EventShare_TextChanged);
            this.txtMailCity.TextChanged += new EventHandler(txtMailCity_TextChanged);
            this.cboMailProvince.SelectedIndexChanged += new EventHandler(cboMailProvince_SelectedIndexChanged);
            this.cboMailProvince.TextChanged += new EventHandler(EventShare_TextChanged);
            this.txtMailPostal.TextChanged += new EventHandler(txtMailPostal_TextChanged);
            this.txtContactNameP.TextChanged += new EventHandler(txtContactNameP_TextChanged);
            this.txtContactPhoneP.TextChanged += new EventHandler(txtContactPhoneP_TextChanged);
            this.txtContactExtP.TextChanged += new EventHandler(txtContactExtP_TextChanged);
            this.txtContactEMailP.TextChanged += new EventHandler(txtContactEMailP_TextChanged);
            this.txtContactNameS.TextChanged += new EventHandler(txtContactNameS_TextChanged);
            this.txtContactPhoneS.TextChanged += new EventHandler(txtContactPhoneS_TextChanged);
            this.txtContactExtS.TextChanged += new EventHandler(txtContactExtS_TextChanged);
            this.txtContactEMailS.TextChanged += new EventHandler(txtContactEMailS_TextChanged);
            this.txtBedSize.TextChanged += new EventHandler(txtBedSize_TextChanged);
            this.chkFrecnhFlag.CheckedChanged += new EventHandler(chkFrecnhFlag_CheckedChanged);
            this.cboEChapGroup.SelectedIndexChanged += new EventHandler(cboEChapGroup_SelectedIndexChanged);
            this.cboEChapGroup.TextChanged += new EventHandler(EventShare_TextChanged);
            this.chkDSFlag.CheckedChanged += new EventHandler(this.chkDSFlag_CheckedChanged);
            this.txtEChapInstNum.TextChanged += new EventHandler(txtEChapInstNum_TextChanged);
        }

        #region PUBLIC METHODS

        /// <summary>
        /// Called from the form prior to adding the control
        /// to the form's Controlis collection after the constructor has been called.
        /// </summary>
        /// <param name="coreController">Black BOX that has access to the DLLs in
        /// the WinRecs project</param>
        public void Initialize(ICoreController coreController) {
            // ValidateElements and BatchFileSettings must exist before the saved institution is
            // selected below. That selection runs Fill and the edits, and both use these objects.
            this.CoreController = coreController;
            this.ValidateElements = new cFileInstitutionValidateDAD(this.CoreController);
            this.BatchFileSettings = new cBatchFileSettings(coreController, eModuleType.DAD);
            // All three lookup lists are filled before the saved institution is restored, so Fill
            // can set the province and peer group combos by value.
            FillInstitution();
            FillProvinces();
            FilleCHAPpeergroup();
            // The setting holds the institution key that SyncSettings stores. Only a positive
            // parsed key is restored; anything else leaves the combo unselected.
            Int32 fcInst = cCommonMethods.ParseInteger(this.CoreController.CoreControlDetail.User.UserSettings["fcInstNumDADF"]);
            if (fcInst > 0) {
                // When this changes the selection, it raises SelectedIndexChanged, which loads the
                // institution through Fill.
                cSetWinRecsComboBoxKey.Execute(this.cboInstNum, fcInst);
            }
        }

        /// <summary>
        /// Clears all fields on the user control.
        /// </summary>
        /// <param name="includeInst">True if clearing the institution combo box is
        /// desired.</param>
        public void Clear(Boolean includeInst) {
            // Each assignment below raises that field's change handler. The handler sets IsUpdated
            // and reruns the field's edits against the cleared value.
            cSetWinRecsComboBoxKey.Execute(this.cboReportProvince, 0);
            this.txtEChapInstNum.Text = "";
            this.txtBatchYear.Text = "";
            this.txtSiteAddress1.Text = "";
            this.txtSiteAddress2.Text = "";
            this.txtSiteCity.Text = "";
            cSetWinRecsComboBoxKey.Execute(this.cboSiteProvince, 0);
            this.txtSitePostal.Text = "";
            this.txtMailAddress1.Text = "";
            this.txtMailAddress2.Text = "";
            this.txtMailCity.Text = "";
            cSetWinRecsComboBoxKey.Execute(this.cboMailProvince, 0);
            this.txtMailPostal.Text = "";
            this.txtContactNameP.Text = "";
            this.txtContactPhoneP.Text = "";
            this.txtContactExtP.Text = "";
            this.txtContactEMailP.Text = "";
            this.txtContactNameS.Text = "";
            this.txtContactPhoneS.Text = "";
            this.txtContactExtS.Text = "";
            this.txtContactEMailS.Text = "";
            this.txtBedSize.Text = "";
            this.chkFrecnhFlag.Checked = false;
            cSetWinRecsComboBoxKey.Execute(this.cboEChapGroup, 0);
            this.chkDSFlag.Checked = false;
            if (includeInst) {
                // Setting the institution to key 0 raises cboInstNum_SelectedIndexChanged when the
                // selection changes. That handler clears the other fields again through
                // Clear(false) and reruns the institution edits.
                cSetWinRecsComboBoxKey.Execute(this.cboInstNum, 0);
            }
            // IsUpdated is reset last because the change handlers set it during the assignments
            // above.
            this.IsUpdated = false;
        }

        /// <summary>
        /// Syncronized the control's BatchFileSettings object property for
        /// exectition of the control's methods.
        /// </summary>
        /// <param name="isCreate">True if syncing prior to Build on the
        /// create file button's Click event</param>
        /// <returns>True of syncing is complete.</returns>
        /// <seealso cref="cBatchFileSettings"/>
        public Boolean SyncSettings(Boolean isCreate) {
            // IsFileCreate is updated on every call, even when the settings are already built and
            // nothing else changes.
            this.BatchFileSettings.IsFileCreate = isCreate;
            // Settings are rebuilt only while NotLoaded. Otherwise the existing settings are kept,
            // including the institution and year captured at that build, and the method returns
            // true.
            if (this.BatchFileSettings.SettingStatus == eFileSettingStatus.NotLoaded) {
                // Without a selected institution, nothing is built and the stored user setting is
                // left unchanged.
                if (!CheckFileSettings()) {
                    return false;
                }
                // The sequence name joins the fiscal year text and "FI", so a year "YYYY" gives
                // "DAD_Submit_Sequence_YYYYFI". The year text is passed in two positions, and the
                // institution key and display value both come from cboInstNum. After the build,
                // the key is stored under fcInstNumDADF, which Initialize reads to restore the
                // last choice.
                this.BatchFileSettings.Build(eFileCreateType.DAD_CIHI_Institution,
                    "DAD_Submit_Sequence_" + txtBatchYear.Text + "FI", eEditLibrary.System,
                    false, false, false, "",
                    cGetWinRecsComboBoxKey.Execute(cboInstNum),
                    cGetWinRecsComboBoxValue.Execute(cboInstNum),
                    txtBatchYear.Text,
                    txtBatchYear.Text,
                    "FI", "", "", "", "", "",
                    "\\DAD\\Submit",
                    eMaintenanceWorkType.FileDAD_CIHI_Institution,
                    "FI");
                // Save int value to controller UserSettings
                this.CoreController.CoreControlDetail.User.UserSettings["fcInstNumDADF"] = this.BatchFileSettings.InstitutionSystem.ToString();
            }
            return true;
        }

        /// <summary>
        /// Tests whether it is safe to create the instituiton file.
        /// </summary>
        /// <returns>True if it is safe to create the instituiton file.</returns>
        public Boolean Verify() {
            if (!cCheckLogInStatus.GetInstance().Execute()) {
                return false;
            }
            // Verify runs the same login and edit checks as Execute but skips the sequence number
            // check and the save. A true result here does not mean Execute will succeed.
            return Validation(true);
        }

        /// <summary>
        /// Creates the file.
        /// </summary>
        /// <returns>The fixed-width institution record, or an empty string on failure.</returns>
        public String Execute() {
            // Order matters here. The login and every edit are checked first, then the submission
            // sequence number, and only then is the data saved. Any failure returns "" before Save
            // runs, so a rejected file writes nothing to the database.
            if (!cCheckLogInStatus.GetInstance().Execute()
                || !Validation(true)
            ) {
                return "";
            }
            // SequenceNumber is read from BatchFileSettings, so SyncSettings must have built the
            // settings before Execute is called.
            if (!cCheckSequenceNumberOneFC.Execute(this.BatchFileSettings.SequenceNumber)) {
                return "";
            }
            // Save copies the controls into FileElements through Keep, and the record is built
            // from FileElements afterwards. The record therefore carries exactly what was saved.
            // When Save returns false, no content is produced.
            if (Save()) {
                return GetInstitutionFileContent();
            }
            return "";
        }

        /// <summary>
        /// Saves a fileInstitution object to the database with the current user controls 
        /// values and changes the current status of IsUpdated to false.
        /// </summary>
        /// <returns>True if the elements were saved.</returns>
        public Boolean Save() {
            // A null FileElements means Fill has not loaded an institution. A RecordID of 0 is
            // treated as having no stored record. In both cases nothing is saved and IsUpdated is
            // left as it is.
            if (this.FileElements == null || this.FileElements.RecordID == 0) {
                return false;
            }
            // Tranfer form elements to class
            Keep();
            // Update the FileElement class
            cFC_SaveInstitutionElements.Execute(this.FileElements);
            this.IsUpdated = false;
            return true;
        }

        /// <summary>
        /// Method that sets focus on the control owned by the user
        /// control with the given name.
        /// </summary>
        /// <param name="controlName">Indicates the control to set the foucs</param>
        public void ControlSetFocus(String controlName) {
            // Only direct children are searched, which covers every field because the designer
            // adds them all to this control. An unknown name does nothing.
            foreach (Control control in this.Controls) {
                if (control.Name == controlName) {
                    control.Select();
                    control.Focus();
                    break;
                }
            }
        }

        #endregion PUBLIC METHODS



        #region PRIVATE METHODS

        /// <summary>
        /// Fills in the combo boxe that displays active institutions.
        /// </summary>
        private void FillInstitution() {
            cboInstNum.DropDownHeight = 500;
            // Clearing first means a second fill does not duplicate items.
            cboInstNum.Items.Clear();
            using DataSet PrimaryDataSet = cGetLookUpTable.Execute("INST_LookUp", ((Int32)eModuleType.DAD).ToString(), this.CoreController);
            // An empty or missing lookup leaves the combo empty. No institution can then be
            // chosen, and CheckFileSettings blocks every file.
            if (PrimaryDataSet == null || PrimaryDataSet.Tables[0].Rows.Count == 0) {
                return;
            }
            // Build drop-down list.
            foreach (DataRow drlTemp in PrimaryDataSet.Tables[0].Rows) {
                String dtInstitutionCode = drlTemp[3].ToString().Trim();
                String dtInstitutionName = drlTemp[4].ToString().Trim();
                // Columns 3 and 4 are preferred. If either is blank after trimming, code and name
                // both fall back to columns 1 and 2, so a code is never paired with the name from
                // the other pair.
                if (dtInstitutionCode.Length == 0 || dtInstitutionName.Length == 0) {
                    dtInstitutionCode = drlTemp[1].ToString().Trim();
                    dtInstitutionName = drlTemp[2].ToString().Trim();
                }
                // The combo key is column 0 parsed as an integer. CheckFileSettings, SyncSettings
                // and the SDS edits all read this key.
                this.cboInstNum.Items.Add(new WRComboBoxItem(
                    cCommonMethods.ParseInteger(drlTemp[0].ToString()), 
                    dtInstitutionCode, dtInstitutionName));
            }
        }

        /// <summary>
        /// Fills in the combo box for displaying the active provinces.
        /// </summary>
        private void FillProvinces() {
            cboReportProvince.DropDownHeight = 500;
            cboReportProvince.Items.Clear();
            cboSiteProvince.DropDownHeight = 500;
            cboSiteProvince.Items.Clear();
            cboMailProvince.DropDownHeight = 500;
            cboMailProvince.Items.Clear();
            using DataSet PrimaryDataSet = cGetLookUpList.Execute("ReportingProvince", "");
            if (PrimaryDataSet == null || PrimaryDataSet.Tables[0].Rows.Count == 0) {
                return;
            }
            // Build drop-down lists.
            foreach (DataRow drlTemp in PrimaryDataSet.Tables[0].Rows) {
                // The same rows fill all three province combos with separate items, so the three
                // lists share keys and order. Unlike the institution list, these values are not
                // trimmed.
                cboReportProvince.Items.Add(new WRComboBoxItem(
                    cCommonMethods.ParseInteger(drlTemp[0].ToString()), 
                    drlTemp[1].ToString(), 
                    drlTemp[2].ToString()));
                cboSiteProvince.Items.Add(new WRComboBoxItem(
                    cCommonMethods.ParseInteger(drlTemp[0].ToString()), 
                    drlTemp[1].ToString(), 
                    drlTemp[2].ToString()));
                cboMailProvince.Items.Add(new WRComboBoxItem(
                    cCommonMethods.ParseInteger(drlTemp[0].ToString()), 
                    drlTemp[1].ToString(), 
                    drlTemp[2].ToString()));
            }
        }

        /// <summary>
        /// Filss in the eCHAP peer group combo box.
        /// </summary>
        private void FilleCHAPpeergroup() {
            cboEChapGroup.DropDownHeight = 500;
            cboEChapGroup.Items.Clear();
            using DataSet PrimaryDataSet = cGetLookUpList.Execute("eCHAPpeergroup", "");
            if (PrimaryDataSet == null || PrimaryDataSet.Tables[0].Rows.Count == 0) {
                return;
            }
            // Build drop-down list.
            foreach (DataRow drlTemp in PrimaryDataSet.Tables[0].Rows) {
                this.cboEChapGroup.Items.Add(new WRComboBoxItem(
                    cCommonMethods.ParseInteger(drlTemp[0].ToString()), 
                    drlTemp[1].ToString(), 
                    drlTemp[2].ToString()));
            }
        }

        /// <summary>
        /// Ensures the necessary data is entered for the file to create from
        /// this user control. Returns false if any check fails.
        /// </summary>
        /// <returns>True if all checks pass.</returns>
        private Boolean CheckFileSettings() {
            // A key of 0 or less means no institution is selected. This is the precondition both
            // for building settings and for running the edits, and the message box appears
            // whenever it fails, whatever the caller.
            if (cGetWinRecsComboBoxKey.Execute(this.cboInstNum) <= 0) {
                cShowMessageWindow.Execute(eMessageType.Information,
                "Cannot create CIHI DAD institution file without Institution Number");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fills in all the elements on the user control given the institution number.
        /// </summary>
        /// <param name="institution">Institution to look up in the fileInstitution 
        /// table.</param>
        private void Fill(Int64 institution) {
            // Clearing without the institution keeps the selection that triggered this call. A
            // fresh FileElements then replaces the previous institution's.
            Clear(false);
            this.FileElements = new cFC_InstitutionFileElements(this.CoreController, institution);
            // The build result is discarded, and the fields below are read from FileElements
            // whatever it holds.
            _ = cFC_BuildInstitutionElements.Execute(this.FileElements, institution);
            // Combos are set by their stored value, the code, to match Keep, which stores the
            // combo value rather than the key.
            cSetWinRecsComboBoxValue.Execute(this.cboReportProvince, this.FileElements["DFI_ReportingFacilityProvince"]);
            this.txtEChapInstNum.Text = this.FileElements["DFI_eCHAPDADDaySurgeryInstitutionNumber"];
            this.txtBatchYear.Text = this.FileElements["FiscalYear"];
            this.txtSiteAddress1.Text = this.FileElements["DFI_SiteStreetAddress1"];
            this.txtSiteAddress2.Text = this.FileElements["DFI_SiteStreetAddress2"];
            this.txtSiteCity.Text = this.FileElements["DFI_SiteCity"];
            cSetWinRecsComboBoxValue.Execute(this.cboSiteProvince, this.FileElements["DFI_SiteProvince"]);
            this.txtSitePostal.Text = this.FileElements["DFI_SitePostalCode"];
            this.txtMailAddress1.Text = this.FileElements["DFI_MailingStreetAddress1"];
            this.txtMailAddress2.Text = this.FileElements["DFI_MailingStreetAddress2"];
            this.txtMailCity.Text = this.FileElements["DFI_MailingCity"];
            cSetWinRecsComboBoxValue.Execute(this.cboMailProvince, this.FileElements["DFI_Mailingprovince"]);
            this.txtMailPostal.Text = this.FileElements["DFI_MailingPostalCode"];
            this.txtContactNameP.Text = this.FileElements["DFI_PrimaryContactName"];
            this.txtContactPhoneP.Text = this.FileElements["DFI_PrimaryContactPhoneNumber"];
            this.txtContactExtP.Text = this.FileElements["DFI_PrimaryContactPhoneExtension"];
            this.txtContactEMailP.Text = this.FileElements["DFI_PrimaryContactEmailAddress"];
            this.txtContactNameS.Text = this.FileElements["DFI_SecondaryContactName"];
            this.txtContactPhoneS.Text = this.FileElements["DFI_SecondaryContactPhoneNumber"];
            this.txtContactExtS.Text = this.FileElements["DFI_SecondaryContactPhoneExtension"];
            this.txtContactEMailS.Text = this.FileElements["DFI_SecondaryContactEmailAddress"];
            this.txtBedSize.Text = this.FileElements["DFI_BedSize"];
            // Flags are stored as text and read back with ParseBoolean.
            this.chkFrecnhFlag.Checked = cCommonMethods.ParseBoolean(this.FileElements["DFI_FrenchEditFlag"]);
            cSetWinRecsComboBoxValue.Execute(this.cboEChapGroup, this.FileElements["DFI_ECHAPPeerGroup"]);
            this.chkDSFlag.Checked = cCommonMethods.ParseBoolean(this.FileElements["DFI_NACRSDSIndicator"]);
            // Validation(false) shows the field messages for the loaded data without the summary
            // box. It also runs Keep, which copies the controls back into FileElements.
            Validation(false);
            // IsUpdated is reset last because the change handlers set it during the assignments
            // above.
            this.IsUpdated = false;
        }

        /// <summary>
        /// Tranfers the data stored on the user control to the fields stored
        /// on the file institution object.
        /// </summary>
        /// <returns>True when complete.</returns>
        private Boolean Keep() {
            // Combos store their display value, not their key. Fill reads them back by value, so
            // the two methods must stay paired.
            this.FileElements["DFI_ReportingFacilityProvince"] = cGetWinRecsComboBoxValue.Execute(this.cboReportProvince);
            this.FileElements["DFI_eCHAPDADDaySurgeryInstitutionNumber"] = this.txtEChapInstNum.Text;
            this.FileElements["FiscalYear"] = this.txtBatchYear.Text;
            this.FileElements["DFI_SiteStreetAddress1"] = this.txtSiteAddress1.Text;
            this.FileElements["DFI_SiteStreetAddress2"] = this.txtSiteAddress2.Text;
            this.FileElements["DFI_SiteCity"] = this.txtSiteCity.Text;
            this.FileElements["DFI_SiteProvince"] = cGetWinRecsComboBoxValue.Execute(this.cboSiteProvince);
            this.FileElements["DFI_SitePostalCode"] = this.txtSitePostal.Text;
            this.FileElements["DFI_MailingStreetAddress1"] = this.txtMailAddress1.Text;
            this.FileElements["DFI_MailingStreetAddress2"] = this.txtMailAddress2.Text;
            this.FileElements["DFI_MailingCity"] = this.txtMailCity.Text;
            this.FileElements["DFI_Mailingprovince"] = cGetWinRecsComboBoxValue.Execute(this.cboMailProvince);
            this.FileElements["DFI_MailingPostalCode"] = this.txtMailPostal.Text;
            this.FileElements["DFI_PrimaryContactName"] = this.txtContactNameP.Text;
            this.FileElements["DFI_PrimaryContactPhoneNumber"] = this.txtContactPhoneP.Text;
            this.FileElements["DFI_PrimaryContactPhoneExtension"] = this.txtContactExtP.Text;
            this.FileElements["DFI_PrimaryContactEmailAddress"] = this.txtContactEMailP.Text;
            this.FileElements["DFI_SecondaryContactName"] = this.txtContactNameS.Text;
            this.FileElements["DFI_SecondaryContactPhoneNumber"] = this.txtContactPhoneS.Text;
            this.FileElements["DFI_SecondaryContactPhoneExtension"] = this.txtContactExtS.Text;
            this.FileElements["DFI_SecondaryContactEmailAddress"] = this.txtContactEMailS.Text;
            this.FileElements["DFI_BedSize"] = this.txtBedSize.Text;
            // bool.ToString gives "True" or "False", which ParseBoolean reads back in Fill and in
            // GetInstitutionFileContent.
            this.FileElements["DFI_FrenchEditFlag"] = this.chkFrecnhFlag.Checked.ToString();
            this.FileElements["DFI_ECHAPPeerGroup"] = cGetWinRecsComboBoxValue.Execute(this.cboEChapGroup);
            this.FileElements["DFI_NACRSDSIndicator"] = this.chkDSFlag.Checked.ToString();
            return true;
        }

        /// <summary>
        /// Produces the string content fo the CIHI institution file from the vaues stored
        /// on the control's elementss.
        /// </summary>
        /// <returns>Fixed-width institution record string.</returns>
        private String GetInstitutionFileContent() {
            // The institution key comes from BatchFileSettings, and only SyncSettings builds it.
            // While the key is still 0, no record is produced. The empty string returned here is
            // the same value Execute returns for any failure, so callers cannot tell the two
            // apart.
            if (this.BatchFileSettings.InstitutionSystem == 0) {
                return "";
            }
            StringBuilder SB = new StringBuilder();
            // Builds one fixed-width record of 566 characters. In order: 2 reporting province, 5
            // institution, the constant "D", 4 year, the site block (50+50+35+2+6), the mailing
            // block (50+50+35+2+6), two contact blocks of 35+10+6+50, two five-character
            // constants, 4 bed size, 1 French flag, 1 peer group, 5 eCHAP number, 1 DS flag and 44
            // trailing spaces. PadLeft and PadRight never shorten a string, so each field is also
            // passed through Left with the same width. Changing any width moves every field after
            // it.
            SB.Append(cCommonMethods.Left(this.FileElements["DFI_ReportingFacilityProvince"].PadLeft(2, ' '), 2));
            // The institution is taken from BatchFileSettings.InstitutionDisplay, not from the
            // combo box. It is therefore the value captured by the last SyncSettings build,
            // left-justified in five characters.
            SB.Append(cCommonMethods.Left(this.BatchFileSettings.InstitutionDisplay.PadRight(5, ' '), 5));
            SB.Append("D");
            // The year is also taken from BatchFileSettings.BatchYear rather than from
            // txtBatchYear, and is right-justified in four characters.
            SB.Append(cCommonMethods.Left(this.BatchFileSettings.BatchYear.PadLeft(4, ' '), 4));
            SB.Append(cCommonMethods.Left(this.FileElements["DFI_SiteStreetAddress1"].PadRight(50, ' '), 50));
            SB.Append(cCommonMethods.Left(this.FileElements["DFI_SiteStreetAddress2"].PadRight(50, ' '), 50));
            SB.Append(cCommonMethods.Left(this.FileElements["DFI_SiteCity"].PadRight(35, ' '), 35));
            // Province codes at the reporting, site and mailing positions are right-justified in
            // two characters, so a one-character code gets a leading space.
            SB.Append(cCommonMethods.Left(this.FileElements["DFI_SiteProvince"].PadLeft(2, ' '), 2));
            SB.Append(cCommonMethods.Left(this.FileElements["DFI_SitePostalCode"].PadRight(6, ' '), 6));
            SB.Append(cCommonMethods.Left(this.FileElements["DFI_MailingStreetAddress1"].PadRight(50, ' '), 50));
            SB.Append(cCommonMethods.Left(this.FileElements["DFI_MailingStreetAddress2"].PadRight(50, ' '), 50));
            SB.Append(cCommonMethods.Left(this.FileElements["DFI_MailingCity"].PadRight(35, ' '), 35));
            SB.Append(cCommonMethods.Left(this.FileElements["DFI_Mailingprovince"].PadLeft(2, ' '), 2));
            SB.Append(cCommonMethods.Left(this.FileElements["DFI_MailingPostalCode"].PadRight(6, ' '), 6));
            SB.Append(cCommonMethods.Left(this.FileElements["DFI_PrimaryContactName"].PadRight(35, ' '), 35));
            SB.Append(cCommonMethods.Left(this.FileElements["DFI_PrimaryContactPhoneNumber"].PadRight(10, ' '), 10));
            // Extensions are right-justified with spaces, so "123" is written as "   123" in its
            // six positions.
            SB.Append(cCommonMethods.Left(this.FileElements["DFI_PrimaryContactPhoneExtension"].PadLeft(6, ' '), 6));
            SB.Append(cCommonMethods.Left(this.FileElements["DFI_PrimaryContactEmailAddress"].PadRight(50, ' '), 50));
            SB.Append(cCommonMethods.Left(this.FileElements["DFI_SecondaryContactName"].PadRight(35, ' '), 35));
            SB.Append(cCommonMethods.Left(this.FileElements["DFI_SecondaryContactPhoneNumber"].PadRight(10, ' '), 10));
            SB.Append(cCommonMethods.Left(this.FileElements["DFI_SecondaryContactPhoneExtension"].PadLeft(6, ' '), 6));
            SB.Append(cCommonMethods.Left(this.FileElements["DFI_SecondaryContactEmailAddress"].PadRight(50, ' '), 50));
            // Positions 501 to 510 hold two fixed five-character values written exactly as they
            // stand. No entry on the control affects them.
            SB.Append("M0044");
            SB.Append("M0044"); 
            // Bed size is the only field padded with '0'. It is right-justified, so "75" is
            // written as "0075".
            SB.Append(cCommonMethods.Left(this.FileElements["DFI_BedSize"].PadLeft(4, '0'), 4));
            // Keep stored the flags as bool.ToString() text, and ParseBoolean turns them back into
            // Y or N. Anything it does not read as true is written as N.
            if (cCommonMethods.ParseBoolean(this.FileElements["DFI_FrenchEditFlag"])) {
                SB.Append("Y");
            }
            else {
                SB.Append("N");
            }
            // The peer group fills a single character. A longer stored value keeps only its first
            // character, and an empty one becomes a space.
            SB.Append(cCommonMethods.Left(this.FileElements["DFI_ECHAPPeerGroup"].PadRight(1, ' '), 1));
            SB.Append(cCommonMethods.Left(this.FileElements["DFI_eCHAPDADDaySurgeryInstitutionNumber"].PadRight(5, ' '), 5));
            if (cCommonMethods.ParseBoolean(this.FileElements["DFI_NACRSDSIndicator"])) {
                SB.Append("Y");
            }
            else {
                SB.Append("N");
            }
            // The record is 522 characters before this line; the 44 spaces bring it to 566.
            SB.Append(new string(' ', 44));
            // Assemble the string
            return SB.ToString();
        }

        #region VALIDATE METHODS

        /// <summary>
        /// Determines if the entry of the user control is valid.
        /// </summary>
        /// <remarks>
        /// Calls each general edit method on the user control's public
        /// control.
        /// </remarks>
        /// <param name="showMessage">True, when called from user action; false
        /// otherwise</param>
        /// <returns>True if no errors found.</returns>
        private Boolean Validation(Boolean showMessage) {
            // Every edit runs even after one has failed, so each field's message is shown or
            // hidden; failedTest only collects the results. The checks can be reordered, but
            // joining them into a short-circuit chain would leave stale messages on screen.
            Boolean failedTest = false;
            // Without an institution key the method stops before any edit runs. CheckFileSettings
            // shows its message box even when showMessage is false.
            if (!CheckFileSettings()) {
                return false;
            }
            else {
                // Keep copies the current controls into FileElements before the edits run. After
                // any validation, FileElements matches the screen even when edits fail.
                Keep();
                // fiscal year must be numeric
                if (!vFiscalYear()) {
                    failedTest = true;
                }
                // Ref 2/10 - must be valid
                if (!vReportingFacilityProvinceTerritory_01_13_05()) {
                    failedTest = true;
                }
                // Ref 2/10 - province/inst validate
                if (!vProvince_Inst()) {
                    failedTest = true;
                }
                // Ref 3/3 - Site Street Address 1
                if (!vSiteStreetAddress1_50_04_16()) {
                    failedTest = true;
                }
                // Ref 4/3 - Site City
                if (!vSiteCity_50_06_16()) {
                    failedTest = true;
                }
                if (!vSiteProvince_50_07_05()) {
                    failedTest = true;
                }
                if (!vSiteProvince_50_70_16()) {
                    failedTest = true;
                }
                if (!vSitePostalCode_50_08_05()) {
                    failedTest = true;
                }
                if (!vSitePostalCode_50_08_11()) {
                    failedTest = true;
                }
                if (!vSitePostalCode_50_08_16()) {
                    failedTest = true;
                }
                if (!vMailingStreetAddress1_50_09_16()) {
                    failedTest = true;
                }
                if (!vMalingCity_50_11_16()) {
                    failedTest = true;
                }
                if (!vMailingProvince_50_12_05()) {
                    failedTest = true;
                }
                if (!vMailingProvince_50_12_16()) {
                    failedTest = true;
                }
                if (!vMailingPostalCode_50_13_05()) {
                    failedTest = true;
                }
                if (!vMailingPostalCode_50_13_11()) {
                    failedTest = true;
                }
                if (!vMailingPostalCode_50_13_16()) {
                    failedTest = true;
                }
                if (!vPrimaryContactName_50_14_16()) {
                    failedTest = true;
                }
                if (!vPrimaryContactPhoneNumber_50_15_06()) {
                    failedTest = true;
                }
                if (!vPrimaryContactPhoneNumber_50_15_16()) {
                    failedTest = true;
                }
                if (!vPrimaryContactEmail_50_16_05()) {
                    failedTest = true;
                }
                if (!vSecondaryContactName_50_17_16()) {
                    failedTest = true;
                }
                if (!vSecondaryContactPhone_50_18_06()) {
                    failedTest = true;
                }
                if (!vSecondaryContactPhone_50_18_16()) {
                    failedTest = true;
                }
                if (!vSecondaryContactEmail_50_19_05()) {
                    failedTest = true;
                }
                if (!vSecondaryContactEmail_50_19_16()) {
                    failedTest = true;
                }
                if (!vBedSize_50_22_06()) {
                    failedTest = true;
                }
                if (!vPrimaryContactPhoneExtension_50_25_06()) {
                    failedTest = true;
                }
                if (!vSecondaryContactPhoneExt_50_26_06()) {
                    failedTest = true;
                }
                if (!vCHAPpeergroupn_50_27_05()) {
                    failedTest = true;
                }
                if (!vSDSinstitutionNumber_50_28_03()) {
                    failedTest = true;
                }
                if (!vSDSinstitutionNumber_50_28_21()) {
                    failedTest = true;
                }
                if (!vSDSinstitutionNumber_50_28_22()) {
                    failedTest = true;
                }
                if (!vNACRSDSIndicator_50_29_03()) {
                    failedTest = true;
                }
                // Notify the user that there are outstanding errors
                if (failedTest) {
                    // With showMessage false, as in the call from Fill, the field messages are
                    // still raised through the maintenance events; only the summary box is left
                    // out.
                    if (showMessage) {
                        cShowMessageWindow.Execute(eMessageType.Information,
                        "Cannot create CIHI DAD institution file until all errors have been corrected ");
                    }
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Either displays or hides a maintenance message based on the 
        /// result of the edit.
        /// </summary>
        /// <param name="message">cMaintenanceMessage object that determines ifthe
        /// message will be displayed or hidden.</param>
        /// <returns>True if the is no display for the message.</returns>
        private Boolean CheckMessage(cMaintenanceMessage message) {
            // A shown message makes the edit fail and a hidden one makes it pass. Hiding is keyed
            // on MessageNumber, so showing and hiding one edit must use the same number for the
            // screen to clear it.
            if (message.ShowMessage) {
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }

        /// <summary>
        /// Edit Rule 1/5 validation; 'Fiscal Year' is required, must be 4 bytes,
        /// must be a population value.
        /// </summary>
        /// <remarks>txtBatchYear is text box a user eneters a batch year -- fiscal year --
        /// that is given to each batch that satsify the criteria for the 
        /// file to be created.</remarks>
        /// <returns>True if value does not exceed size of file element and is not blank.</returns>
        private Boolean vFiscalYear() {
            return CheckMessage(this.ValidateElements.vFiscalYear(this.txtBatchYear.Text));
        }

        /// <summary>
        /// Validates the location of the institution who is creating ttis file.
        /// </summary>
        /// <returns></returns>
        private Boolean vReportingFacilityProvinceTerritory_01_13_05() {
            return CheckMessage(this.ValidateElements.vDAD_ReportingFacilityProvinceTerritory_01_13_05(
                cGetWinRecsComboBoxValue.Execute(this.cboReportProvince)));
        }

        /// <summary>
        /// Validations whether the province of the reporting facility and the
        /// institution values are consistent.
        /// </summary>
        /// <returns></returns>
        private Boolean vProvince_Inst() {
            // This edit compares the reporting province with the institution's display value,
            // while the SDS edits below take the institution key.
            return CheckMessage(this.ValidateElements.vDAD_Province_Inst(
                cGetWinRecsComboBoxValue.Execute(this.cboReportProvince),
                cGetWinRecsComboBoxValue.Execute(this.cboInstNum)));
        }

        /// <summary>
        /// <inheritdoc cref="vSiteCity_50_06_16"/>
        /// </summary>
        /// <remarks>Wapper method for the cFileInstitutionDAD method that validates
        /// the site street address 1 element for DAD institution continuous
        /// file.</remarks>
        /// <returns>True if entry has no errors.</returns>
        private Boolean vSiteStreetAddress1_50_04_16() {
            return CheckMessage(this.ValidateElements.vDAD_SiteStreetAddress1_50_04_16(
                this.txtSiteAddress1.Text));
        }

        /// <summary>
        /// <inheritdoc cref="vSiteCity_50_06_16"/>
        /// </summary>
        /// <remarks>Wapper method for the cFileInstitutionDAD method that validates
        /// the site city element for DAD institution continuous
        /// file.</remarks>
        /// <returns>True if entry has no errors.</returns>
        private Boolean vSiteCity_50_06_16() {
            return CheckMessage(this.ValidateElements.vDAD_SiteCity_50_06_16(
                this.txtSiteCity.Text));
        }

        /// <summary>
        /// <inheritdoc cref="vSiteProvince_50_70_16"/>
        /// </summary>
        /// <remarks>Wapper method for the cFileInstitutionDAD method that validates
        /// the site province element for DAD institution continuous
        /// file.</remarks>
        /// <returns>True if entry has no errors.</returns>
        private Boolean vSiteProvince_50_07_05() {
            return CheckMessage(this.ValidateElements.vDAD_SiteProvince_50_07_05(
                cGetWinRecsComboBoxValue.Execute(this.cboSiteProvince)));
        }

        /// <summary>
        /// <inheritdoc cref="vSiteProvince_50_70_16"/>
        /// </summary>
        /// <returns>True if entry has no errors.</returns>
        private Boolean vSiteProvince_50_70_16() {
            return CheckMessage(this.ValidateElements.vDAD_SiteProvince_50_70_16(
                cGetWinRecsComboBoxValue.Execute(this.cboSiteProvince)));
        }

        /// <summary>
        /// <inheritdoc cref="vSitePostalCode_50_08_16"/>
        /// </summary>
        /// <remarks>Wapper method for the cFileInstitutionDAD method that validates
        /// the site postal code element for DAD institution continuous
        /// file.</remarks>
        /// <returns>True if entry has no errors.</returns>
        private Boolean vSitePostalCode_50_08_05() {
            return CheckMessage(this.ValidateElements.vDAD_SitePostalCode_50_08_05(
                this.txtSitePostal.Text));
        }

        /// <summary>
        /// <inheritdoc cref="vSitePostalCode_50_08_16"/>
        /// </summary>
        /// <returns>True if entry has no errors.</returns>
        private Boolean vSitePostalCode_50_08_11() {
            return CheckMessage(this.ValidateElements.vDAD_SitePostalCode_50_08_11(
                this.txtSitePostal.Text));
        }

        /// <summary>
        /// <inheritdoc cref="vSitePostalCode_50_08_16"/>
        /// </summary>
        /// <remarks>Wapper method for the cFileInstitutionDAD method that validates
        /// the site postal code element for DAD institution continuous
        /// file.</remarks>
        /// <returns>True if entry has no errors.</returns>
        private Boolean vSitePostalCode_50_08_16() {
            return CheckMessage(this.ValidateElements.vDAD_SitePostalCode_50_08_16(
                this.txtSitePostal.Text));
        }

        /// <summary>
        /// <inheritdoc cref="vMalingCity_50_11_16"/>
        /// </summary>
        /// <remarks>Wapper method for the cFileInstitutionDAD method that validates
        /// the site street address 1 for mailing element for DAD institution continuous
        /// file.</remarks>
        /// <returns>True if entry has no errors.</returns>
        private Boolean vMailingStreetAddress1_50_09_16() {
            return CheckMessage(this.ValidateElements.vDAD_MailingStreetAddress1_50_09_16
                                            (this.txtMailAddress1.Text));
        }

        /// <summary>
        /// <inheritdoc cref="vMalingCity_50_11_16"/>
        /// </summary>
        /// <remarks>Wapper method for the cFileInstitutionDAD method that validates
        /// the mailing city element for DAD institution continuous
        /// file.</remarks>
        /// <returns>True if entry has no errors.</returns>
        private Boolean vMalingCity_50_11_16() {
            return CheckMessage(this.ValidateElements.vDAD_MalingCity_50_11_16
                                            (this.txtMailCity.Text));
        }

        /// <summary>
        /// <inheritdoc cref="vMailingProvince_50_12_16"/>
        /// </summary>
        /// <remarks>Wapper method for the cFileInstitutionDAD method that validates
        /// the mailing province element for DAD institution continuous
        /// file.</remarks>
        /// <returns>True if entry has no errors.</returns>
        private Boolean vMailingProvince_50_12_05() {
            return CheckMessage(this.ValidateElements.vDAD_MailingProvince_50_12_05(
                cGetWinRecsComboBoxValue.Execute(this.cboMailProvince)));
        }

        /// <summary>
        /// <inheritdoc cref="vMailingProvince_50_12_16"/>
        /// </summary>
        /// <returns>True if entry has no errors.</returns>
        private Boolean vMailingProvince_50_12_16() {
            return CheckMessage(this.ValidateElements.vDAD_MailingProvince_50_12_16(
                cGetWinRecsComboBoxValue.Execute(this.cboMailProvince)));
        }

        /// <summary>
        /// <inheritdoc cref="vMailingPostalCode_50_13_16"/>
        /// </summary>
        /// <remarks>Wapper method for the cFileInstitutionDAD method that validates
        /// the mailing postal code element for DAD institution continuous
        /// file.</remarks>
        /// <returns>True if entry has no errors.</returns>
        private Boolean vMailingPostalCode_50_13_05() {
            return CheckMessage(this.ValidateElements.vDAD_MailingPostalCode_50_13_05(this.txtMailPostal.Text));
        }

        /// <summary>
        /// <inheritdoc cref="vMailingPostalCode_50_13_16"/>
        /// </summary>
        /// <returns>True if entry has no errors.</returns>
        private Boolean vMailingPostalCode_50_13_11() {
            return CheckMessage(this.ValidateElements.vDAD_MailingPostalCode_50_13_11(this.txtMailPostal.Text));
        }

        /// <summary>
        /// <inheritdoc cref="vMailingPostalCode_50_13_16"/>
        /// </summary>
        /// <remarks>Wapper method for the cFileInstitutionDAD method that validates
        /// the mailing postal code element for DAD institution continuous
        /// file.</remarks>
        /// <returns>True if entry has no errors.</returns>
        private Boolean vMailingPostalCode_50_13_16() {
            return CheckMessage(this.ValidateElements.vDAD_MailingPostalCode_50_13_16(this.txtMailPostal.Text));
        }
        /// <summary>
        /// <inheritdoc cref="vPrimaryContactName_50_14_16"/>
        /// </summary>
        /// <remarks>Wapper method for the cFileInstitutionDAD method that validates
        /// the primary contact name element for DAD institution continuous
        /// file.</remarks>
        /// <returns>True if entry has no errors.</returns>
        private Boolean vPrimaryContactName_50_14_16() {
            return CheckMessage(this.ValidateElements.vDAD_PrimaryContactName_50_14_16
                (this.txtContactNameP.Text));
        }

        /// <summary>
        /// <inheritdoc cref="vPrimaryContactPhoneNumber_50_15_16"/>
        /// </summary>
        /// <remarks>Wapper method for the cFileInstitutionDAD method that validates
        /// the primary contact phone number element for DAD institution continuous
        /// file.</remarks>
        /// <returns>True if entry has no errors.</returns>
        private Boolean vPrimaryContactPhoneNumber_50_15_06() {
            return CheckMessage(this.ValidateElements.vDAD_PrimaryContactPhoneNumber_50_15_06(
                this.txtContactPhoneP.Text));
        }

        /// <summary>
        /// <inheritdoc cref="vPrimaryContactPhoneNumber_50_15_16"/>
        /// </summary>
        /// <returns>True if entry has no errors.</returns>
        private Boolean vPrimaryContactPhoneNumber_50_15_16() {
            return CheckMessage(this.ValidateElements.vDAD_PrimaryContactPhoneNumber_50_15_16(
                this.txtContactPhoneP.Text));
        }

        /// <summary>
        /// Validates the primary contact email address.
        /// </summary>
        /// <remarks>Wapper method for the cFileInstitutionDAD method that validates
        /// the primary contact email element for DAD institution continuous
        /// file.</remarks>
        /// <returns>True if entry has no errors.</returns>
        private Boolean vPrimaryContactEmail_50_16_05() {
            return CheckMessage(this.ValidateElements.vDAD_PrimaryContactEmail_50_16_05(this.txtContactEMailP.Text));
        }

        /// <summary>
        /// <inheritdoc cref="vSecondaryContactName_50_17_16"/>
        /// </summary>
        /// <remarks>Wapper method for the cFileInstitutionDAD method that validates
        /// the secondary contact name element for DAD institution continuous
        /// file.</remarks>
        /// <returns>True if entry has no errors.</returns>
        private Boolean vSecondaryContactName_50_17_16() {
            // The secondary name, phone and email edits each take all three fields, but a change
            // reruns only the edits of the field that changed. The other fields' messages refresh
            // on their own changes or in Validation.
            return CheckMessage(this.ValidateElements.vDAD_SecondaryContactName_50_17_16
                (this.txtContactNameS.Text, 
                this.txtContactPhoneS.Text,
                this.txtContactEMailS.Text));
        }

        /// <summary>
        /// <inheritdoc cref="vSecondaryContactPhone_50_18_16"/>
        /// </summary>
        /// <returns>True if entry has no errors.</returns>
        private Boolean vSecondaryContactPhone_50_18_06() {
            return CheckMessage(this.ValidateElements.vDAD_SecondaryContactPhone_50_18_06(this.txtContactPhoneS.Text));
        }

        /// <summary>
        /// <inheritdoc cref="vSecondaryContactPhone_50_18_16"/>
        /// </summary>
        /// <remarks>Wapper method for the cFileInstitutionDAD method that validates
        /// the secondary contact phone number element for DAD institution continuous
        /// file.</remarks>
        /// <returns>True if entry has no errors.</returns>
        private Boolean vSecondaryContactPhone_50_18_16() {
            return CheckMessage(this.ValidateElements.vDAD_SecondaryContactPhone_50_18_16(this.txtContactPhoneS.Text,this.txtContactNameS.Text, this.txtContactEMailS.Text));
        }

        /// <summary>
        /// <inheritdoc cref="vSecondaryContactEmail_50_19_16"/>
        /// </summary>
        /// <returns>True if entry has no errors.</returns>
        private Boolean vSecondaryContactEmail_50_19_05() {
            return CheckMessage(this.ValidateElements.vDAD_SecondaryContactEmail_50_19_05(
                this.txtContactEMailS.Text));
        }

        /// <summary>
        /// <inheritdoc cref="vSecondaryContactEmail_50_19_16"/>
        /// </summary>
        /// <remarks>Wapper method for the cFileInstitutionDAD method that validates
        /// the secondary contact email element for DAD institution continuous
        /// file.</remarks>
        /// <returns>True if entry has no errors.</returns>
        private Boolean vSecondaryContactEmail_50_19_16() {
            return CheckMessage(this.ValidateElements.vDAD_SecondaryContactEmail_50_19_16
                (this.txtContactEMailS.Text, this.txtContactPhoneS.Text,this.txtContactNameS.Text));
        }

        /// <summary>
        /// Validates the bed size.
        /// </summary>
        /// <remarks>Wapper method for the cFileInstitutionDAD method that validates
        /// the Bed Size element for DAD institution continuous
        /// file.</remarks>
        /// <returns>True if entry has no errors.</returns>
        private Boolean vBedSize_50_22_06() {
            return CheckMessage(this.ValidateElements.vDAD_BedSize_50_22_06(this.txtBedSize.Text));
        }

        /// <summary>
        /// Validates the primary contact phone extension.
        /// </summary>
        /// <remarks>Wapper method for the cFileInstitutionDAD method that validates
        /// the primary contact phone extension element for DAD institution continuous
        /// file.</remarks>
        /// <returns>True if entry has no errors.</returns>
        private Boolean vPrimaryContactPhoneExtension_50_25_06() {
            return CheckMessage(this.ValidateElements.vDAD_PrimaryContactPhoneExtension_50_25_06(this.txtContactExtP.Text));
        }

        /// <summary>
        /// Validates the secondary contact phone extension.
        /// </summary>
        /// <remarks>Wapper method for the cFileInstitutionDAD method that validates
        /// the secondary contact phone extension element for DAD institution continuous
        /// file.</remarks>
        /// <returns>True if entry has no errors.</returns>
        private Boolean vSecondaryContactPhoneExt_50_26_06() {
            return CheckMessage(this.ValidateElements.vDAD_SecondaryContactPhoneExt_50_26_06(this.txtContactExtS.Text));
        }

        /// <summary>
        /// Validates the eCHAP peer group.
        /// </summary>
        /// <returns>True if entry has no errors.</returns>
        private Boolean vCHAPpeergroupn_50_27_05() {
            return CheckMessage(this.ValidateElements.vDAD_CHAPpeergroupn_50_27_05(cGetWinRecsComboBoxValue.Execute(this.cboEChapGroup)));
        }

        /// <summary>
        /// Validates the eCHAP SDS institution number.
        /// </summary>
        /// <remarks>Wapper method for the cFileInstitutionDAD method that checks for
        /// input unless value is a pre-populated value]. </remarks>
        /// <returns>True if entry has no errors.</returns>
        private Boolean vSDSinstitutionNumber_50_28_03 () {
            // The 50_28 edits take the institution key, not its display value, together with the
            // eCHAP number.
            return CheckMessage(this.ValidateElements.vDAD_SDSinstitutionNumber_50_28_03(cGetWinRecsComboBoxKey.Execute(cboInstNum), 
                this.txtEChapInstNum.Text));
        }

        /// <summary>
        /// Validates the eCHAP SDS institution number against the NACRS DS indicator.
        /// </summary>
        /// <remarks>Wapper method for the cFileInstitutionDAD method that checks for
        /// input unless value is a pre-populated value]. </remarks>
        /// <returns>True if entry has no errors.</returns>
        private Boolean vSDSinstitutionNumber_50_28_21() {
            return CheckMessage(this.ValidateElements.vDAD_SDSinstitutionNumber_50_28_21(cGetWinRecsComboBoxKey.Execute(cboInstNum),
                this.txtEChapInstNum.Text, chkDSFlag.Checked));
        }



        /// <summary>
        /// Validates the eCHAP SDS institution number against the NACRS DS indicator.
        /// </summary>
        /// <remarks>Wapper method for the cFileInstitutionDAD method that checks for
        /// input unless value is a pre-populated value]. </remarks>
        /// <returns>True if entry has no errors.</returns>
        private Boolean vSDSinstitutionNumber_50_28_22() {
            return CheckMessage(this.ValidateElements.vDAD_SDSinstitutionNumber_50_28_22(cGetWinRecsComboBoxKey.Execute(cboInstNum),
                this.txtEChapInstNum.Text, chkDSFlag.Checked));
        }

        /// <summary>
        /// Validates the NACRS DS indicator.
        /// </summary>
        /// <remarks>Wapper method for the cFileInstitutionDAD method that checks for
        /// input unless value is a pre-populated value]. </remarks>
        /// <returns>True if entry has no errors.</returns>
        private Boolean vNACRSDSIndicator_50_29_03() {
            return CheckMessage(this.ValidateElements.vDAD_NACRSDSIndicator_50_29_03(cGetWinRecsComboBoxKey.Execute(cboInstNum),
                chkDSFlag.Checked));
        }
        #endregion VALIDATE METHODS

        #endregion PRIVATE METHODS

        #region KEYBOARD METHODS

        /// <summary>
        /// Traps enter key and appropiately forwards it to the control mapping property to tab on the
        /// control's tab order like it would when the tab key is pressed.
        /// </summary>
        /// <param name="m">Message from the operating system</param>
        /// <returns>False -- indicating key needs further processing.</returns>
        protected override Boolean ProcessKeyPreview(ref Message m) {
            // Only the WM_KEYDOWN will be handled
            if (m.Msg == (int)Msgs.WM_KEYDOWN && m.WParam.ToInt32() == (int)Keys.Return) {
                // Enter moves focus forward in the tab order, the same as Tab.
                ProcessTabKey(true);
            }
            // The message still goes to the base, so the Enter key is not consumed here.
            return base.ProcessKeyPreview(ref m);
        }

        #endregion

        #region EVENT METHODS

        /// <summary>
        /// Code to execute when the user controls triggers a maintainece message to be displayed
        /// or hidden.
        /// </summary>
        public event MaintenanceMessageShowEvent MaintenanceMessageShow;

        /// <summary>
        /// Code to execture when the maintinance message is cleared.
        /// </summary>
        public event MaintenanceMessageHideEvent MaintenanceMessageHide;

        /// <summary>
        /// Calls the MaintenanceMessageShow event.
        /// </summary>
        /// <param name="maintenanceMessage">Object for the message to be displayed.</param>
        private void OnMaintenanceMessageShow(cMaintenanceMessage maintenanceMessage) {
            // Unpacks the message so the host receives the control name, message number and text
            // separately.
            OnMaintenanceMessageShow(maintenanceMessage.ControlName, maintenanceMessage.MessageNumber, maintenanceMessage.MessageText);
        }

        private void OnMaintenanceMessageShow(String maintenanceInputControl, String messageKey, String messageText) {
            // Both raisers do nothing when no handler is attached, and the edits still return
            // their result without a host listening.
            if (MaintenanceMessageShow != null) {
                MaintenanceMessageShow(maintenanceInputControl, messageKey, messageText);
            }
        }

        /// <summary>
        /// Calls the MaintenanceMessageHide event.
        /// </summary>
        /// <param name="messageKey">Message number to hide -- associated with an
        /// edit id in the General Edit Report Module.</param>
        private void OnMaintenanceMessageHide(String messageKey) {
            if (MaintenanceMessageHide != null) {
                MaintenanceMessageHide(messageKey);
            }
        }

        /// <summary>
        /// Fills the data fields on the user control based on
        /// the current selection in the institution number combo box.
        /// </summary>
        /// <param name="sender">Object that calls the method</param>
        /// <param name="e">Event args associated with the event.</param>
        private void cboInstNum_SelectedIndexChanged(Object sender, EventArgs e) {
            Int32 fcInst = cGetWinRecsComboBoxKey.Execute(this.cboInstNum);
            // A key of 0 clears the fields but keeps the combo itself as it is.
            if (fcInst == 0) {
                Clear(false);
            }
            else {
                Fill(fcInst);
            }
            // The institution-dependent edits rerun after both a load and a clear, so their
            // messages match the new selection. Because 50_29_03 is not part of Validation, this
            // handler and the DS checkbox are its only callers.
            vProvince_Inst();
            vSDSinstitutionNumber_50_28_03();
            vSDSinstitutionNumber_50_28_21();
            vSDSinstitutionNumber_50_28_22();
            vNACRSDSIndicator_50_29_03();
        }

        /// <summary>
        /// Clears the form if the user clicks and deletes the currently displayed
        /// institution.
        /// </summary>
        /// <param name="sender">Object that calls the method</param>
        /// <param name="e">Event args associated with the event.</param>
        private void cboInstNum_TextChanged(Object sender, EventArgs e) {
            // Text that is only whitespace counts as empty. The clear includes the combo, so the
            // loaded data and the selection are dropped together.
            if (this.cboInstNum.Text.Trim().Length == 0) {
                Clear(true);
            }
        }

        /// <summary>
        /// Sets the updated flag and validates the reporting province.
        /// </summary>
        /// <param name="sender">Object that calls the method</param>
        /// <param name="e">Event args associated with the event.</param>
        private void cboReportProvince_SelectedIndexChanged(Object sender, EventArgs e) {
            // Both edits read the reporting province. vProvince_Inst also depends on the
            // institution, which is why it runs here and on institution changes.
            this.IsUpdated = true;
            vReportingFacilityProvinceTerritory_01_13_05();
            vProvince_Inst();
        }

        /// <summary>
        /// Sets the flag indicating the user control may hav affected the Modified/Created date
        /// tat would occur if the institututon fiile is saved.
        /// </summary>
        /// <param name="sender">Object that calls the method</param>
        /// <param name="e">Event args associated with the event.</param>
        /// <seealso cref="IsUpdated"/>
        private void EventShare_TextChanged(Object sender, EventArgs e) {
            // These fields have no edits of their own, so this handler only marks the control as
            // updated.
            this.IsUpdated = true;
        }

        /// <summary>
        /// Sets the flag indicating the user control may hav affected the Modified/Created date
        /// tat would occur if the institututon fiile is saved.
        /// </summary>
        /// <param name="sender">Object that calls the method</param>
        /// <param name="e">Event args associated with the event.</param>
        /// <seealso cref="IsUpdated"/>
        private void txtEChapInstNum_TextChanged(object sender, EventArgs e) {
            this.IsUpdated = true;
            // All three 50_28 edits read the eCHAP number, so all of them rerun.
            vSDSinstitutionNumber_50_28_03();
            vSDSinstitutionNumber_50_28_21();
            vSDSinstitutionNumber_50_28_22();
        }

        /// <summary>
        /// Invokes the vSiteStreetAddress1_50_04_16 method
        /// </summary>
        /// <remarks>Relays an event on the control to this method.</remarks>
        /// <param name="sender">Object that calls the method</param>
        /// <param name="e">Event args associated with the event.</param>
        private void txtSiteAddress1_TextChanged(Object sender, EventArgs e) {
            this.IsUpdated = true;
            vSiteStreetAddress1_50_04_16();
        }

        /// <summary>
        /// Invokes the vSiteCity_50_06_16 method
        /// </summary>
        /// <remarks>Relays an event on the control to this method.</remarks>
        /// <param name="sender">Object that calls the method</param>
        /// <param name="e">Event args associated with the event.</param>
        private void txtSiteCity_TextChanged(Object sender, EventArgs e) {
            this.IsUpdated = true;
            vSiteCity_50_06_16();
        }

        /// <summary>
        /// Invokes the vSiteProvince_50_07_05 and vSiteProvince_50_70_16 methods
        /// </summary>
        /// <remarks>Relays the cboSiteProvince_SelectedIndexChanged event
        /// on the control to this method.</remarks>
        /// <param name="sender">Object that calls the method</param>
        /// <param name="e">Event args associated with the event.</param>
        private void cboSiteProvince_SelectedIndexChanged(Object sender, EventArgs e) {
            this.IsUpdated = true;
            vSiteProvince_50_07_05();
            vSiteProvince_50_70_16();
        }

        /// <summary>
        /// Invokes the site postal code validation methods
        /// </summary>
        /// <remarks>Relays the textChanged event on the control to this method.</remarks>
        /// <param name="sender">Object that calls the method</param>
        /// <param name="e">Event args associated with the event.</param>
        private void txtSitePostal_TextChanged(Object sender, EventArgs e) {
            this.IsUpdated = true;
            // The three postal code edits read the same text but each has its own message, so all
            // of them run.
            vSitePostalCode_50_08_05();
            vSitePostalCode_50_08_11();
            vSitePostalCode_50_08_16();
        }

        /// <summary>
        /// <inheritdoc cref="vMailingStreetAddress1_50_09_16"/>
        /// </summary>
        /// <remarks>Relays the textChanged event on the control to this method.</remarks>
        /// <param name="sender">Object that calls the method</param>
        /// <param name="e">Event args associated with the event.</param>
        private void txtMailAddress1_TextChanged(Object sender, EventArgs e) {
            this.IsUpdated = true;
            vMailingStreetAddress1_50_09_16();
        }

        /// <summary>
        /// <inheritdoc cref="vMalingCity_50_11_16"/>
        /// </summary>
        /// <remarks>Relays the textChanged event on the control to this method.</remarks>
        /// <param name="sender">Object that calls the method</param>
        /// <param name="e">Event args associated with the event.</param>
        private void txtMailCity_TextChanged(Object sender, EventArgs e) {
            this.IsUpdated = true;
            vMalingCity_50_11_16();
        }

        /// <summary>
        /// <inheritdoc cref="vMailingProvince_50_12_05"/>
        /// </summary>
        /// <remarks>Relays the cboMailProvince_SelectedIndexChanged event
        /// on the control to this method.</remarks>
        /// <param name="sender">Object that calls the method</param>
        /// <param name="e">Event args associated with the event.</param>
        private void cboMailProvince_SelectedIndexChanged(Object sender, EventArgs e) {
            this.IsUpdated = true;
            vMailingProvince_50_12_05();
            vMailingProvince_50_12_16();
        }

        /// <summary>
        /// <inheritdoc cref="vMailingPostalCode_50_13_16"/>
        /// </summary>
        /// <remarks>Relays the textChanged event on the control to this method.</remarks>
        /// <param name="sender">Object that calls the method</param>
        /// <param name="e">Event args associated with the event.</param>
        private void txtMailPostal_TextChanged(Object sender, EventArgs e) {
            this.IsUpdated = true;
            vMailingPostalCode_50_13_05();
            vMailingPostalCode_50_13_11();
            vMailingPostalCode_50_13_16();
        }

        /// <summary>
        /// <inheritdoc cref="vPrimaryContactName_50_14_16"/>
        /// </summary>
        /// <remarks>Relays the textChanged event on the control to this method.</remarks>
        /// <param name="sender">Object that calls the method</param>
        /// <param name="e">Event args associated with the event.</param>
        private void txtContactNameP_TextChanged(Object sender, EventArgs e) {
            this.IsUpdated = true;
            vPrimaryContactName_50_14_16();
        }

        /// <summary>
        /// <inheritdoc cref="vPrimaryContactPhoneNumber_50_15_16"/>
        /// </summary>
        /// <remarks>Relays the textChanged event on the control to this method.</remarks>
        /// <param name="sender">Object that calls the method</param>
        /// <param name="e">Event args associated with the event.</param>
        private void txtContactPhoneP_TextChanged(Object sender, EventArgs e) {
            this.IsUpdated = true;
            vPrimaryContactPhoneNumber_50_15_06();
            vPrimaryContactPhoneNumber_50_15_16();
        }

        /// <summary>
        /// <inheritdoc cref="vPrimaryContactPhoneExtension_50_25_06"/>
        /// </summary>
        /// <remarks>Relays the textChanged event on the control to this method.</remarks>
        /// <param name="sender">Object that calls the method</param>
        /// <param name="e">Event args associated with the event.</param>
        private void txtContactExtP_TextChanged(Object sender, EventArgs e) {
            this.IsUpdated = true;
            vPrimaryContactPhoneExtension_50_25_06();
        }

        /// <summary>
        /// <inheritdoc cref="vPrimaryContactEmail_50_16_05"/>
        /// </summary>
        /// <remarks>Relays the textChanged event on the control to this method.</remarks>
        /// <param name="sender">Object that calls the method</param>
        /// <param name="e">Event args associated with the event.</param>
        private void txtContactEMailP_TextChanged(Object sender, EventArgs e) {
            this.IsUpdated = true;
            vPrimaryContactEmail_50_16_05();
        }

        /// <summary>
        /// <inheritdoc cref="vSecondaryContactName_50_17_16"/>
        /// </summary>
        /// <remarks>Relays the textChanged event on the control to this method.</remarks>
        /// <param name="sender">Object that calls the method</param>
        /// <param name="e">Event args associated with the event.</param>
        private void txtContactNameS_TextChanged(Object sender, EventArgs e) {
            this.IsUpdated = true;
            vSecondaryContactName_50_17_16();
        }

        /// <summary>
        /// <inheritdoc cref="vSecondaryContactPhone_50_18_16"/>
        /// </summary>
        /// <remarks>Relays the textChanged event on the control to this method.</remarks>
        /// <param name="sender">Object that calls the method</param>
        /// <param name="e">Event args associated with the event.</param>
        private void txtContactPhoneS_TextChanged(Object sender, EventArgs e) {
            this.IsUpdated = true;
            vSecondaryContactPhone_50_18_06();
            vSecondaryContactPhone_50_18_16();
        }

        /// <summary>
        /// <inheritdoc cref="vSecondaryContactPhoneExt_50_26_06"/>
        /// </summary>
        /// <remarks>Relays the textChanged event on the control to this method.</remarks>
        /// <param name="sender">Object that calls the method</param>
        /// <param name="e">Event args associated with the event.</param>
        private void txtContactExtS_TextChanged(Object sender, EventArgs e) {
            this.IsUpdated = true;
            vSecondaryContactPhoneExt_50_26_06();
        }

        /// <summary>
        /// <inheritdoc cref="vSecondaryContactEmail_50_19_16"/>
        /// </summary>
        /// <remarks>Relays the textChanged event on the control to this method.</remarks>
        /// <param name="sender">Object that calls the method</param>
        /// <param name="e">Event args associated with the event.</param>
        private void txtContactEMailS_TextChanged(Object sender, EventArgs e) {
            this.IsUpdated = true;
            vSecondaryContactEmail_50_19_05();
            vSecondaryContactEmail_50_19_16();
        }

        /// <summary>
        /// <inheritdoc cref="vBedSize_50_22_06"/>
        /// </summary>
        /// <remarks>Relays the textChanged event on the control to this method.</remarks>
        /// <param name="sender">Object that calls the method</param>
        /// <param name="e">Event args associated with the event.</param>
        private void txtBedSize_TextChanged(Object sender, EventArgs e) {
            this.IsUpdated = true;
            vBedSize_50_22_06();
        }

        /// <summary>
        /// Sets the flag indicating the user control may hav affected the Modified/Created date
        /// tat would occur if the institututon fiile is saved.
        /// </summary>
        /// <param name="sender">Object that calls the method</param>
        /// <param name="e">Event args associated with the event.</param>
        /// <seealso cref="IsUpdated"/>
        private void chkFrecnhFlag_CheckedChanged(Object sender, EventArgs e) {
            // The French flag has no edit; a change only marks the control as updated.
            this.IsUpdated = true;
        }

        /// <summary>
        /// Invokes the validation events for 50_28 (DFI_eCHAPDADDaySurgeryInstitutionNumber) and
        /// 50_29 (DFI_NACRSDSIndicator).
        /// </summary>
        /// <param name="sender">Object that calls the method</param>
        /// <param name="e">Event args associated with the event.</param>
        /// <seealso cref="IsUpdated"/>
        private void chkDSFlag_CheckedChanged(Object sender, EventArgs e) {
            this.IsUpdated = true;
            // Only the edits that take the DS flag rerun here; 50_28_03 does not read the flag.
            vSDSinstitutionNumber_50_28_21();
            vSDSinstitutionNumber_50_28_22();
            vNACRSDSIndicator_50_29_03();
        }

        /// <summary>
        /// Invokes the vCHAPpeergroupn_50_27_05 method. Sets the flag indicating the user control may 
        /// hav affected the Modified/Created date" tat would occur if the institututon fiile is saved.
        /// </summary>
        /// <remarks>Relays the cboEChapGroup_SelectedIndexChanged event
        /// on the control to this method.</remarks>
        /// <param name="sender">Object that calls the method</param>
        /// <param name="e">Event args associated with the event.</param>
        /// <seealso cref="IsUpdated"/>
        private void cboEChapGroup_SelectedIndexChanged(Object sender, EventArgs e) {
            this.IsUpdated = true;
            // The peer group edit runs only from this event.
            vCHAPpeergroupn_50_27_05();
        }

        #endregion EVENT METHODS
    }
}
