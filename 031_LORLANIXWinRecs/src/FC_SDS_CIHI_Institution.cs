/*
 * Runs a Windows Forms panel that edits one SDS institution record and turns it into a single
 * fixed-width line of 566 characters. Initialize fills the institution, province and peer-group
 * lists, then restores the last-used institution; picking an institution calls Fill, which loads
 * its stored elements into the controls. FileElements is the shared store: Fill reads it into the
 * controls, and Keep copies the controls back before validating or saving. Each edit marks the
 * panel as changed and re-runs that field's checks, which report to the host through the
 * MaintenanceMessageShow and MaintenanceMessageHide events. The host calls SyncSettings before
 * Execute, which validates, checks the sequence number, saves and returns the record text, or an
 * empty string on any failure.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Text;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    public class FC_SDS_CIHI_Institution : System.Windows.Forms.UserControl, IFileCreateSettingsPanel
    {
        #region Events

        /// <summary>
        /// Raised by CheckMessage when a check fails, with the control name, message number and
        /// text, so the host can show the error beside the right field.
        /// </summary>
        public event MaintenanceMessageShowEvent MaintenanceMessageShow;
        /// <summary>
        /// Raised with only the message number when a check passes, so the host can remove a
        /// message it showed earlier for the same rule.
        /// </summary>
        public event MaintenanceMessageHideEvent MaintenanceMessageHide;

        #endregion

        /// <summary>
        /// Sets up the controls and wires their change handlers, but loads no data; Initialize must
        /// run before any handler or public method that uses CoreController, ValidateElements or
        /// BatchFileSettings.
        /// </summary>
        public FC_SDS_CIHI_Institution()
        {
            InitializeComponent();

            // Starts unchanged; any handler below sets this to true as soon as a value is edited.
            IsUpdated = false;

            // Each limit matches the width that field gets in GetInstitutionFileContent; for
            // example, the street addresses allow 50 characters for the 50-column fields, and the
            // eCHAP number allows 5 for columns 517-521.
            txtEChapInstNum.MaxLength = 5;
            txtBatchYear.MaxLength = 4;
            txtSiteAddress1.MaxLength = 50;
            txtSiteAddress2.MaxLength = 50;
            txtSiteCity.MaxLength = 35;
            txtSitePostal.MaxLength = 6;
            txtMailAddress1.MaxLength = 50;
            txtMailAddress2.MaxLength = 50;
            txtMailCity.MaxLength = 35;
            txtMailPostal.MaxLength = 6;
            txtContactNameP.MaxLength = 35;
            txtContactPhoneP.MaxLength = 10;
            txtContactExtP.MaxLength = 6;
            txtContactEMailP.MaxLength = 50;
            txtContactNameS.MaxLength = 35;
            txtContactPhoneS.MaxLength = 10;
            txtContactExtS.MaxLength = 6;
            txtContactEMailS.MaxLength = 50;
            txtBedSize.MaxLength = 4;

            // Combo boxes get both handlers: SelectedIndexChanged runs the field checks when a
            // list item is chosen, while TextChanged catches typed text, which for most combos
            // only marks the panel as changed.
            cboInstNum.SelectedIndexChanged += new EventHandler(cboInstNum_SelectedIndexChanged);
            cboInstNum.TextChanged += new EventHandler(cboInstNum_TextChanged);
            // Fields with no rule of their own, such as the batch year and the second address
            // lines, share EventShare_TextChanged, which only sets IsUpdated.
            txtBatchYear.TextChanged += new EventHandler(EventShare_TextChanged);
            cboReportProvince.SelectedIndexChanged += new EventHandler(cboReportProvince_SelectedIndexChanged);
            cboReportProvince.TextChanged += new EventHandler(EventShare_TextChanged);
            txtSiteAddress1.TextChanged += new EventHandler(txtSiteAddress1_TextChanged);
            txtSiteAddress2.TextChanged += new EventHandler(EventShare_TextChanged);
            txtSiteCity.TextChanged += new EventHandler(txtSiteCity_TextChanged);
            cboSiteProvince.SelectedIndexChanged += new EventHandler(cboSiteProvince_SelectedIndexChanged);
            cboSiteProvince.TextChanged += new EventHandler(EventShare_TextChanged);
            txtSitePostal.TextChanged += new EventHandler(txtSitePostal_TextChanged);
            txtMailAddress1.TextChanged += new EventHandler(txtMailAddress1_TextChanged);
            txtMailAddress2.TextChanged += new EventHandler(EventShare_TextChanged);
            txtMailCity.TextChanged += new EventHandler(txtMailCity_TextChanged);
            cboMailProvince.SelectedIndexChanged += new EventHandler(cboMailProvince_SelectedIndexChanged);
            cboMailProvince.TextChanged += new EventHandler(EventShare_TextChanged);
            txtMailPostal.TextChanged += new EventHandler(txtMailPostal_TextChanged);
            txtContactNameP.TextChanged += new EventHandler(txtContactNameP_TextChanged);
            txtContactPhoneP.TextChanged += new EventHandler(txtContactPhoneP_TextChanged);
            txtContactExtP.TextChanged += new EventHandler(txtContactExtP_TextChanged);
            txtContactEMailP.TextChanged += new EventHandler(txtContactEMailP_TextChanged);
            txtContactNameS.TextChanged += new EventHandler(txtContactNameS_TextChanged);
            txtContactPhoneS.TextChanged += new EventHandler(txtContactPhoneS_TextChanged);
            txtContactExtS.TextChanged += new EventHandler(txtContactExtS_TextChanged);
            txtContactEMailS.TextChanged += new EventHandler(txtContactEMailS_TextChanged);
            txtBedSize.TextChanged += new EventHandler(txtBedSize_TextChanged);
            chkFrecnhFlag.CheckedChanged += new EventHandler(chkFrecnhFlag_CheckedChanged);
            cboEChapGroup.SelectedIndexChanged += new EventHandler(cboEChapGroup_SelectedIndexChanged);
            cboEChapGroup.TextChanged += new EventHandler(EventShare_TextChanged);
            chkDSFlag.CheckedChanged += new EventHandler(chkDSFlag_CheckedChanged);
            txtEChapInstNum.TextChanged += new EventHandler(txtEChapInstNum_TextChanged);
        }

        /// <summary>
        /// Supplies the user settings and lookup access; it is set once in Initialize and is used
        /// by every later load, lookup and check.
        /// </summary>
        private ICoreController CoreController { get; set; }
        /// <summary>
        /// Holds the element values of the selected institution keyed by element name; it is null
        /// until Fill runs, and Save refuses to persist it while it is null or has RecordID 0.
        /// </summary>
        private cFC_InstitutionFileElements FileElements { get; set; }
        /// <summary>
        /// Runs the numbered field rules and returns a message object whose ShowMessage flag tells
        /// CheckMessage whether the rule failed.
        /// </summary>
        private cFileInstitutionValidateDAD ValidateElements { get; set; }
        /// <summary>
        /// True after any edit and false again after Clear, Fill or a successful Save, so the host
        /// can tell whether there is unsaved input.
        /// </summary>
        public bool IsUpdated { get; private set; }
        /// <summary>
        /// Describes the output batch: the institution, the batch year and the sequence number; it
        /// is built once by SyncSettings and then read by Execute and GetInstitutionFileContent.
        /// </summary>
        public cBatchFileSettings BatchFileSettings { get; private set; }

        /// <summary>
        /// The lookups must be filled before the saved institution is restored, because the key can
        /// only be selected once it exists among the combo items.
        /// </summary>
        public void Initialize(ICoreController coreController)
        {
            CoreController = coreController;
            ValidateElements = new cFileInstitutionValidateDAD(CoreController);
            BatchFileSettings = new cBatchFileSettings(coreController, eModuleType.SDS);

            FillInstitution();
            FillProvinces();
            FilleCHAPpeergroup();

            // The last institution used for this file type is kept under the user setting
            // "fcInstNumSDSF", which SyncSettings writes; a value of 0 or less leaves nothing
            // selected.
            int userSettingInstitution = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["fcInstNumSDSF"]);
            if (userSettingInstitution > 0)
            {
                // Selecting the key here lets the institution combo's SelectedIndexChanged handler
                // load that record through Fill if the selected index changes.
                cSetWinRecsComboBoxKey.Execute(cboInstNum, userSettingInstitution);
            }
        }

        #region Public Methods

        /// <summary>
        /// Resets every field to blank or to the combo key 0; the institution itself is kept unless
        /// includeInst is true, so Fill can clear old values without losing the chosen institution.
        /// </summary>
        public void Clear(bool includeInst)
        {
            cSetWinRecsComboBoxKey.Execute(cboReportProvince, 0);
            txtEChapInstNum.Text = "";
            txtBatchYear.Text = "";
            txtSiteAddress1.Text = "";
            txtSiteAddress2.Text = "";
            txtSiteCity.Text = "";
            cSetWinRecsComboBoxKey.Execute(cboSiteProvince, 0);
            txtSitePostal.Text = "";
            txtMailAddress1.Text = "";
            txtMailAddress2.Text = "";
            txtMailCity.Text = "";
            cSetWinRecsComboBoxKey.Execute(cboMailProvince, 0);
            txtMailPostal.Text = "";
            txtContactNameP.Text = "";
            txtContactPhoneP.Text = "";
            txtContactExtP.Text = "";
            txtContactEMailP.Text = "";
            txtContactNameS.Text = "";
            txtContactPhoneS.Text = "";
            txtContactExtS.Text = "";
            txtContactEMailS.Text = "";
            txtBedSize.Text = "";
            chkFrecnhFlag.Checked = false;
            cSetWinRecsComboBoxKey.Execute(cboEChapGroup, 0);
            chkDSFlag.Checked = false;

            if (includeInst)
            {
                cSetWinRecsComboBoxKey.Execute(cboInstNum, 0);
            }
        
            // Runs last because each reset above fires a change handler that sets IsUpdated to
            // true.
            IsUpdated = false;
        }

        /// <summary>
        /// Builds the batch settings once: when SettingStatus is no longer NotLoaded, this returns
        /// true without rebuilding, so later edits to the institution or year do not reach
        /// BatchFileSettings by this path.
        /// </summary>
        public bool SyncSettings(bool isCreate)
        {
            BatchFileSettings.IsFileCreate = isCreate;
            if (BatchFileSettings.SettingStatus == eFileSettingStatus.NotLoaded)
            {
                // Without a selected institution a message is shown and false is returned, leaving
                // the settings unbuilt.
                if (!CheckFileSettings())
                {
                    return false;
                }

                // The sequence name joins the batch year with "FI", giving "SDS_Submit_Sequence_"
                // + year + "FI"; the same year is passed as both year arguments, and the files go
                // under "\SDS\Submit".
                BatchFileSettings.Build(eFileCreateType.SDS_CIHI_Institution,
                                    "SDS_Submit_Sequence_" + txtBatchYear.Text + "FI",
                                    eEditLibrary.System,
                                    false,
                                    false,
                                    false,
                                    "",
                                    cGetWinRecsComboBoxKey.Execute(cboInstNum),
                                    cGetWinRecsComboBoxValue.Execute(cboInstNum),
                                    txtBatchYear.Text,
                                    txtBatchYear.Text,
                                    "FI",
                                    "",
                                    "",
                                    "",
                                    "",
                                    "",
                                    "\\SDS\\Submit",
                                    eMaintenanceWorkType.FileSDS_CIHI_Institution,
                                    "FI");

                // Remembers the chosen institution so the next Initialize preselects it.
                CoreController.CoreControlDetail.User.UserSettings["fcInstNumSDSF"] = BatchFileSettings.InstitutionSystem.ToString();
            }

            return true;
        }

        /// <summary>
        /// Checks the login first so that no field rules run for a session that is not logged in;
        /// Validation(true) also shows the summary message if any rule fails.
        /// </summary>
        public bool Verify()
        {
            if (! cCheckLogInStatus.GetInstance().Execute())
            {
                return false;
            }

            return Validation(true);
        }

        /// <summary>
        /// The order matters: validation (which also copies the controls into FileElements through
        /// Keep) comes before the sequence check, and the record is saved before its text is built,
        /// so the file always reflects what was stored. Every failure returns "", so callers cannot
        /// tell which step stopped it.
        /// </summary>
        public string Execute()
        {
            if ((! cCheckLogInStatus.GetInstance().Execute()) || (! Validation(true)))
            {
                return "";
            }

            // Stops here when cCheckSequenceNumberOneFC rejects the batch sequence number, before
            // anything is saved.
            if (!cCheckSequenceNumberOneFC.Execute(BatchFileSettings.SequenceNumber)) 
            {
                return "";
            }

            if (Save())
            {
                return GetInstitutionFileContent();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Fails only when no institution record is loaded or it has RecordID 0; otherwise the
        /// current control values are copied in by Keep, persisted, and the changed flag is
        /// cleared.
        /// </summary>
        public bool Save()
        {
            if ((FileElements == null) || (FileElements.RecordID == 0))
            {
                return false;
            }

            Keep();
            cFC_SaveInstitutionElements.Execute(FileElements);
            IsUpdated = false;

            return true;
        }

        /// <summary>
        /// Searches only the panel's direct child controls and focuses the first whose Name matches
        /// exactly; an unknown name does nothing. The host can use it to jump to the control named
        /// in a maintenance message.
        /// </summary>
        public void ControlSetFocus(string controlName)
        {
            foreach (Control control in Controls)
            {
                if (control.Name == controlName)
                {
                    control.Select();
                    control.Focus();
                    break;
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Fills the institution list from the "INST_LookUp" table for the SDS module; an empty or
        /// missing result leaves the list empty.
        /// </summary>
        private void FillInstitution()
        {
            cboInstNum.DropDownHeight = 500;
            cboInstNum.Items.Clear();

            using (DataSet ds = cGetLookUpTable.Execute("INST_LookUp", ((int)eModuleType.SDS).ToString(), CoreController))
            {
                if ((ds == null) || (ds.Tables[0].Rows.Count == 0))
                {
                    return;
                }

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Columns 3 and 4 give the display name and detail; if either one is blank,
                    // both are taken from columns 1 and 2 instead, so an item never mixes one pair
                    // with the other.
                    string displayName = dr[3].ToString().Trim();
                    string displayDetailed = dr[4].ToString().Trim();
                    if ((displayName.Length == 0) || (displayDetailed.Length == 0))
                    {
                        displayName = dr[1].ToString().Trim();
                        displayDetailed = dr[2].ToString().Trim();
                    }

                    // Column 0 holds the key that the rest of the panel reads back through
                    // cGetWinRecsComboBoxKey.
                    cboInstNum.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()), displayName, displayDetailed));
                }
            }
        }

        /// <summary>
        /// Fills the three province combos from the same "ReportingProvince" list, so the same keys
        /// and values are available for the reporting, site and mailing provinces.
        /// </summary>
        private void FillProvinces()
        {
            cboReportProvince.DropDownHeight = 500;
            cboReportProvince.Items.Clear();
            cboSiteProvince.DropDownHeight = 500;
            cboSiteProvince.Items.Clear();
            cboMailProvince.DropDownHeight = 500;
            cboMailProvince.Items.Clear();

            using (DataSet ds = cGetLookUpList.Execute("ReportingProvince", ""))
            {
                if ((ds == null) || (ds.Tables[0].Rows.Count == 0))
                {
                    return;
                }

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // A separate item is built for each combo rather than sharing one instance
                    // across the three lists.
                    cboReportProvince.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()), dr[1].ToString(), dr[2].ToString()));
                    cboSiteProvince.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()), dr[1].ToString(), dr[2].ToString()));
                    cboMailProvince.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()), dr[1].ToString(), dr[2].ToString()));
                }
            }
        }

        /// <summary>
        /// Fills the eCHAP peer group choices from the "eCHAPpeergroup" lookup list; an empty
        /// result leaves the combo with no items.
        /// </summary>
        private void FilleCHAPpeergroup()
        {
            cboEChapGroup.DropDownHeight = 500;
            cboEChapGroup.Items.Clear();

            using (DataSet ds = cGetLookUpList.Execute("eCHAPpeergroup", ""))
            {
                if ((ds == null) || (ds.Tables[0].Rows.Count == 0))
                {
                    return;
                }

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    cboEChapGroup.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()), dr[1].ToString(), dr[2].ToString()));
                }
            }
        }

        /// <summary>
        /// Shared gate for SyncSettings and Validation: the institution key must be greater than 0,
        /// otherwise an information message is shown and false is returned.
        /// </summary>
        private bool CheckFileSettings()
        {
            if (cGetWinRecsComboBoxKey.Execute(cboInstNum) <= 0)
            {
                cShowMessageWindow.Execute(eMessageType.Information, "Cannot create CIHI SDS institution file without Institution Number");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Clears the fields but keeps the institution selection, builds a new element set for the
        /// institution, and copies each element into its control; combo boxes are matched by value,
        /// not by key.
        /// </summary>
        private void Fill(long institution)
        {
            Clear(false);

            FileElements = new cFC_InstitutionFileElements(CoreController, institution);
            cFC_BuildInstitutionElements.Execute(FileElements, institution);

            cSetWinRecsComboBoxValue.Execute(cboReportProvince, FileElements["DFI_ReportingFacilityProvince"]);
            txtEChapInstNum.Text = FileElements["DFI_eCHAPDADDaySurgeryInstitutionNumber"];
            txtBatchYear.Text = FileElements["FiscalYear"];
            txtSiteAddress1.Text = FileElements["DFI_SiteStreetAddress1"];
            txtSiteAddress2.Text = FileElements["DFI_SiteStreetAddress2"];
            txtSiteCity.Text = FileElements["DFI_SiteCity"];
            cSetWinRecsComboBoxValue.Execute(cboSiteProvince, FileElements["DFI_SiteProvince"]);
            txtSitePostal.Text = FileElements["DFI_SitePostalCode"];
            txtMailAddress1.Text = FileElements["DFI_MailingStreetAddress1"];
            txtMailAddress2.Text = FileElements["DFI_MailingStreetAddress2"];
            txtMailCity.Text = FileElements["DFI_MailingCity"];
            cSetWinRecsComboBoxValue.Execute(cboMailProvince, FileElements["DFI_Mailingprovince"]);
            txtMailPostal.Text = FileElements["DFI_MailingPostalCode"];
            txtContactNameP.Text = FileElements["DFI_PrimaryContactName"];
            txtContactPhoneP.Text = FileElements["DFI_PrimaryContactPhoneNumber"];
            txtContactExtP.Text = FileElements["DFI_PrimaryContactPhoneExtension"];
            txtContactEMailP.Text = FileElements["DFI_PrimaryContactEmailAddress"];
            txtContactNameS.Text = FileElements["DFI_SecondaryContactName"];
            txtContactPhoneS.Text = FileElements["DFI_SecondaryContactPhoneNumber"];
            txtContactExtS.Text = FileElements["DFI_SecondaryContactPhoneExtension"];
            txtContactEMailS.Text = FileElements["DFI_SecondaryContactEmailAddress"];
            txtBedSize.Text = FileElements["DFI_BedSize"];
            // The stored flags are text and are parsed to booleans here; Keep writes them back
            // with bool.ToString().
            chkFrecnhFlag.Checked = cCommonMethods.ParseBoolean(FileElements["DFI_FrenchEditFlag"]);
            cSetWinRecsComboBoxValue.Execute(cboEChapGroup, FileElements["DFI_ECHAPPeerGroup"]);
            chkDSFlag.Checked = cCommonMethods.ParseBoolean(FileElements["DFI_NACRSDSIndicator"]);

            // Runs every rule silently so the host shows the field messages for the loaded data
            // without the summary pop-up.
            Validation(false);
            // Cleared after loading because each control assignment above fired a change handler
            // that set IsUpdated.
            IsUpdated = false;
        }

        /// <summary>
        /// Copies every control into FileElements under the same element names that Fill reads, so
        /// a Fill followed by Keep round-trips the values; it returns true in every case.
        /// </summary>
        private bool Keep()
        {
            FileElements["DFI_ReportingFacilityProvince"] = cGetWinRecsComboBoxValue.Execute(cboReportProvince);
            FileElements["DFI_eCHAPDADDaySurgeryInstitutionNumber"] = txtEChapInstNum.Text;
            FileElements["FiscalYear"] = txtBatchYear.Text;
            FileElements["DFI_SiteStreetAddress1"] = txtSiteAddress1.Text;
            FileElements["DFI_SiteStreetAddress2"] = txtSiteAddress2.Text;
            FileElements["DFI_SiteCity"] = txtSiteCity.Text;
            FileElements["DFI_SiteProvince"] = cGetWinRecsComboBoxValue.Execute(cboSiteProvince);
            FileElements["DFI_SitePostalCode"] = txtSitePostal.Text;
            FileElements["DFI_MailingStreetAddress1"] = txtMailAddress1.Text;
            FileElements["DFI_MailingStreetAddress2"] = txtMailAddress2.Text;
            FileElements["DFI_MailingCity"] = txtMailCity.Text;
            FileElements["DFI_Mailingprovince"] = cGetWinRecsComboBoxValue.Execute(cboMailProvince);
            FileElements["DFI_MailingPostalCode"] = txtMailPostal.Text;
            FileElements["DFI_PrimaryContactName"] = txtContactNameP.Text;
            FileElements["DFI_PrimaryContactPhoneNumber"] = txtContactPhoneP.Text;
            FileElements["DFI_PrimaryContactPhoneExtension"] = txtContactExtP.Text;
            FileElements["DFI_PrimaryContactEmailAddress"] = txtContactEMailP.Text;
            FileElements["DFI_SecondaryContactName"] = txtContactNameS.Text;
            FileElements["DFI_SecondaryContactPhoneNumber"] = txtContactPhoneS.Text;
            FileElements["DFI_SecondaryContactPhoneExtension"] = txtContactExtS.Text;
            FileElements["DFI_SecondaryContactEmailAddress"] = txtContactEMailS.Text;
            FileElements["DFI_BedSize"] = txtBedSize.Text;
            FileElements["DFI_FrenchEditFlag"] = chkFrecnhFlag.Checked.ToString();
            FileElements["DFI_ECHAPPeerGroup"] = cGetWinRecsComboBoxValue.Execute(cboEChapGroup);
            FileElements["DFI_NACRSDSIndicator"] = chkDSFlag.Checked.ToString();

            return true;
        }

        /// <summary>
        /// Returns "" when no institution is set in BatchFileSettings. Each field is padded to its
        /// width and then passed through Left with the same width, so it fills exactly the columns
        /// in its trailing comment; text fields pad on the right and the province codes and
        /// extensions on the left.
        /// </summary>
        private string GetInstitutionFileContent()
        {
            if (BatchFileSettings.InstitutionSystem == 0)
            {
                return "";
            }

            StringBuilder sb = new StringBuilder();

            sb.Append(cCommonMethods.Left(FileElements["DFI_ReportingFacilityProvince"].PadLeft(2), 2));            // 1-2
            // The institution comes from BatchFileSettings.InstitutionDisplay, not from
            // FileElements, so it reflects the batch built by SyncSettings.
            sb.Append(cCommonMethods.Left(BatchFileSettings.InstitutionDisplay.PadRight(5), 5));                    // 3-7
            sb.Append("D");                                                                                         // 8
            // The year is also taken from BatchFileSettings, so a year edited after SyncSettings
            // built the settings does not appear here.
            sb.Append(cCommonMethods.Left(BatchFileSettings.BatchYear.PadLeft(4), 4));                              // 9-12
            sb.Append(cCommonMethods.Left(FileElements["DFI_SiteStreetAddress1"].PadRight(50), 50));                // 13-62
            sb.Append(cCommonMethods.Left(FileElements["DFI_SiteStreetAddress2"].PadRight(50), 50));                // 63-112
            sb.Append(cCommonMethods.Left(FileElements["DFI_SiteCity"].PadRight(35), 35));                          // 113-147
            sb.Append(cCommonMethods.Left(FileElements["DFI_SiteProvince"].PadLeft(2), 2));                         // 148-149
            sb.Append(cCommonMethods.Left(FileElements["DFI_SitePostalCode"].PadRight(6), 6));                      // 150-155
            sb.Append(cCommonMethods.Left(FileElements["DFI_MailingStreetAddress1"].PadRight(50), 50));             // 156-205
            sb.Append(cCommonMethods.Left(FileElements["DFI_MailingStreetAddress2"].PadRight(50), 50));             // 206-255
            sb.Append(cCommonMethods.Left(FileElements["DFI_MailingCity"].PadRight(35), 35));                       // 256-290
            sb.Append(cCommonMethods.Left(FileElements["DFI_Mailingprovince"].PadLeft(2), 2));                      // 291-292
            sb.Append(cCommonMethods.Left(FileElements["DFI_MailingPostalCode"].PadRight(6), 6));                   // 293-298
            sb.Append(cCommonMethods.Left(FileElements["DFI_PrimaryContactName"].PadRight(35), 35));                // 299-333
            sb.Append(cCommonMethods.Left(FileElements["DFI_PrimaryContactPhoneNumber"].PadRight(10), 10));        // 334-343
            sb.Append(cCommonMethods.Left(FileElements["DFI_PrimaryContactPhoneExtension"].PadLeft(6), 6));         // 344-349
            sb.Append(cCommonMethods.Left(FileElements["DFI_PrimaryContactEmailAddress"].PadRight(50), 50));        // 350-399
            sb.Append(cCommonMethods.Left(FileElements["DFI_SecondaryContactName"].PadRight(35), 35));              // 400-434
            sb.Append(cCommonMethods.Left(FileElements["DFI_SecondaryContactPhoneNumber"].PadRight(10), 10));       // 435-444
            sb.Append(cCommonMethods.Left(FileElements["DFI_SecondaryContactPhoneExtension"].PadLeft(6), 6));        // 445-450
            sb.Append(cCommonMethods.Left(FileElements["DFI_SecondaryContactEmailAddress"].PadRight(50), 50));       // 451-500
            sb.Append("M0044");                                                                                     // 501-505
            sb.Append("M0044");                                                                                     // 506-510
            // Bed size is zero-filled on the left, so "75" becomes "0075"; its text box allows at
            // most 4 characters.
            sb.Append(cCommonMethods.Left(FileElements["DFI_BedSize"].PadLeft(4, '0'), 4));                         // 511-514
            // The French edit flag is written as "Y" or "N" in column 515.
            if (cCommonMethods.ParseBoolean(FileElements["DFI_FrenchEditFlag"]))
            {
                sb.Append("Y");                                                                                     // 515
            }
            else
            {
                sb.Append("N");
            }
            // Only the first character of the peer group value fits in column 516; an empty value
            // becomes a single space.
            sb.Append(cCommonMethods.Left(FileElements["DFI_ECHAPPeerGroup"].PadRight(1), 1));                      // 516
            sb.Append(cCommonMethods.Left(FileElements["DFI_eCHAPDADDaySurgeryInstitutionNumber"].PadRight(5), 5));// 517-521
            if (cCommonMethods.ParseBoolean(FileElements["DFI_NACRSDSIndicator"]))
            {
                sb.Append("Y");                                                                                     // 522
            }
            else
            {
                sb.Append("N");
            }
            // Blank filler brings the record to its full length of 566 characters.
            sb.Append("".PadRight(44, ' '));                                                                        // 523-566

            return sb.ToString();
        }

        #region Validation

        /// <summary>
        /// Every rule runs even after one fails, so the host gets a show or hide event for each
        /// field on every pass; messageStatus only records whether any rule failed. A missing
        /// institution stops the pass at once.
        /// </summary>
        private bool Validation(bool showMessage)
        {
            bool messageStatus = false;

            if (! CheckFileSettings())
            {
                return false;
            }

            // Copies the controls into FileElements before the checks, so a later Save or file
            // build uses the values that were checked.
            Keep();

            if (! vFiscalYear())
            {
                messageStatus = true;
            }

            if (! vReportingFacilityProvinceTerritory_01_13_05())
            {
                messageStatus = true;
            }

            if (! vProvince_Inst())
            {
                messageStatus = true;
            }

            if (! vSiteStreetAddress1_50_04_16())
            {
                messageStatus = true;
            }

            if (! vSiteCity_50_06_16())
            {
                messageStatus = true;
            }

            if (! vSiteProvince_50_07_05())
            {
                messageStatus = true;
            }

            if (! vSiteProvince_50_70_16())
            {
                messageStatus = true;
            }

            if (! vSitePostalCode_50_08_05())
            {
                messageStatus = true;
            }

            if (! vSitePostalCode_50_08_11())
            {
                messageStatus = true;
            }

            if (! vSitePostalCode_50_08_16())
            {
                messageStatus = true;
            }

            if (! vMailingStreetAddress1_50_09_16())
            {
                messageStatus = true;
            }

            if (! vMalingCity_50_11_16())
            {
                messageStatus = true;
            }

            if (! vMailingProvince_50_12_05())
            {
                messageStatus = true;
            }

            if (! vMailingProvince_50_12_16())
            {
                messageStatus = true;
            }

            if (! vMailingPostalCode_50_13_05())
            {
                messageStatus = true;
            }

            if (! vMailingPostalCode_50_13_11())
            {
                messageStatus = true;
            }

            if (! vMailingPostalCode_50_13_16())
            {
                messageStatus = true;
            }

            if (! vPrimaryContactName_50_14_16())
            {
                messageStatus = true;
            }

            if (! vPrimaryContactPhoneNumber_50_15_06())
            {
                messageStatus = true;
            }

            if (! vPrimaryContactPhoneNumber_50_15_16())
            {
                messageStatus = true;
            }

            if (! vPrimaryContactEmail_50_16_05())
            {
                messageStatus = true;
            }

            if (! vSecondaryContactName_50_17_16())
            {
                messageStatus = true;
            }

            if (! vSecondaryContactPhone_50_18_06())
            {
                messageStatus = true;
            }

            if (! vSecondaryContactPhone_50_18_16())
            {
                messageStatus = true;
            }

            if (! vSecondaryContactEmail_50_19_05())
            {
                messageStatus = true;
            }

            if (! vSecondaryContactEmail_50_19_16())
            {
                messageStatus = true;
            }

            if (! vBedSize_50_22_06())
            {
                messageStatus = true;
            }

            if (! vPrimaryContactPhoneExtension_50_25_06())
            {
                messageStatus = true;
            }

            if (! vSecondaryContactPhoneExt_50_26_06())
            {
                messageStatus = true;
            }

            if (! vCHAPpeergroupn_50_27_05())
            {
                messageStatus = true;
            }

            if (! vSDSinstitutionNumber_50_28_03())
            {
                messageStatus = true;
            }

            if (! vSDSinstitutionNumber_50_28_21())
            {
                messageStatus = true;
            }

            if (! vSDSinstitutionNumber_50_28_22())
            {
                messageStatus = true;
            }

            if (! vNACRSDSIndicator_50_29_03())
            {
                messageStatus = true;
            }

            if (messageStatus)
            {
                // showMessage is false when called from Fill, so loading a record never opens the
                // summary message box.
                if (showMessage)
                {
                    cShowMessageWindow.Execute(eMessageType.Information, "Cannot create CIHI SDS institution file until all errors have been corrected ");
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Turns one rule result into an event: a message with ShowMessage set raises
        /// MaintenanceMessageShow and returns false; otherwise the message number is hidden and
        /// true is returned.
        /// </summary>
        private bool CheckMessage(cMaintenanceMessage message)
        {
            if (message.ShowMessage)
            {
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }

        /// <summary>
        /// Each wrapper below reads its input straight from the controls, not from FileElements, so
        /// it can run in change handlers before Keep has run.
        /// </summary>
        private bool vFiscalYear()
        {
            return CheckMessage(ValidateElements.vFiscalYear(txtBatchYear.Text));
        }

        private bool vReportingFacilityProvinceTerritory_01_13_05()
        {
            return CheckMessage(ValidateElements.vDAD_ReportingFacilityProvinceTerritory_01_13_05(cGetWinRecsComboBoxValue.Execute(cboReportProvince)));
        }

        private bool vProvince_Inst()
        {
            // Compares the reporting province with the selected institution's value, so it runs
            // both when either of those two changes.
            return CheckMessage(ValidateElements.vDAD_Province_Inst(cGetWinRecsComboBoxValue.Execute(cboReportProvince), cGetWinRecsComboBoxValue.Execute(cboInstNum)));
        }

        private bool vSiteStreetAddress1_50_04_16()
        {
            return CheckMessage(ValidateElements.vDAD_SiteStreetAddress1_50_04_16(txtSiteAddress1.Text));
        }

        private bool vSiteCity_50_06_16()
        {
            return CheckMessage(ValidateElements.vDAD_SiteCity_50_06_16(txtSiteCity.Text));
        }

        private bool vSiteProvince_50_07_05()
        {
            return CheckMessage(ValidateElements.vDAD_SiteProvince_50_07_05(cGetWinRecsComboBoxValue.Execute(cboSiteProvince)));
        }

        private bool vSiteProvince_50_70_16()
        {
            return CheckMessage(ValidateElements.vDAD_SiteProvince_50_70_16(cGetWinRecsComboBoxValue.Execute(cboSiteProvince)));
        }

        private bool vSitePostalCode_50_08_05()
        {
            return CheckMessage(ValidateElements.vDAD_SitePostalCode_50_08_05(txtSitePostal.Text));
        }

        private bool vSitePostalCode_50_08_11()
        {
            return CheckMessage(ValidateElements.vDAD_SitePostalCode_50_08_11(txtSitePostal.Text));
        }

        private bool vSitePostalCode_50_08_16()
        {
            return CheckMessage(ValidateElements.vDAD_SitePostalCode_50_08_16(txtSitePostal.Text));
        }

        private bool vMailingStreetAddress1_50_09_16()
        {
            return CheckMessage(ValidateElements.vDAD_MailingStreetAddress1_50_09_16(txtMailAddress1.Text));
        }

        private bool vMalingCity_50_11_16()
        {
            return CheckMessage(ValidateElements.vDAD_MalingCity_50_11_16(txtMailCity.Text));
        }

        private bool vMailingProvince_50_12_05()
        {
            return CheckMessage(ValidateElements.vDAD_MailingProvince_50_12_05(cGetWinRecsComboBoxValue.Execute(cboMailProvince)));
        }

        private bool vMailingProvince_50_12_16()
        {
            return CheckMessage(ValidateElements.vDAD_MailingProvince_50_12_16(cGetWinRecsComboBoxValue.Execute(cboMailProvince)));
        }

        private bool vMailingPostalCode_50_13_05()
        {
            return CheckMessage(ValidateElements.vDAD_MailingPostalCode_50_13_05(txtMailPostal.Text));
        }

        private bool vMailingPostalCode_50_13_11()
        {
            return CheckMessage(ValidateElements.vDAD_MailingPostalCode_50_13_11(txtMailPostal.Text));
        }

        private bool vMailingPostalCode_50_13_16()
        {
            return CheckMessage(ValidateElements.vDAD_MailingPostalCode_50_13_16(txtMailPostal.Text));
        }

        private bool vPrimaryContactName_50_14_16()
        {
            return CheckMessage(ValidateElements.vDAD_PrimaryContactName_50_14_16(txtContactNameP.Text));
        }

        private bool vPrimaryContactPhoneNumber_50_15_06()
        {
            return CheckMessage(ValidateElements.vDAD_PrimaryContactPhoneNumber_50_15_06(txtContactPhoneP.Text));
        }

        private bool vPrimaryContactPhoneNumber_50_15_16()
        {
            return CheckMessage(ValidateElements.vDAD_PrimaryContactPhoneNumber_50_15_16(txtContactPhoneP.Text));
        }

        private bool vPrimaryContactEmail_50_16_05()
        {
            return CheckMessage(ValidateElements.vDAD_PrimaryContactEmail_50_16_05(txtContactEMailP.Text));
        }

        private bool vSecondaryContactName_50_17_16()
        {
            // This rule takes the secondary name, phone and email together, but this wrapper is
            // only re-run when the name box changes or during a full Validation.
            return CheckMessage(ValidateElements.vDAD_SecondaryContactName_50_17_16(txtContactNameS.Text, txtContactPhoneS.Text, txtContactEMailS.Text));
        }

        private bool vSecondaryContactPhone_50_18_06()
        {
            return CheckMessage(ValidateElements.vDAD_SecondaryContactPhone_50_18_06(txtContactPhoneS.Text));
        }

        private bool vSecondaryContactPhone_50_18_16()
        {
            return CheckMessage(ValidateElements.vDAD_SecondaryContactPhone_50_18_16(txtContactPhoneS.Text, txtContactNameS.Text, txtContactEMailS.Text));
        }

        private bool vSecondaryContactEmail_50_19_05()
        {
            return CheckMessage(ValidateElements.vDAD_SecondaryContactEmail_50_19_05(txtContactEMailS.Text));
        }

        private bool vSecondaryContactEmail_50_19_16()
        {
            return CheckMessage(ValidateElements.vDAD_SecondaryContactEmail_50_19_16(txtContactEMailS.Text, txtContactPhoneS.Text, txtContactNameS.Text));
        }

        private bool vBedSize_50_22_06()
        {
            return CheckMessage(ValidateElements.vDAD_BedSize_50_22_06(txtBedSize.Text));
        }

        private bool vPrimaryContactPhoneExtension_50_25_06()
        {
            return CheckMessage(ValidateElements.vDAD_PrimaryContactPhoneExtension_50_25_06(txtContactExtP.Text));
        }

        private bool vSecondaryContactPhoneExt_50_26_06()
        {
            return CheckMessage(ValidateElements.vDAD_SecondaryContactPhoneExt_50_26_06(txtContactExtS.Text));
        }

        private bool vCHAPpeergroupn_50_27_05()
        {
            return CheckMessage(ValidateElements.vDAD_CHAPpeergroupn_50_27_05(cGetWinRecsComboBoxValue.Execute(cboEChapGroup)));
        }

        private bool vSDSinstitutionNumber_50_28_03()
        {
            // The three eCHAP SDS institution number rules use the institution key plus the typed
            // number; the last two also depend on the NACRS DS check box, so that box's handler
            // re-runs them too.
            return CheckMessage(ValidateElements.vDAD_SDSinstitutionNumber_50_28_03(cGetWinRecsComboBoxKey.Execute(cboInstNum), txtEChapInstNum.Text));
        }

        private bool vSDSinstitutionNumber_50_28_21()
        {
            return CheckMessage(ValidateElements.vDAD_SDSinstitutionNumber_50_28_21(cGetWinRecsComboBoxKey.Execute(cboInstNum), txtEChapInstNum.Text, chkDSFlag.Checked));
        }

        private bool vSDSinstitutionNumber_50_28_22()
        {
            return CheckMessage(ValidateElements.vDAD_SDSinstitutionNumber_50_28_22(cGetWinRecsComboBoxKey.Execute(cboInstNum), txtEChapInstNum.Text, chkDSFlag.Checked));
        }

        private bool vNACRSDSIndicator_50_29_03()
        {
            return CheckMessage(ValidateElements.vDAD_NACRSDSIndicator_50_29_03(cGetWinRecsComboBoxKey.Execute(cboInstNum), chkDSFlag.Checked));
        }

        #endregion


        /// <summary>
        /// Runs for key messages before the focused child control handles them; a key-down (256) of
        /// the Enter key (13) moves focus to the next control, as Tab would, and the key is then
        /// still passed on to the base.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == 256 && (int)m.WParam == 13)
            {
                ProcessTabKey(true);
            }

            return base.ProcessKeyPreview(ref m);
        }

        private void OnMaintenanceMessageShow(cMaintenanceMessage maintenanceMessage)
        {
            OnMaintenanceMessageShow(maintenanceMessage.ControlName, maintenanceMessage.MessageNumber, maintenanceMessage.MessageText);
        }

        /// <summary>
        /// Raises the event only when the host has subscribed; with no subscriber the message is
        /// dropped silently.
        /// </summary>
        private void OnMaintenanceMessageShow(string maintenanceInputControl, string messageKey, string messageText)
        {
            if (MaintenanceMessageShow != null)
            {
                MaintenanceMessageShow(maintenanceInputControl, messageKey, messageText);
            }
        }

        private void OnMaintenanceMessageHide(string messageKey)
        {
            if (MaintenanceMessageHide != null)
            {
                MaintenanceMessageHide(messageKey);
            }
        }

        #endregion

        #region Event Handles

        /// <summary>
        /// Key 0 means no institution, so the fields are blanked while the selection stays; any
        /// other key loads that record. The institution-dependent checks are then re-run, since
        /// Fill's own Validation pass does not run when the key is 0.
        /// </summary>
        private void cboInstNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            long instNumKey = cGetWinRecsComboBoxKey.Execute(cboInstNum);

            if (instNumKey == 0)
            {
                Clear(false);
            }
            else
            {
                Fill(instNumKey);
            }

            vProvince_Inst();
            vSDSinstitutionNumber_50_28_03();
            vSDSinstitutionNumber_50_28_21();
            vSDSinstitutionNumber_50_28_22();
            vNACRSDSIndicator_50_29_03();
        }

        /// <summary>
        /// Clearing the typed text of the institution combo clears the whole panel, including the
        /// selection; any non-blank text is left for SelectedIndexChanged to handle.
        /// </summary>
        private void cboInstNum_TextChanged(object sender, EventArgs e)
        {
            if (cboInstNum.Text.Trim().Length > 0)
            {
                return;
            }

            Clear(true);
        }

        /// <summary>
        /// The reporting province feeds both its own rule and the province-versus-institution rule.
        /// </summary>
        private void cboReportProvince_SelectedIndexChanged(object sender, EventArgs e)
        {
            IsUpdated = true;
            vReportingFacilityProvinceTerritory_01_13_05();
            vProvince_Inst();
        }

        private void EventShare_TextChanged(object sender, EventArgs e)
        {
            IsUpdated = true;
        }

        /// <summary>
        /// Typing the eCHAP SDS institution number re-runs all three rules that read it.
        /// </summary>
        private void txtEChapInstNum_TextChanged(object sender, EventArgs e)
        {
            IsUpdated = true;
            vSDSinstitutionNumber_50_28_03();
            vSDSinstitutionNumber_50_28_21();
            vSDSinstitutionNumber_50_28_22();
        }



        private void txtSiteAddress1_TextChanged(object sender, EventArgs e)
        {
            IsUpdated = true;
            vSiteStreetAddress1_50_04_16();
        }

        private void txtSiteCity_TextChanged(object sender, EventArgs e)
        {
            IsUpdated = true;
            vSiteCity_50_06_16();
        }

        private void cboSiteProvince_SelectedIndexChanged(object sender, EventArgs e)
        {
            IsUpdated = true;
            vSiteProvince_50_07_05();
            vSiteProvince_50_70_16();
        }

        /// <summary>
        /// Each postal code edit re-runs all three postal code rules for the site, and the mailing
        /// handler below does the same for its own three.
        /// </summary>
        private void txtSitePostal_TextChanged(object sender, EventArgs e)
        {
            IsUpdated = true;
            vSitePostalCode_50_08_05();
            vSitePostalCode_50_08_11();
            vSitePostalCode_50_08_16();
        }

        private void txtMailAddress1_TextChanged(object sender, EventArgs e)
        {
            IsUpdated = true;
            vMailingStreetAddress1_50_09_16();
        }

        private void txtMailCity_TextChanged(object sender, EventArgs e)
        {
            IsUpdated = true;
            vMalingCity_50_11_16();
        }

        private void cboMailProvince_SelectedIndexChanged(object sender, EventArgs e)
        {
            IsUpdated = true;
            vMailingProvince_50_12_05();
            vMailingProvince_50_12_16();
        }

        private void txtMailPostal_TextChanged(object sender, EventArgs e)
        {
            IsUpdated = true;
            vMailingPostalCode_50_13_05();
            vMailingPostalCode_50_13_11();
            vMailingPostalCode_50_13_16();
        }
        
        private void txtContactNameP_TextChanged(object sender, EventArgs e)
        {
            IsUpdated = true;
            vPrimaryContactName_50_14_16();
        }

        private void txtContactPhoneP_TextChanged(object sender, EventArgs e)
        {
            IsUpdated = true;
            vPrimaryContactPhoneNumber_50_15_06();
            vPrimaryContactPhoneNumber_50_15_16();
        }

        private void txtContactExtP_TextChanged(object sender, EventArgs e)
        {
            IsUpdated = true;
            vPrimaryContactPhoneExtension_50_25_06();
        }

        private void txtContactEMailP_TextChanged(object sender, EventArgs e)
        {
            IsUpdated = true;
            vPrimaryContactEmail_50_16_05();
        }

        private void txtContactNameS_TextChanged(object sender, EventArgs e)
        {
            IsUpdated = true;
            vSecondaryContactName_50_17_16();
        }

        /// <summary>
        /// Only the phone rules run here; the rules keyed to the secondary name and email also read
        /// this box but refresh when those boxes change or on a full Validation.
        /// </summary>
        private void txtContactPhoneS_TextChanged(object sender, EventArgs e)
        {
            IsUpdated = true;
            vSecondaryContactPhone_50_18_06();
            vSecondaryContactPhone_50_18_16();
        }

        private void txtContactExtS_TextChanged(object sender, EventArgs e)
        {
            IsUpdated = true;
            vSecondaryContactPhoneExt_50_26_06();
        }

        private void txtContactEMailS_TextChanged(object sender, EventArgs e)
        {
            IsUpdated = true;
            vSecondaryContactEmail_50_19_05();
            vSecondaryContactEmail_50_19_16();
        }

        private void txtBedSize_TextChanged(object sender, EventArgs e)
        {
            IsUpdated = true;
            vBedSize_50_22_06();
        }

        /// <summary>
        /// The French flag has no rule of its own, so it only marks the panel as changed.
        /// </summary>
        private void chkFrecnhFlag_CheckedChanged(object sender, EventArgs e)
        {
            IsUpdated = true;
        }

        /// <summary>
        /// The NACRS DS flag is an input to both eCHAP SDS institution number rules and to the
        /// NACRS DS indicator rule, so all three are refreshed.
        /// </summary>
        private void chkDSFlag_CheckedChanged(object sender, EventArgs e)
        {
            IsUpdated = true;
            vSDSinstitutionNumber_50_28_21();
            vSDSinstitutionNumber_50_28_22();
            vNACRSDSIndicator_50_29_03();
        }

        private void cboEChapGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            IsUpdated = true;
            vCHAPpeergroupn_50_27_05();
        }

        #endregion


        /// <summary>
        /// Disposes the designer's component container when it exists, then lets the base class
        /// dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Designer generated code

        private IContainer components;
        private System.Windows.Forms.ToolTip ToolTip = new System.Windows.Forms.ToolTip();

        /// <summary>
        /// These controls are created and placed by InitializeComponent; the constructor then adds
        /// the length limits and change handlers on top of that layout.
        /// </summary>
        private Label lblInstNum;
        private Label lblBatchYear;
        private Label lblSiteAddress2;
        private Label lblSiteAddress1;
        private Label lblFrenchFlag;
        private Label lblSitePostal;
        private Label lblReportProvince;
        private ComboBox cboSiteProvince;
        private CheckBox chkFrecnhFlag;
        private ComboBox cboInstNum;
        private TextBox txtBatchYear;
        private ComboBox cboReportProvince;
        private TextBox txtSiteAddress1;
        private TextBox txtSiteAddress2;
        private CheckBox chkDSFlag;
        private Label lblDSFlag;
        private TextBox txtSitePostal;
        private TextBox txtSiteCity;
        private Label lblSiteProvince;
        private Label lblSiteCity;
        private TextBox txtMailPostal;
        private TextBox txtMailCity;
        private Label lblMailProvince;
        private Label lblMailCity;
        private TextBox txtMailAddress2;
        private TextBox txtMailAddress1;
        private ComboBox cboMailProvince;
        private Label lblMailPostal;
        private Label lblMailAddress2;
        private Label lblMailAddress1;
        private TextBox txtContactEMailP;
        private Label lblContactEMailP;
        private TextBox txtContactExtP;
        private TextBox txtContactPhoneP;
        private Label lblContactExtP;
        private Label lblContactPhoneP;
        private TextBox txtContactNameP;
        private Label lblContactNameP;
        private TextBox txtContactEMailS;
        private Label lblContactEMailS;
        private TextBox txtContactExtS;
        private TextBox txtContactPhoneS;
        private Label lblContactExtS;
        private Label lblContactPhoneS;
        private TextBox txtContactNameS;
        private Label lblContactNameS;
        private TextBox txtBedSize;
        private Label lblBedSize;
        private Label lblEChapGroup;
        private ComboBox cboEChapGroup;
        private TextBox txtEChapInstNum;
        private Label lblEChapInstNum;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblInstNum = new System.Windows.Forms.Label();
            this.lblBatchYear = new System.Windows.Forms.Label();
            this.lblSiteAddress2 = new System.Windows.Forms.Label();
            this.lblSiteAddress1 = new System.Windows.Forms.Label();
            this.lblFrenchFlag = new System.Windows.Forms.Label();
            this.lblSitePostal = new System.Windows.Forms.Label();
            this.lblReportProvince = new System.Windows.Forms.Label();
            this.cboSiteProvince = new System.Windows.Forms.ComboBox();
            this.chkFrecnhFlag = new System.Windows.Forms.CheckBox();
            this.cboInstNum = new System.Windows.Forms.ComboBox();
            this.txtBatchYear = new System.Windows.Forms.TextBox();
            this.cboReportProvince = new System.Windows.Forms.ComboBox();
            this.txtSiteAddress1 = new System.Windows.Forms.TextBox();
            this.txtSiteAddress2 = new System.Windows.Forms.TextBox();
            this.chkDSFlag = new System.Windows.Forms.CheckBox();
            this.lblDSFlag = new System.Windows.Forms.Label();
            this.txtSitePostal = new System.Windows.Forms.TextBox();
            this.txtSiteCity = new System.Windows.Forms.TextBox();
            this.lblSiteProvince = new System.Windows.Forms.Label();
            this.lblSiteCity = new System.Windows.Forms.Label();
            this.txtMailPostal = new System.Windows.Forms.TextBox();
            this.txtMailCity = new System.Windows.Forms.TextBox();
            this.lblMailProvince = new System.Windows.Forms.Label();
            this.lblMailCity = new System.Windows.Forms.Label();
            this.txtMailAddress2 = new System.Windows.Forms.TextBox();
            this.txtMailAddress1 = new System.Windows.Forms.TextBox();
            this.cboMailProvince = new System.Windows.Forms.ComboBox();
            this.lblMailPostal = new System.Windows.Forms.Label();
            this.lblMailAddress2 = new System.Windows.Forms.Label();
            this.lblMailAddress1 = new System.Windows.Forms.Label();
            this.txtContactEMailP = new System.Windows.Forms.TextBox();
            this.lblContactEMailP = new System.Windows.Forms.Label();
            this.txtContactExtP = new System.Windows.Forms.TextBox();
            this.txtContactPhoneP = new System.Windows.Forms.TextBox();
            this.lblContactExtP = new System.Windows.Forms.Label();
            this.lblContactPhoneP = new System.Windows.Forms.Label();
            this.txtContactNameP = new System.Windows.Forms.TextBox();
            this.lblContactNameP = new System.Windows.Forms.Label();
            this.txtContactEMailS = new System.Windows.Forms.TextBox();
            this.lblContactEMailS = new System.Windows.Forms.Label();
            this.txtContactExtS = new System.Windows.Forms.TextBox();
            this.txtContactPhoneS = new System.Windows.Forms.TextBox();
            this.lblContactExtS = new System.Windows.Forms.Label();
            this.lblContactPhoneS = new System.Windows.Forms.Label();
            this.txtContactNameS = new System.Windows.Forms.TextBox();
            this.lblContactNameS = new System.Windows.Forms.Label();
            this.txtBedSize = new System.Windows.Forms.TextBox();
            this.lblBedSize = new System.Windows.Forms.Label();
            this.lblEChapGroup = new System.Windows.Forms.Label();
            this.cboEChapGroup = new System.Windows.Forms.ComboBox();
            this.txtEChapInstNum = new System.Windows.Forms.TextBox();
            this.lblEChapInstNum = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblInstNum
            // 
            this.lblInstNum.AutoSize = true;
            this.lblInstNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstNum.Location = new System.Drawing.Point(0, 12);
            this.lblInstNum.Name = "lblInstNum";
            this.lblInstNum.Size = new System.Drawing.Size(110, 13);
            this.lblInstNum.TabIndex = 0;
            this.lblInstNum.Text = "Institution Number";
            // 
            // lblBatchYear
            // 
            this.lblBatchYear.AutoSize = true;
            this.lblBatchYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBatchYear.Location = new System.Drawing.Point(3, 66);
            this.lblBatchYear.Name = "lblBatchYear";
            this.lblBatchYear.Size = new System.Drawing.Size(70, 13);
            this.lblBatchYear.TabIndex = 4;
            this.lblBatchYear.Text = "Fiscal Year";
            // 
            // lblSiteAddress2
            // 
            this.lblSiteAddress2.AutoSize = true;
            this.lblSiteAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSiteAddress2.Location = new System.Drawing.Point(3, 118);
            this.lblSiteAddress2.Name = "lblSiteAddress2";
            this.lblSiteAddress2.Size = new System.Drawing.Size(127, 13);
            this.lblSiteAddress2.TabIndex = 8;
            this.lblSiteAddress2.Text = "Site Street Address 2";
            // 
            // lblSiteAddress1
            // 
            this.lblSiteAddress1.AutoSize = true;
            this.lblSiteAddress1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSiteAddress1.Location = new System.Drawing.Point(3, 92);
            this.lblSiteAddress1.Name = "lblSiteAddress1";
            this.lblSiteAddress1.Size = new System.Drawing.Size(127, 13);
            this.lblSiteAddress1.TabIndex = 6;
            this.lblSiteAddress1.Text = "Site Street Address 1";
            // 
            // lblFrenchFlag
            // 
            this.lblFrenchFlag.AutoSize = true;
            this.lblFrenchFlag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrenchFlag.Location = new System.Drawing.Point(3, 585);
            this.lblFrenchFlag.Name = "lblFrenchFlag";
            this.lblFrenchFlag.Size = new System.Drawing.Size(100, 13);
            this.lblFrenchFlag.TabIndex = 44;
            this.lblFrenchFlag.Text = "French Edit Flag";
            // 
            // lblSitePostal
            // 
            this.lblSitePostal.AutoSize = true;
            this.lblSitePostal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSitePostal.Location = new System.Drawing.Point(3, 197);
            this.lblSitePostal.Name = "lblSitePostal";
            this.lblSitePostal.Size = new System.Drawing.Size(101, 13);
            this.lblSitePostal.TabIndex = 14;
            this.lblSitePostal.Text = "Site Postal Code";
            // 
            // lblReportProvince
            // 
            this.lblReportProvince.AutoSize = true;
            this.lblReportProvince.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReportProvince.Location = new System.Drawing.Point(3, 39);
            this.lblReportProvince.Name = "lblReportProvince";
            this.lblReportProvince.Size = new System.Drawing.Size(213, 13);
            this.lblReportProvince.TabIndex = 2;
            this.lblReportProvince.Text = "Reporting Facility Province/Territory";
            // 
            // cboSiteProvince
            // 
            this.cboSiteProvince.FormattingEnabled = true;
            this.cboSiteProvince.Location = new System.Drawing.Point(222, 166);
            this.cboSiteProvince.Name = "cboSiteProvince";
            this.cboSiteProvince.Size = new System.Drawing.Size(322, 21);
            this.cboSiteProvince.TabIndex = 13;
            // 
            // chkFrecnhFlag
            // 
            this.chkFrecnhFlag.AutoSize = true;
            this.chkFrecnhFlag.Location = new System.Drawing.Point(222, 584);
            this.chkFrecnhFlag.Name = "chkFrecnhFlag";
            this.chkFrecnhFlag.Size = new System.Drawing.Size(15, 14);
            this.chkFrecnhFlag.TabIndex = 45;
            this.chkFrecnhFlag.UseVisualStyleBackColor = true;
            // 
            // cboInstNum
            // 
            this.cboInstNum.FormattingEnabled = true;
            this.cboInstNum.Location = new System.Drawing.Point(222, 8);
            this.cboInstNum.Name = "cboInstNum";
            this.cboInstNum.Size = new System.Drawing.Size(322, 21);
            this.cboInstNum.TabIndex = 1;
            // 
            // txtBatchYear
            // 
            this.txtBatchYear.Location = new System.Drawing.Point(222, 62);
            this.txtBatchYear.Name = "txtBatchYear";
            this.txtBatchYear.Size = new System.Drawing.Size(46, 20);
            this.txtBatchYear.TabIndex = 5;
            // 
            // cboReportProvince
            // 
            this.cboReportProvince.FormattingEnabled = true;
            this.cboReportProvince.Location = new System.Drawing.Point(222, 35);
            this.cboReportProvince.Name = "cboReportProvince";
            this.cboReportProvince.Size = new System.Drawing.Size(322, 21);
            this.cboReportProvince.TabIndex = 3;
            // 
            // txtSiteAddress1
            // 
            this.txtSiteAddress1.Location = new System.Drawing.Point(222, 88);
            this.txtSiteAddress1.Name = "txtSiteAddress1";
            this.txtSiteAddress1.Size = new System.Drawing.Size(322, 20);
            this.txtSiteAddress1.TabIndex = 7;
            // 
            // txtSiteAddress2
            // 
            this.txtSiteAddress2.Location = new System.Drawing.Point(222, 114);
            this.txtSiteAddress2.Name = "txtSiteAddress2";
            this.txtSiteAddress2.Size = new System.Drawing.Size(322, 20);
            this.txtSiteAddress2.TabIndex = 9;
            // 
            // chkDSFlag
            // 
            this.chkDSFlag.AutoSize = true;
            this.chkDSFlag.Location = new System.Drawing.Point(222, 657);
            this.chkDSFlag.Name = "chkDSFlag";
            this.chkDSFlag.Size = new System.Drawing.Size(15, 14);
            this.chkDSFlag.TabIndex = 51;
            this.chkDSFlag.UseVisualStyleBackColor = true;
            // 
            // lblDSFlag
            // 
            this.lblDSFlag.AutoSize = true;
            this.lblDSFlag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDSFlag.Location = new System.Drawing.Point(3, 658);
            this.lblDSFlag.Name = "lblDSFlag";
            this.lblDSFlag.Size = new System.Drawing.Size(124, 13);
            this.lblDSFlag.TabIndex = 50;
            this.lblDSFlag.Text = "NACRS DS Indicator";
            // 
            // txtSitePostal
            // 
            this.txtSitePostal.Location = new System.Drawing.Point(222, 193);
            this.txtSitePostal.Name = "txtSitePostal";
            this.txtSitePostal.Size = new System.Drawing.Size(53, 20);
            this.txtSitePostal.TabIndex = 15;
            // 
            // txtSiteCity
            // 
            this.txtSiteCity.Location = new System.Drawing.Point(222, 140);
            this.txtSiteCity.Name = "txtSiteCity";
            this.txtSiteCity.Size = new System.Drawing.Size(231, 20);
            this.txtSiteCity.TabIndex = 11;
            // 
            // lblSiteProvince
            // 
            this.lblSiteProvince.AutoSize = true;
            this.lblSiteProvince.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSiteProvince.Location = new System.Drawing.Point(3, 170);
            this.lblSiteProvince.Name = "lblSiteProvince";
            this.lblSiteProvince.Size = new System.Drawing.Size(83, 13);
            this.lblSiteProvince.TabIndex = 12;
            this.lblSiteProvince.Text = "Site Province";
            // 
            // lblSiteCity
            // 
            this.lblSiteCity.AutoSize = true;
            this.lblSiteCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSiteCity.Location = new System.Drawing.Point(3, 144);
            this.lblSiteCity.Name = "lblSiteCity";
            this.lblSiteCity.Size = new System.Drawing.Size(54, 13);
            this.lblSiteCity.TabIndex = 10;
            this.lblSiteCity.Text = "Site City";
            // 
            // txtMailPostal
            // 
            this.txtMailPostal.Location = new System.Drawing.Point(222, 324);
            this.txtMailPostal.Name = "txtMailPostal";
            this.txtMailPostal.Size = new System.Drawing.Size(53, 20);
            this.txtMailPostal.TabIndex = 25;
            // 
            // txtMailCity
            // 
            this.txtMailCity.Location = new System.Drawing.Point(222, 271);
            this.txtMailCity.Name = "txtMailCity";
            this.txtMailCity.Size = new System.Drawing.Size(231, 20);
            this.txtMailCity.TabIndex = 21;
            // 
            // lblMailProvince
            // 
            this.lblMailProvince.AutoSize = true;
            this.lblMailProvince.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMailProvince.Location = new System.Drawing.Point(3, 301);
            this.lblMailProvince.Name = "lblMailProvince";
            this.lblMailProvince.Size = new System.Drawing.Size(101, 13);
            this.lblMailProvince.TabIndex = 22;
            this.lblMailProvince.Text = "Mailing Province";
            // 
            // lblMailCity
            // 
            this.lblMailCity.AutoSize = true;
            this.lblMailCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMailCity.Location = new System.Drawing.Point(3, 275);
            this.lblMailCity.Name = "lblMailCity";
            this.lblMailCity.Size = new System.Drawing.Size(72, 13);
            this.lblMailCity.TabIndex = 20;
            this.lblMailCity.Text = "Mailing City";
            // 
            // txtMailAddress2
            // 
            this.txtMailAddress2.Location = new System.Drawing.Point(222, 245);
            this.txtMailAddress2.Name = "txtMailAddress2";
            this.txtMailAddress2.Size = new System.Drawing.Size(322, 20);
            this.txtMailAddress2.TabIndex = 19;
            // 
            // txtMailAddress1
            // 
            this.txtMailAddress1.Location = new System.Drawing.Point(222, 219);
            this.txtMailAddress1.Name = "txtMailAddress1";
            this.txtMailAddress1.Size = new System.Drawing.Size(322, 20);
            this.txtMailAddress1.TabIndex = 17;
            // 
            // cboMailProvince
            // 
            this.cboMailProvince.FormattingEnabled = true;
            this.cboMailProvince.Location = new System.Drawing.Point(222, 297);
            this.cboMailProvince.Name = "cboMailProvince";
            this.cboMailProvince.Size = new System.Drawing.Size(322, 21);
            this.cboMailProvince.TabIndex = 23;
            // 
            // lblMailPostal
            // 
            this.lblMailPostal.AutoSize = true;
            this.lblMailPostal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMailPostal.Location = new System.Drawing.Point(3, 328);
            this.lblMailPostal.Name = "lblMailPostal";
            this.lblMailPostal.Size = new System.Drawing.Size(119, 13);
            this.lblMailPostal.TabIndex = 24;
            this.lblMailPostal.Text = "Mailing Postal Code";
            // 
            // lblMailAddress2
            // 
            this.lblMailAddress2.AutoSize = true;
            this.lblMailAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMailAddress2.Location = new System.Drawing.Point(3, 249);
            this.lblMailAddress2.Name = "lblMailAddress2";
            this.lblMailAddress2.Size = new System.Drawing.Size(145, 13);
            this.lblMailAddress2.TabIndex = 18;
            this.lblMailAddress2.Text = "Mailing Street Address 2";
            // 
            // lblMailAddress1
            // 
            this.lblMailAddress1.AutoSize = true;
            this.lblMailAddress1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMailAddress1.Location = new System.Drawing.Point(3, 223);
            this.lblMailAddress1.Name = "lblMailAddress1";
            this.lblMailAddress1.Size = new System.Drawing.Size(145, 13);
            this.lblMailAddress1.TabIndex = 16;
            this.lblMailAddress1.Text = "Mailing Street Address 1";
            // 
            // txtContactEMailP
            // 
            this.txtContactEMailP.Location = new System.Drawing.Point(222, 428);
            this.txtContactEMailP.Name = "txtContactEMailP";
            this.txtContactEMailP.Size = new System.Drawing.Size(322, 20);
            this.txtContactEMailP.TabIndex = 33;
            // 
            // lblContactEMailP
            // 
            this.lblContactEMailP.AutoSize = true;
            this.lblContactEMailP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContactEMailP.Location = new System.Drawing.Point(3, 432);
            this.lblContactEMailP.Name = "lblContactEMailP";
            this.lblContactEMailP.Size = new System.Drawing.Size(179, 13);
            this.lblContactEMailP.TabIndex = 32;
            this.lblContactEMailP.Text = "Primary Contact Email Address";
            // 
            // txtContactExtP
            // 
            this.txtContactExtP.Location = new System.Drawing.Point(222, 402);
            this.txtContactExtP.Name = "txtContactExtP";
            this.txtContactExtP.Size = new System.Drawing.Size(53, 20);
            this.txtContactExtP.TabIndex = 31;
            // 
            // txtContactPhoneP
            // 
            this.txtContactPhoneP.Location = new System.Drawing.Point(222, 376);
            this.txtContactPhoneP.Name = "txtContactPhoneP";
            this.txtContactPhoneP.Size = new System.Drawing.Size(79, 20);
            this.txtContactPhoneP.TabIndex = 29;
            // 
            // lblContactExtP
            // 
            this.lblContactExtP.AutoSize = true;
            this.lblContactExtP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContactExtP.Location = new System.Drawing.Point(3, 406);
            this.lblContactExtP.Name = "lblContactExtP";
            this.lblContactExtP.Size = new System.Drawing.Size(195, 13);
            this.lblContactExtP.TabIndex = 30;
            this.lblContactExtP.Text = "Primary Contact Phone Extension";
            // 
            // lblContactPhoneP
            // 
            this.lblContactPhoneP.AutoSize = true;
            this.lblContactPhoneP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContactPhoneP.Location = new System.Drawing.Point(3, 380);
            this.lblContactPhoneP.Name = "lblContactPhoneP";
            this.lblContactPhoneP.Size = new System.Drawing.Size(183, 13);
            this.lblContactPhoneP.TabIndex = 28;
            this.lblContactPhoneP.Text = "Primary Contact Phone Number";
            // 
            // txtContactNameP
            // 
            this.txtContactNameP.Location = new System.Drawing.Point(222, 350);
            this.txtContactNameP.Name = "txtContactNameP";
            this.txtContactNameP.Size = new System.Drawing.Size(231, 20);
            this.txtContactNameP.TabIndex = 27;
            // 
            // lblContactNameP
            // 
            this.lblContactNameP.AutoSize = true;
            this.lblContactNameP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContactNameP.Location = new System.Drawing.Point(3, 354);
            this.lblContactNameP.Name = "lblContactNameP";
            this.lblContactNameP.Size = new System.Drawing.Size(132, 13);
            this.lblContactNameP.TabIndex = 26;
            this.lblContactNameP.Text = "Primary Contact Name";
            // 
            // txtContactEMailS
            // 
            this.txtContactEMailS.Location = new System.Drawing.Point(222, 532);
            this.txtContactEMailS.Name = "txtContactEMailS";
            this.txtContactEMailS.Size = new System.Drawing.Size(322, 20);
            this.txtContactEMailS.TabIndex = 41;
            // 
            // lblContactEMailS
            // 
            this.lblContactEMailS.AutoSize = true;
            this.lblContactEMailS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContactEMailS.Location = new System.Drawing.Point(3, 536);
            this.lblContactEMailS.Name = "lblContactEMailS";
            this.lblContactEMailS.Size = new System.Drawing.Size(198, 13);
            this.lblContactEMailS.TabIndex = 40;
            this.lblContactEMailS.Text = "Secondary Contact Email Address";
            // 
            // txtContactExtS
            // 
            this.txtContactExtS.Location = new System.Drawing.Point(222, 506);
            this.txtContactExtS.Name = "txtContactExtS";
            this.txtContactExtS.Size = new System.Drawing.Size(53, 20);
            this.txtContactExtS.TabIndex = 39;
            // 
            // txtContactPhoneS
            // 
            this.txtContactPhoneS.Location = new System.Drawing.Point(222, 480);
            this.txtContactPhoneS.Name = "txtContactPhoneS";
            this.txtContactPhoneS.Size = new System.Drawing.Size(79, 20);
            this.txtContactPhoneS.TabIndex = 37;
            // 
            // lblContactExtS
            // 
            this.lblContactExtS.AutoSize = true;
            this.lblContactExtS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContactExtS.Location = new System.Drawing.Point(3, 510);
            this.lblContactExtS.Name = "lblContactExtS";
            this.lblContactExtS.Size = new System.Drawing.Size(214, 13);
            this.lblContactExtS.TabIndex = 38;
            this.lblContactExtS.Text = "Secondary Contact Phone Extension";
            // 
            // lblContactPhoneS
            // 
            this.lblContactPhoneS.AutoSize = true;
            this.lblContactPhoneS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContactPhoneS.Location = new System.Drawing.Point(3, 484);
            this.lblContactPhoneS.Name = "lblContactPhoneS";
            this.lblContactPhoneS.Size = new System.Drawing.Size(202, 13);
            this.lblContactPhoneS.TabIndex = 36;
            this.lblContactPhoneS.Text = "Secondary Contact Phone Number";
            // 
            // txtContactNameS
            // 
            this.txtContactNameS.Location = new System.Drawing.Point(222, 454);
            this.txtContactNameS.Name = "txtContactNameS";
            this.txtContactNameS.Size = new System.Drawing.Size(231, 20);
            this.txtContactNameS.TabIndex = 35;
            // 
            // lblContactNameS
            // 
            this.lblContactNameS.AutoSize = true;
            this.lblContactNameS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContactNameS.Location = new System.Drawing.Point(3, 458);
            this.lblContactNameS.Name = "lblContactNameS";
            this.lblContactNameS.Size = new System.Drawing.Size(151, 13);
            this.lblContactNameS.TabIndex = 34;
            this.lblContactNameS.Text = "Secondary Contact Name";
            // 
            // txtBedSize
            // 
            this.txtBedSize.Location = new System.Drawing.Point(222, 558);
            this.txtBedSize.Name = "txtBedSize";
            this.txtBedSize.Size = new System.Drawing.Size(37, 20);
            this.txtBedSize.TabIndex = 43;
            // 
            // lblBedSize
            // 
            this.lblBedSize.AutoSize = true;
            this.lblBedSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBedSize.Location = new System.Drawing.Point(3, 562);
            this.lblBedSize.Name = "lblBedSize";
            this.lblBedSize.Size = new System.Drawing.Size(57, 13);
            this.lblBedSize.TabIndex = 42;
            this.lblBedSize.Text = "Bed Size";
            // 
            // lblEChapGroup
            // 
            this.lblEChapGroup.AutoSize = true;
            this.lblEChapGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEChapGroup.Location = new System.Drawing.Point(3, 608);
            this.lblEChapGroup.Name = "lblEChapGroup";
            this.lblEChapGroup.Size = new System.Drawing.Size(115, 13);
            this.lblEChapGroup.TabIndex = 46;
            this.lblEChapGroup.Text = "eCHAP Peer Group";
            // 
            // cboEChapGroup
            // 
            this.cboEChapGroup.FormattingEnabled = true;
            this.cboEChapGroup.Location = new System.Drawing.Point(222, 604);
            this.cboEChapGroup.Name = "cboEChapGroup";
            this.cboEChapGroup.Size = new System.Drawing.Size(322, 21);
            this.cboEChapGroup.TabIndex = 47;
            // 
            // txtEChapInstNum
            // 
            this.txtEChapInstNum.Location = new System.Drawing.Point(222, 631);
            this.txtEChapInstNum.Name = "txtEChapInstNum";
            this.txtEChapInstNum.Size = new System.Drawing.Size(46, 20);
            this.txtEChapInstNum.TabIndex = 49;
            // 
            // lblEChapInstNum
            // 
            this.lblEChapInstNum.AutoSize = true;
            this.lblEChapInstNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEChapInstNum.Location = new System.Drawing.Point(3, 635);
            this.lblEChapInstNum.Name = "lblEChapInstNum";
            this.lblEChapInstNum.Size = new System.Drawing.Size(183, 13);
            this.lblEChapInstNum.TabIndex = 48;
            this.lblEChapInstNum.Text = "eCHAP SDS Institution Number";
            // 
            // FC_SDS_CIHI_Institution
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.txtEChapInstNum);
            this.Controls.Add(this.lblEChapInstNum);
            this.Controls.Add(this.lblEChapGroup);
            this.Controls.Add(this.cboEChapGroup);
            this.Controls.Add(this.txtBedSize);
            this.Controls.Add(this.lblBedSize);
            this.Controls.Add(this.txtContactEMailS);
            this.Controls.Add(this.lblContactEMailS);
            this.Controls.Add(this.txtContactExtS);
            this.Controls.Add(this.txtContactPhoneS);
            this.Controls.Add(this.lblContactExtS);
            this.Controls.Add(this.lblContactPhoneS);
            this.Controls.Add(this.txtContactNameS);
            this.Controls.Add(this.lblContactNameS);
            this.Controls.Add(this.txtContactEMailP);
            this.Controls.Add(this.lblContactEMailP);
            this.Controls.Add(this.txtContactExtP);
            this.Controls.Add(this.txtContactPhoneP);
            this.Controls.Add(this.lblContactExtP);
            this.Controls.Add(this.lblContactPhoneP);
            this.Controls.Add(this.txtContactNameP);
            this.Controls.Add(this.lblContactNameP);
            this.Controls.Add(this.txtMailPostal);
            this.Controls.Add(this.txtMailCity);
            this.Controls.Add(this.lblMailProvince);
            this.Controls.Add(this.lblMailCity);
            this.Controls.Add(this.txtMailAddress2);
            this.Controls.Add(this.txtMailAddress1);
            this.Controls.Add(this.cboMailProvince);
            this.Controls.Add(this.lblMailPostal);
            this.Controls.Add(this.lblMailAddress2);
            this.Controls.Add(this.lblMailAddress1);
            this.Controls.Add(this.txtSitePostal);
            this.Controls.Add(this.txtSiteCity);
            this.Controls.Add(this.lblSiteProvince);
            this.Controls.Add(this.lblSiteCity);
            this.Controls.Add(this.chkDSFlag);
            this.Controls.Add(this.lblDSFlag);
            this.Controls.Add(this.txtSiteAddress2);
            this.Controls.Add(this.txtSiteAddress1);
            this.Controls.Add(this.cboReportProvince);
            this.Controls.Add(this.txtBatchYear);
            this.Controls.Add(this.cboInstNum);
            this.Controls.Add(this.chkFrecnhFlag);
            this.Controls.Add(this.cboSiteProvince);
            this.Controls.Add(this.lblReportProvince);
            this.Controls.Add(this.lblSitePostal);
            this.Controls.Add(this.lblFrenchFlag);
            this.Controls.Add(this.lblSiteAddress2);
            this.Controls.Add(this.lblSiteAddress1);
            this.Controls.Add(this.lblBatchYear);
            this.Controls.Add(this.lblInstNum);
            this.Name = "FC_SDS_CIHI_Institution";
            this.Size = new System.Drawing.Size(591, 685);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
