/*
 * Lets a user pick an institution, edit its MHRS contact details and turn them into one
 * fixed-width text record. Initialize must run first: it creates the validator and batch settings,
 * fills the five combo boxes from lookup data and reselects the institution saved in the user
 * settings. Picking an institution calls Fill, which builds a new FileElements set and copies its
 * named values into the controls; Keep copies them back under the same keys, and GetFileContent
 * reads only FileElements. Execute checks login, runs every field validator, checks the batch
 * sequence number, saves and then returns the record, or an empty string when any step fails.
 * Validator results go out through the MaintenanceMessageShow and MaintenanceMessageHide events,
 * and IsUpdated tracks unsaved edits.
 */
#region Namespace Imports

using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using LORLANIX.DataAccess; // cDatabaseManagement.GetData
using LORLANIX.ClassInterfaces; // ICoreController
using System;
using System.Globalization;
using LORLANIX.Common;

#endregion

namespace LORLANIX.WinRecs;
/// <summary>
/// Settings panel for the contact file; the host drives it through the IFileCreateSettingsPanel
/// members (Initialize, Clear, SyncSettings, Verify, Execute, Save, ControlSetFocus) and listens to
/// the two events below.
/// </summary>
public class FC_MHRS_CIHI_Contact : UserControl, IFileCreateSettingsPanel
{
    #region Events

    /// <summary>
    /// Raised by CheckMessage whenever a field validator reports a message to show, carrying the
    /// control name, message number and message text so the host can display it against the right
    /// field.
    /// </summary>
    public event MaintenanceMessageShowEvent MaintenanceMessageShow;
    /// <summary>
    /// Raised with only the message number when a validator passes, so the host can remove a
    /// message left over from an earlier validation pass.
    /// </summary>
    public event MaintenanceMessageHideEvent MaintenanceMessageHide;

    #endregion

    /// <summary>
    /// Builds the designer controls, then sets text limits and wires change handlers;
    /// CoreController and the validator stay null until Initialize is called.
    /// </summary>
    public FC_MHRS_CIHI_Contact()
    {
        this.InitializeComponent();
        // Start clean; every later change to a wired control flips this back to true through
        // EventShare_TextChanged.
        this.IsUpdated = false;

        // ---------------------------------------------------

        this.txtBatchYear.MaxLength = 4; // Fiscal year

        // Facility Information
        this.txtFacilityName.MaxLength = 50; // Institution or Facility group name
        // Both name boxes allow 50 characters, matching the 50-character slots they fill in
        // GetFileContent.
        this.txtSiteName.MaxLength = 50; // One of the Institutions in the same group as Facility name

        this.txtFacilityAddress1.MaxLength = 50; // Facility Street Address  Address 1
        this.txtFacilityAddress2.MaxLength = 50; // Facility Street Address Address 2
        // The box accepts 50 characters, but GetFileContent writes only the first 20 characters of
        // the city into the record.
        this.txtCity.MaxLength = 50;
        //this.cboProvince - DropDownList
        this.txtPostal.MaxLength = 6; // Facility Street Address - Postal Code

        // Four characters matches the four-character beds slot in the output record.
        this.txtBedsMOH.MaxLength = 4; // Designated # of MOH Beds

        //this.cboOwnership - DropDownList
        this.txtFacilityAdmin.MaxLength = 50; // Facility Administrator

        // Contact Information
        // Facility Administrator Coordinator - Name is the above text box

        // Phone
        this.txtAdminPhoneP.MaxLength = 10; // Should be 7 but ProgramAdministratorPhone1 from BIRT database describes it as 10 number 10 0101234567
        // Six characters matches the six-character extension slot written by GetFileContent for
        // every contact.
        this.txtAdminExt.MaxLength = 6; // Should be four numeric max four
        // Ten characters matches the ten-character phone and fax slots in the output record.
        this.txtAdminFax.MaxLength = 10; // Should be 7 but ProgramAdministratorFax from BIRT database describes it as 10 number 10 0101234567
        // Fifty characters matches the e-mail slot width in GetFileContent.
        this.txtAdminEMail.MaxLength = 50; // Says max chararcters but blank is okay

        // Site Coordinator Information
        this.txtSiteContact.MaxLength = 50;

        // Phone
        this.txtSitePhone.MaxLength = 10; // Should be 7 but ProgramAdministratorPhone1 from BIRT database describes  it as 10 number 10 0101234567
        // Same six-character width as the administrator extension and the output slot.
        this.txtSiteExt.MaxLength = 6; // May be up to four but has a length of six?
        this.txtSiteFax.MaxLength = 10; // Should be 7 but ProgramAdministratorFax from BIRT database describes it as 10 number 10 0101234567
        // Fifty characters matches the site e-mail slot in the output record.
        this.txtSiteEmail.MaxLength = 50;

        // Database Coordinator Information
        this.txtDBContact.MaxLength = 50;

        // Phone
        this.txtDBPhone.MaxLength = 10; // Should be 7 but ProgramAdministratorPhone1 from BIRT database describes it as 10 number 10 0101234567
        // Same six-character limit as the other two extension boxes.
        this.txtDBExt.MaxLength = 6; // Guide says four numbers and four letters max but example 4008 empty empty is not correct
        this.txtDBFax.MaxLength = 10; // Should be 7 but ProgramAdministratorFax from BIRT database describes it as 10 number 10 0101234567
        // Fifty characters matches the database e-mail slot in the output record.
        this.txtDBEmail.MaxLength = 50; // Says max chararcters but blank is okay

        // ---------------------------------------------------

        // Subscribed Events from Controls
        this.cboInstNum.SelectedIndexChanged += new EventHandler(this.cboInstNum_SelectedIndexChanged);
        // Watching the text as well as the selection lets a user erase the institution box to
        // reset the whole panel (see cboInstNum_TextChanged).
        this.cboInstNum.TextChanged += new EventHandler(this.cboInstNum_TextChanged);

        // Subscribed Events from EventShare
        this.txtBatchYear.TextChanged += new EventHandler(this.EventShare_TextChanged);

        // Facility Information
        this.txtFacilityName.TextChanged += new EventHandler(this.EventShare_TextChanged);

        // Every input shares one handler that only raises IsUpdated, so any typed or programmatic
        // change counts as an edit until Fill, Clear or Save reset the flag.
        this.txtSiteName.TextChanged += new EventHandler(this.EventShare_TextChanged);

        this.txtFacilityAddress1.TextChanged += new EventHandler(this.EventShare_TextChanged);
        this.txtFacilityAddress2.TextChanged += new EventHandler(this.EventShare_TextChanged);
        this.txtCity.TextChanged += new EventHandler(this.EventShare_TextChanged);
        // Combo boxes are watched through TextChanged, so choosing a different list item also
        // marks the panel as updated.
        this.cboProvince.TextChanged += new EventHandler(this.EventShare_TextChanged);
        this.txtPostal.TextChanged += new EventHandler(this.EventShare_TextChanged);

        this.txtBedsMOH.TextChanged += new EventHandler(this.EventShare_TextChanged);

        this.cboOwnership.TextChanged += new EventHandler(this.EventShare_TextChanged);
        this.txtFacilityAdmin.TextChanged += new EventHandler(this.EventShare_TextChanged);

        // Phone
        this.txtAdminPhoneP.TextChanged += new EventHandler(this.EventShare_TextChanged);
        this.txtAdminExt.TextChanged += new EventHandler(this.EventShare_TextChanged);
        this.txtAdminFax.TextChanged += new EventHandler(this.EventShare_TextChanged);
        this.txtAdminEMail.TextChanged += new EventHandler(this.EventShare_TextChanged);

        // Site Coordinator Information
        this.txtSiteContact.TextChanged += new EventHandler(this.EventShare_TextChanged);

        // Phone
        this.txtSitePhone.TextChanged += new EventHandler(this.EventShare_TextChanged);
        this.txtSiteExt.TextChanged += new EventHandler(this.EventShare_TextChanged);
        this.txtSiteFax.TextChanged += new EventHandler(this.EventShare_TextChanged);
        this.txtSiteEmail.TextChanged += new EventHandler(this.EventShare_TextChanged);

        // Database Coordinator Information
        this.txtDBContact.TextChanged += new EventHandler(this.EventShare_TextChanged);

        // Phone
        this.txtDBPhone.TextChanged += new EventHandler(this.EventShare_TextChanged);
        this.txtDBExt.TextChanged += new EventHandler(this.EventShare_TextChanged);
        this.txtDBFax.TextChanged += new EventHandler(this.EventShare_TextChanged);
        this.txtDBEmail.TextChanged += new EventHandler(this.EventShare_TextChanged);

        // The language and facility type combos are the last inputs; any input added later needs
        // the same subscription or its edits will not set IsUpdated.
        this.cboLanguage.TextChanged += new EventHandler(this.EventShare_TextChanged);
        this.cboFacilityType.TextChanged += new EventHandler(this.EventShare_TextChanged);
    }

    #region Properties

    private ToolTip ToolTip = new ToolTip();

    /// <summary>
    /// Set only by Initialize; FillInstitution, the validator and the batch settings all use it.
    /// </summary>
    private ICoreController CoreController { get; set; }
    /// <summary>
    /// Holds the named values for the institution currently shown; replaced on every Fill and null
    /// until the first institution is chosen, in which case Save returns false.
    /// </summary>
    private cFC_ContactFileElementsMHRS FileElements { get; set; }
    /// <summary>
    /// Created in Initialize; every v* wrapper forwards to it, so no validation can run before
    /// Initialize.
    /// </summary>
    private cFileContactValidateMHRS ValidateElements { get; set; }

    /// <summary>
    /// True after any edit to a wired control; cleared by Clear, Fill and a successful Save.
    /// </summary>
    public bool IsUpdated { get; private set; }

    /// <summary>
    /// Created in Initialize and filled once by SyncSettings; Execute and GetFileContent read its
    /// sequence number and institution values.
    /// </summary>
    public cBatchFileSettings BatchFileSettings { get; private set; }

    #endregion

    #region Public Methods

    /// <summary>
    /// Order matters: the validator and batch settings are created before the combos are filled,
    /// and the combos are filled before the saved institution is reselected, since that key can
    /// only be matched against items already in the list.
    /// </summary>
    public void Initialize(ICoreController coreController)
    {
        this.CoreController = coreController;
        this.ValidateElements = new cFileContactValidateMHRS(CoreController);

        // A new settings object starts in whatever state its constructor gives; SyncSettings
        // builds it only while its status is NotLoaded.
        this.BatchFileSettings = new cBatchFileSettings(coreController, eModuleType.MHRS);

        // Each Fill* method clears its combo first, so calling Initialize again reloads the lists
        // instead of appending duplicates.
        this.FillInstitution();
        this.FillProvince();
        this.FillOwnership();
        this.FillLanguage();
        this.FillFacilityType();

        // WR_UserSettings
        // Institution
        // fcInstNumMHRSF

        var lastInstitution = cCommonMethods.ParseInteger(this.CoreController.CoreControlDetail.User.UserSettings["fcInstNumMHRSF"]);
        // A parsed value of zero or less leaves the institution combo as it is; otherwise, if
        // reselecting changes the selected index, cboInstNum_SelectedIndexChanged loads that
        // institution's data.
        if (lastInstitution > 0)
        {
            cSetWinRecsComboBoxKey.Execute(this.cboInstNum, lastInstitution);
        }
    }

    /// <summary>
    /// Blanks every input; includeInst is false when the panel is reloaded for a chosen
    /// institution, so that selection survives, and true when the institution box itself was
    /// emptied.
    /// </summary>
    public void Clear(bool includeInst)
    {
        // Each assignment here fires EventShare_TextChanged when the text changes, which is why
        // the method ends by clearing IsUpdated.
        this.txtBatchYear.Text = "";

        this.txtFacilityName.Text = "";
        this.txtSiteName.Text = "";

        this.txtFacilityAddress1.Text = "";
        this.txtFacilityAddress2.Text = "";
        this.txtCity.Text = "";
        // Combo boxes are reset by key 0, while Fill sets them by value text.
        cSetWinRecsComboBoxKey.Execute(this.cboProvince, 0);
        this.txtPostal.Text = "";

        this.txtBedsMOH.Text = "";

        cSetWinRecsComboBoxKey.Execute(this.cboOwnership, 0);
        this.txtFacilityAdmin.Text = "";

        this.txtAdminPhoneP.Text = "";
        this.txtAdminExt.Text = "";
        this.txtAdminFax.Text = "";
        this.txtAdminEMail.Text = "";

        this.txtSiteContact.Text = "";

        this.txtSitePhone.Text = "";
        this.txtSiteExt.Text = "";
        this.txtSiteFax.Text = "";
        this.txtSiteEmail.Text = "";

        this.txtDBContact.Text = "";

        this.txtDBPhone.Text = "";
        this.txtDBExt.Text = "";
        this.txtDBFax.Text = "";
        this.txtDBEmail.Text = "";

        cSetWinRecsComboBoxKey.Execute(this.cboLanguage, 0);
        cSetWinRecsComboBoxKey.Execute(this.cboFacilityType, 0);

        if (includeInst)
        {
            // Resetting the institution combo here can raise its own change events, so cboInstNum
            // handlers may run again during this call.
            cSetWinRecsComboBoxKey.Execute(this.cboInstNum, 0);
        }

        // Placed last so the change handlers fired by the resets above do not leave the panel
        // marked as edited; FileElements is left untouched.
        this.IsUpdated = false;
    }

    /// <summary>
    /// Records whether this is a file create, then builds the batch settings the first time only;
    /// returns false only when no institution is selected.
    /// </summary>
    public bool SyncSettings(bool isCreate)
    {
        // Set on every call, even when the settings were already built earlier.
        this.BatchFileSettings.IsFileCreate = isCreate;

        // Once the settings are loaded, later calls keep the first institution and fiscal year,
        // even if the user has since changed them.
        if (this.BatchFileSettings.SettingStatus == eFileSettingStatus.NotLoaded)
        {
            // A missing institution shows the error window from CheckFileSettings and leaves the
            // settings unbuilt, so the next call tries again.
            if (!this.CheckFileSettings())
            {
                return false;
            }

            // The sequence name joins a fixed prefix, the fiscal year box and "FI": a year of 2023
            // gives "MHRS_Submit_Sequence_2023FI"; the year text is also passed twice more, with
            // the institution's key and display value from the combo.
            this.BatchFileSettings.Build(
                eFileCreateType.MHRS_CIHI_Facility,
                "MHRS_Submit_Sequence_" + txtBatchYear.Text + "FI",
                eEditLibrary.System,
                false,
                false,
                false,
                "",
                cGetWinRecsComboBoxKey.Execute(this.cboInstNum),
                cGetWinRecsComboBoxValue.Execute(this.cboInstNum),
                this.txtBatchYear.Text,
                this.txtBatchYear.Text,
                "FI",
                "",
                "",
                "",
                "",
                "",
                "\\MHRS\\Submit",
                eMaintenanceWorkType.FileMHRS_CIHI_Contact,
                                "FI");

            // Saves the built institution back under the user setting that Initialize reads, so
            // the next session reselects it.
            this.CoreController.CoreControlDetail.User.UserSettings["fcInstNumMHRSF"] = this.BatchFileSettings.InstitutionSystem.ToString();
        }

        return true;
    }

    /// <summary>
    /// Runs the same checks as Execute without saving or building output; a failed login check
    /// returns false before any field message is refreshed.
    /// </summary>
    public bool Verify()
    {
        if (!cCheckLogInStatus.GetInstance().Execute())
        {
            return false;
        }

        // Passing true makes a failed pass also show the summary error window.
        return this.Validation(true);
    }

    /// <summary>
    /// Each stage can stop the chain, and every failure returns an empty string, so callers cannot
    /// tell which stage failed from the result alone.
    /// </summary>
    public string Execute()
    {
        if (!cCheckLogInStatus.GetInstance().Execute())
        {
            return "";
        }

        // Validation also runs Keep, so FileElements already matches the screen before the
        // sequence check and save.
        if (!this.Validation(true))
        {
            return "";
        }

        // Checked after validation, so a rejected sequence number stops before anything is saved.
        if (!cCheckSequenceNumberOneFC.Execute(this.BatchFileSettings.SequenceNumber))
        {
            return "";
        }

        // Save comes first because it writes the screen values to FileElements and persists them
        // before GetFileContent reads them.
        if (this.Save())
        {
            return this.GetFileContent();
        }

        return "";
    }

    /// <summary>
    /// Public, so the host can store edits without validation; it needs a loaded FileElements with
    /// a nonzero RecordID.
    /// </summary>
    public bool Save()
    {
        if (this.FileElements == null || this.FileElements.RecordID == 0)
        {
            return false;
        }

        // Without this step the save would write whatever values Fill loaded, not the user's
        // edits.
        this.Keep(); // Move Screen Keyed fields into Detail File Elements

        cFC_SaveContactElements_MHRS.Execute(this.FileElements);

        // Cleared only after the save call returns; if it throws, the panel stays marked as
        // edited.
        this.IsUpdated = false;

        return true;
    }

    /// <summary>
    /// Looks only at this control's direct children; the first match by Name gets selection and
    /// focus, and an unknown name does nothing.
    /// </summary>
    public void ControlSetFocus(string controlName)
    {
        foreach (Control c in Controls)
        {
            if (c.Name == controlName)
            {
                c.Select();
                c.Focus();
                break;
            }
        }
    }

    #endregion

    #region Private Methods

    // Fill Institution Combo Box
    private void FillInstitution()
    {
        // Allow for a max of 500 items to be displayed in the dropdown
        this.cboInstNum.DropDownHeight = 500;

        // Cleared before loading, so a null or empty result leaves the institution list empty
        // rather than stale.
        this.cboInstNum.Items.Clear();

        // The module is passed as its enum number converted to text.
        var ds = cGetLookUpTable.Execute("INST_LookUp", ((int)eModuleType.MHRS).ToString(), this.CoreController);
        // A using block over a null reference is allowed in C#, so the null check inside still
        // runs and returns cleanly.
        using (ds)
        {
            if (ds == null)
            {
                return;
            }

            // Only the first table of the result is read here and in the other Fill* methods.
            if (ds.Tables[0].Rows.Count == 0)
            {
                return;
            }

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Columns 3 and 4 give the preferred label and value; both are trimmed before
                // testing.
                var label = dr[3].ToString().Trim();
                var value = dr[4].ToString().Trim();

                // If either preferred column is blank, both fall back together: a row with column
                // 3 "East" and an empty column 4 takes its label and value from columns 1 and 2.
                if (label.Length == 0 || value.Length == 0)
                {
                    label = dr[1].ToString().Trim();
                    value = dr[2].ToString().Trim();
                }

                // Column 0 becomes the numeric key; this key is what CheckFileSettings and the
                // selection handler test, while the value text goes to the validators.
                this.cboInstNum.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()),
                label, value));
            }
        }
    }

    /// <summary>
    /// Loads the province list the same way as the other Fill* methods, without the column fallback
    /// and without trimming.
    /// </summary>
    private void FillProvince()
    {
        // Allow for a max of 500 items to be displayed in the dropdown
        this.cboProvince.DropDownHeight = 500;

        this.cboProvince.Items.Clear();

        // Class: REPORTPROVINCE
        // 13 items - ProvCanada.DispPROVINCES
        // PROVINCE_IDX indexed on ProvCanada.DispPROVINCES

        var ds = cGetLookUpList.Execute("ReportingProvince", "");
        using (ds)
        {
            if (ds == null)
            {
                return;
            }

            if (ds.Tables[0].Rows.Count == 0)
            {
                return;
            }

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Key from column 0, label from column 1, value from column 2; the value text is
                // what Keep stores and what GetFileContent cuts to two characters.
                this.cboProvince.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()),
                dr[1].ToString(), dr[2].ToString()));
            }
        }
    }

    /// <summary>
    /// Ownership items use the same three-column layout; GetFileContent writes only the first
    /// character of the selected value.
    /// </summary>
    private void FillOwnership()
    {
        // Allow for a max of 500 items to be displayed in the dropdown
        this.cboOwnership.DropDownHeight = 500;

        this.cboOwnership.Items.Clear();

        var ds = cGetLookUpList.Execute("OwnershipMHRS", "");
        using (ds)
        {
            if (ds == null)
            {
                return;
            }

            if (ds.Tables[0].Rows.Count == 0)
            {
                return;
            }

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                this.cboOwnership.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()),
                dr[1].ToString(), dr[2].ToString()));
            }
        }
    }

    /// <summary>
    /// Language items use the same layout; the selected value fills a three-character slot in the
    /// record.
    /// </summary>
    private void FillLanguage()
    {
        // Allow for a max of 500 items to be displayed in the dropdown
        this.cboLanguage.DropDownHeight = 500;

        this.cboLanguage.Items.Clear();

        var ds = cGetLookUpList.Execute("LanguageMHRS", "");
        using (ds)
        {
            if (ds == null)
            {
                return;
            }

            if (ds.Tables[0].Rows.Count == 0)
            {
                return;
            }

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                this.cboLanguage.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()),
                dr[1].ToString(), dr[2].ToString()));
            }
        }
    }

    /// <summary>
    /// Facility type items use the same layout; only the first character of the value reaches the
    /// record.
    /// </summary>
    private void FillFacilityType()
    {
        // Allow for a max of 500 items to be displayed in the dropdown
        this.cboFacilityType.DropDownHeight = 500;

        this.cboFacilityType.Items.Clear();

        var ds = cGetLookUpList.Execute("FacilityTypeMHRS", "");
        using (ds)
        {
            if (ds == null)
            {
                return;
            }

            if (ds.Tables[0].Rows.Count == 0)
            {
                return;
            }

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                this.cboFacilityType.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()),
                dr[1].ToString(), dr[2].ToString()));
            }
        }
    }

    /// <summary>
    /// Used by both SyncSettings and Validation; a key of zero or less means no institution, and
    /// the error window appears even when Validation was called with showMessage false.
    /// </summary>
    private bool CheckFileSettings()
    {
        if (cGetWinRecsComboBoxKey.Execute(this.cboInstNum) <= 0)
        {
            cShowMessageWindow.Execute(eMessageType.Error, "Cannot create CIHI MHRS Contact Information file without Institution Number");
            return false;
        }

        return true;
    }

    /// <summary>
    /// Reloads the panel for one institution: clear, build fresh elements, copy them into the
    /// controls, refresh field messages, then mark the panel clean.
    /// </summary>
    private void Fill(long institution)
    {
        // Clears without touching the institution combo, since that selection triggered this load.
        this.Clear(false);

        // A new element set replaces the previous one, so nothing from the last institution
        // carries over into Save or GetFileContent.
        this.FileElements = new cFC_ContactFileElementsMHRS(this.CoreController, institution);

        cFC_BuildContactElements_MHRS.Execute(this.FileElements, institution);

        // These keys must match those in Keep and GetFileContent; renaming one in only one place
        // would lose that field.
        this.txtBatchYear.Text = this.FileElements["FiscalYear"];

        this.txtFacilityName.Text = this.FileElements["MHRS_CI_FacilityName"];
        this.txtSiteName.Text = this.FileElements["MHRS_CI_SiteName"];

        this.txtFacilityAddress1.Text = this.FileElements["MHRS_CI_FacAddressLine1"];
        this.txtFacilityAddress2.Text = this.FileElements["MHRS_CI_FacAddressLine2"];
        this.txtCity.Text = this.FileElements["MHRS_CI_FacCity"];
        // Combo boxes are set by matching value text rather than key.
        cSetWinRecsComboBoxValue.Execute(cboProvince, this.FileElements["MHRS_CI_FacProvince"]);
        this.txtPostal.Text = this.FileElements["MHRS_CI_FacPostal"];

        this.txtBedsMOH.Text = this.FileElements["MHRS_CI_NumberBeds"];

        cSetWinRecsComboBoxValue.Execute(cboOwnership, this.FileElements["MHRS_CI_Ownership"]);
        this.txtFacilityAdmin.Text = this.FileElements["MHRS_CI_FacAdmin"];

        // Administrator
        this.txtAdminPhoneP.Text = this.FileElements["MHRS_CI_AdminPhone"];
        this.txtAdminExt.Text = this.FileElements["MHRS_CI_AdminExt"];
        this.txtAdminFax.Text = this.FileElements["MHRS_CI_AdminFax"];
        this.txtAdminEMail.Text = this.FileElements["MHRS_CI_AdminEmail"];

        // Site Coordinator
        this.txtSiteContact.Text = this.FileElements["MHRS_CI_SiteCoord"];

        this.txtSitePhone.Text = this.FileElements["MHRS_CI_SitePhone"];
        this.txtSiteExt.Text = this.FileElements["MHRS_CI_SiteExt"];
        this.txtSiteFax.Text = this.FileElements["MHRS_CI_SiteFax"];
        this.txtSiteEmail.Text = this.FileElements["MHRS_CI_SiteEmail"];

        //Database Coordinator
        // EDS (Electronic Data Submission) Coordinator
        this.txtDBContact.Text = this.FileElements["MHRS_CI_Database"];

        this.txtDBPhone.Text = this.FileElements["MHRS_CI_DatabasePhone"];
        this.txtDBExt.Text = this.FileElements["MHRS_CI_DatabaseExt"];
        this.txtDBFax.Text = this.FileElements["MHRS_CI_DatabaseFax"];
        this.txtDBEmail.Text = this.FileElements["MHRS_CI_DatabaseEmail"];

        cSetWinRecsComboBoxValue.Execute(this.cboLanguage, this.FileElements["MHRS_CI_PrefLanguage"]);
        cSetWinRecsComboBoxValue.Execute(this.cboFacilityType, this.FileElements["MHRS_CI_FacilityType"]);

        // Runs every check quietly so messages for stored values appear as soon as an institution
        // loads; no summary window is shown, and Keep inside it writes the control values straight
        // back into FileElements.
        this.Validation(false);

        // Last, because each assignment above fired the change handler and set the flag.
        this.IsUpdated = false;
    }

    /// <summary>
    /// Copies every control into FileElements under the same keys Fill reads; FileElements must
    /// already be set by Fill, and the return value is always true.
    /// </summary>
    private bool Keep()
    {

        this.FileElements["FiscalYear"] = this.txtBatchYear.Text;

        this.FileElements["MHRS_CI_FacilityName"] = this.txtFacilityName.Text;
        this.FileElements["MHRS_CI_SiteName"] = this.txtSiteName.Text;

        this.FileElements["MHRS_CI_FacAddressLine1"] = this.txtFacilityAddress1.Text;
        this.FileElements["MHRS_CI_FacAddressLine2"] = this.txtFacilityAddress2.Text;
        this.FileElements["MHRS_CI_FacCity"] = this.txtCity.Text;
        // Combo boxes store their selected value text, not their numeric key.
        this.FileElements["MHRS_CI_FacProvince"] = cGetWinRecsComboBoxValue.Execute(this.cboProvince);
        this.FileElements["MHRS_CI_FacPostal"] = this.txtPostal.Text;

        this.FileElements["MHRS_CI_NumberBeds"] = this.txtBedsMOH.Text;

        this.FileElements["MHRS_CI_Ownership"] = cGetWinRecsComboBoxValue.Execute(this.cboOwnership);
        this.FileElements["MHRS_CI_FacAdmin"] = this.txtFacilityAdmin.Text;

        // Administrator
        this.FileElements["MHRS_CI_AdminPhone"] = this.txtAdminPhoneP.Text;
        this.FileElements["MHRS_CI_AdminExt"] = this.txtAdminExt.Text;
        this.FileElements["MHRS_CI_AdminFax"] = this.txtAdminFax.Text;
        this.FileElements["MHRS_CI_AdminEmail"] = this.txtAdminEMail.Text;

        // Site Coordinator
        this.FileElements["MHRS_CI_SiteCoord"] = this.txtSiteContact.Text;

        this.FileElements["MHRS_CI_SitePhone"] = this.txtSitePhone.Text;
        this.FileElements["MHRS_CI_SiteExt"] = this.txtSiteExt.Text;
        this.FileElements["MHRS_CI_SiteFax"] = this.txtSiteFax.Text;
        this.FileElements["MHRS_CI_SiteEmail"] = this.txtSiteEmail.Text;

        //Database Coordinator
        // EDS (Electronic Data Submission) Coordinator
        this.FileElements["MHRS_CI_Database"] = this.txtDBContact.Text;

        this.FileElements["MHRS_CI_DatabasePhone"] = this.txtDBPhone.Text;
        this.FileElements["MHRS_CI_DatabaseExt"] = this.txtDBExt.Text;
        this.FileElements["MHRS_CI_DatabaseFax"] = this.txtDBFax.Text;
        this.FileElements["MHRS_CI_DatabaseEmail"] = this.txtDBEmail.Text;

        this.FileElements["MHRS_CI_PrefLanguage"] = cGetWinRecsComboBoxValue.Execute(this.cboLanguage);
        this.FileElements["MHRS_CI_FacilityType"] = cGetWinRecsComboBoxValue.Execute(this.cboFacilityType);

        return true;
    }

    /// <summary>
    /// Builds one fixed-width record: each text field is right-padded with spaces and then cut to
    /// its slot, so a long value is truncated and a short one filled out.
    /// </summary>
    private string GetFileContent()
    {
        // A zero institution gives the same empty result that Execute uses for every failure.
        if (this.BatchFileSettings.InstitutionSystem == 0)
        {
            return "";
        }

        var sbFileCreate = new StringBuilder();

        // Facility Information

        // Record Type
        sbFileCreate.Append("2 ");

        // Account Number = Record ID
        sbFileCreate.Append("0000000000");

        // Instuition Number is the Facility Number
        // The 5 digit number assigned by MOH
        sbFileCreate.Append(cCommonMethods.Left(this.BatchFileSettings.InstitutionDisplay.PadRight(5, ' '), 5));

        // Alpha num 50
        sbFileCreate.Append(cCommonMethods.Left(this.FileElements["MHRS_CI_FacilityName"].PadRight(50, ' '), 50));

        // Example of the pad-then-cut pattern: "North Site" becomes those 10 characters plus 40
        // spaces, and a 60-character name keeps only its first 50.
        sbFileCreate.Append(cCommonMethods.Left(this.FileElements["MHRS_CI_SiteName"].PadRight(50, ' '), 50));

        sbFileCreate.Append(cCommonMethods.Left(this.FileElements["MHRS_CI_FacAddressLine1"].PadRight(50, ' '), 50));

        sbFileCreate.Append(cCommonMethods.Left(this.FileElements["MHRS_CI_FacAddressLine2"].PadRight(50, ' '), 50));

        // The city slot is 20 characters; "Ottawa" is followed by 14 spaces.
        sbFileCreate.Append(cCommonMethods.Left(this.FileElements["MHRS_CI_FacCity"].PadRight(20, ' '), 20));

        // 2 letters
        sbFileCreate.Append(cCommonMethods.Left(this.FileElements["MHRS_CI_FacProvince"].PadRight(2, ' '), 2));

        // Postal code fills six characters exactly, padded if shorter.
        sbFileCreate.Append(cCommonMethods.Left(this.FileElements["MHRS_CI_FacPostal"].PadRight(6, ' '), 6));

        // 4 Digits
        sbFileCreate.Append(cCommonMethods.Left(this.FileElements["MHRS_CI_NumberBeds"].PadRight(4, ' '), 4));

        // 1 Digit
        sbFileCreate.Append(cCommonMethods.Left(this.FileElements["MHRS_CI_Ownership"], 1));

        // Fixed five-character literal written between the ownership code and the administrator
        // name.
        sbFileCreate.Append("M0044");

        // Facility Administrator
        sbFileCreate.Append(cCommonMethods.Left(this.FileElements["MHRS_CI_FacAdmin"].PadRight(50, ' '), 50));

        // Phone, extension, fax and e-mail use widths 10, 6, 10 and 50 for each of the three
        // contacts in turn.
        sbFileCreate.Append(cCommonMethods.Left(this.FileElements["MHRS_CI_AdminPhone"].PadRight(10, ' '), 10));

        sbFileCreate.Append(cCommonMethods.Left(this.FileElements["MHRS_CI_AdminExt"].PadRight(6, ' '), 6));

        sbFileCreate.Append(cCommonMethods.Left(this.FileElements["MHRS_CI_AdminFax"].PadRight(10, ' '), 10));

        sbFileCreate.Append(cCommonMethods.Left(this.FileElements["MHRS_CI_AdminEmail"].PadRight(50, ' '), 50));

        // Site Coordinator
        sbFileCreate.Append(cCommonMethods.Left(this.FileElements["MHRS_CI_SiteCoord"].PadRight(50, ' '), 50));

        // Site coordinator block, same widths as the administrator block.
        sbFileCreate.Append(cCommonMethods.Left(this.FileElements["MHRS_CI_SitePhone"].PadRight(10, ' '), 10));

        sbFileCreate.Append(cCommonMethods.Left(this.FileElements["MHRS_CI_SiteExt"].PadRight(6, ' '), 6));

        sbFileCreate.Append(cCommonMethods.Left(this.FileElements["MHRS_CI_SiteFax"].PadRight(10, ' '), 10));

        sbFileCreate.Append(cCommonMethods.Left(this.FileElements["MHRS_CI_SiteEmail"].PadRight(50, ' '), 50));


        // Database Coordinator
        sbFileCreate.Append(cCommonMethods.Left(this.FileElements["MHRS_CI_Database"].PadRight(50, ' '), 50));

        // Database contact block, same widths again.
        sbFileCreate.Append(cCommonMethods.Left(this.FileElements["MHRS_CI_DatabasePhone"].PadRight(10, ' '), 10));

        sbFileCreate.Append(cCommonMethods.Left(this.FileElements["MHRS_CI_DatabaseExt"].PadRight(6, ' '), 6));

        sbFileCreate.Append(cCommonMethods.Left(this.FileElements["MHRS_CI_DatabaseFax"].PadRight(10, ' '), 10));

        // The language slot after this e-mail is three characters wide.
        sbFileCreate.Append(cCommonMethods.Left(this.FileElements["MHRS_CI_DatabaseEmail"].PadRight(50, ' '), 50));

        // Preferred Language of Correspondance - Three characters
        sbFileCreate.Append(cCommonMethods.Left(this.FileElements["MHRS_CI_PrefLanguage"].PadRight(3, ' '), 3));

        // Facility Type - 1 Char
        sbFileCreate.Append(cCommonMethods.Left(this.FileElements["MHRS_CI_FacilityType"], 1));

        // Ends with the creation date as eight digits, year then month then day, taken from the
        // local clock; the invariant culture keeps the digits in the Gregorian form whatever the
        // user's locale.
        sbFileCreate.Append(DateTime.Now.ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo));

        // With one-character ownership and facility type values the record is 645 characters;
        // these two fields are cut but not padded, so an empty value makes the record shorter and
        // shifts what follows.
        return sbFileCreate.ToString();
    }

    /// <summary>
    /// Runs every field check and returns false if any failed; checks are not short-circuited, so
    /// all field messages are shown or hidden in one pass.
    /// </summary>
    private bool Validation(bool showMessage)
    {
        var isError = false;

        // Without an institution no field check runs and no field message is refreshed.
        if (!this.CheckFileSettings())
        {
            return false;
        }

        // Copies the screen into FileElements up front, so Save and GetFileContent later work on
        // the same values that were checked.
        this.Keep();

        // FIRST CHECK TO SEE IF ALPHA, MAXLENGTH and OTHERS HAVE BEEN DONE BY THE txtBox BEING USED
        // ie - END DATE.

        // If there are no errors on the control then go to MaintenanceMessages

        // AB1000 Cannot generate HEAD file. FiscalYear must be present
        if (!this.vFiscalYear())
        {
            // A failure only sets the flag; the remaining checks still run.
            isError = true;
        }

        // AA90112 FiscalYear must be a valid NUMERIC
        if (!this.vFiscalYear_IsNumeric())
        {
            isError = true;
        }

        // AB5000 Cannot generate CIHI DAD MHRS Submission files without entering instiution number

        if (!this.vFacilityNumber_AA4_Mandatory())
        {
            // The three institution checks read the combo's value text, not its numeric key.
            isError = true;
        }

        if (!this.vFacilityNumber_1A_MaxLength())
        {
            isError = true;
        }

        if (!this.vFacilityNumber_1A_Valid())
        {
            isError = true;
        }

        if (!this.vFacilityName_FP1_Mandatory())
        {
            isError = true;
        }

        if (!this.vFacilityName_FP1_MaxLength())
        {
            isError = true;
        }

        if (!this.vSiteName_FP2_MaxLength())
        {
            isError = true;
        }

        if (!this.vFacilityStreetAddress1_FP3a_Mandatory())
        {
            isError = true;
        }

        if (!this.vFacilityStreetAddress1_FP3a_MaxLength())
        {
            isError = true;
        }

        if (!this.vFacilityStreetAddress2_FP3b_MaxLength())
        {
            isError = true;
        }

        if (!this.vCity_FP3c_Mandatory())
        {
            isError = true;
        }

        if (!this.vCity_FP3c_MaxLength())
        {
            isError = true;
        }

        if (!this.vProvince_FP3d_Mandatory())
        {
            isError = true;
        }

        if (!this.vProvince_FP3d_MaxLength())
        {
            isError = true;
        }

        if (!this.vProvince_FP3d_Valid())
        {
            // Province validity is the one check here that also receives the institution value.
            isError = true;
        }

        if (!this.vPostalCode_FP3e_Mandatory())
        {
            isError = true;
        }

        if (!this.vPostalCode_FP3e_MaxLength())
        {
            isError = true;
        }

        if (!this.vPostalCode_FP3e_Valid())
        {
            isError = true;
        }

        if (!this.vPostalCode_FP3e_FirstDigit())
        {
            // Four separate postal code checks run, each able to raise its own message.
            isError = true;
        }

        if (!this.vDesignatedNumberOfMOHBeds_FP4_Mandatory())
        {
            isError = true;
        }

        if (!this.vDesignatedNumberOfMOHBeds_FP4_MaxLength())
        {
            isError = true;
        }

        if (!this.vDesignatedNumberOfMOHBeds_FP4_Valid())
        {
            isError = true;
        }

        if (!this.vDesignatedNumberOfMOHBeds_FP4_Numeric())
        {
            isError = true;
        }

        if (!this.vOwnership_FP5_Mandatory())
        {
            isError = true;
        }

        if (!this.vOwnership_FP5_MaxLength())
        {
            isError = true;
        }

        if (!this.vOwnership_FP5_Numeric())
        {
            isError = true;
        }

        if (!this.vOwnership_FP5_Valid())
        {
            isError = true;
        }

        if (!this.vFacilityAdministrator_FP7a_Mandatory())
        {
            isError = true;
        }

        if (!this.vFacilityAdministrator_FP7a_MaxLength())
        {
            isError = true;
        }

        if (!this.vAdministratorPhoneNumber_FP7b_Mandatory())
        {
            isError = true;
        }

        if (!this.vAdministratorPhoneNumber_FP7b_MaxLength())
        {
            isError = true;
        }

        if (!this.vAdministratorPhoneNumber_FP7b_Numeric())
        {
            isError = true;
        }

        // AB70116
        if (!this.vAdministratorPhoneNumber_FP7b_Valid())
        {
            isError = true;
        }

        if (!this.vAdministratorPhoneExtension_FP7c_MaxLength())
        {
            isError = true;
        }

        if (!this.vAdministratorPhoneExtension_FP7c_Numeric())
        {
            isError = true;
        }

        if (!this.vAdministratorPhoneExtension_FP7c_Valid())
        {
            isError = true;
        }

        if (!this.vAdministratorFaxNumber_FP7d_MaxLength())
        {
            isError = true;
        }

        if (!this.vAdministratorFaxNumber_FP7d_Numeric())
        {
            isError = true;
        }

        if (!this.vAdministratorFaxNumber_FP7d_Valid())
        {
            isError = true;
        }

        if (!this.vCoordinatorEmail_FP7e_Mandatory())
        {
            isError = true;
        }

        if (!this.vCoordinatorEmail_FP7e_MaxLength())
        {
            isError = true;
        }

        if (!this.vCoordinatorEmail_FP7e_Valid())
        {
            isError = true;
        }

        // AB70117 - Site Coordinator (Optional)
        // Mandatory

        if (!this.vSiteCoordinatorContact_FP8a_Mandatory())
        {
            isError = true;
        }

        if (!this.vSiteCoordinatorContact_FP8a_MaxLength())
        {
            isError = true;
        }

        if (!this.vSiteCoordinatorPhoneNumber_FP8b_Mandatory())
        {
            isError = true;
        }

        if (!this.vSiteCoordinatorPhoneNumber_FP8b_MaxLength())
        {
            isError = true;
        }

        if (!this.vSiteCoordinatorPhoneNumber_FP8b_Numeric())
        {
            isError = true;
        }

        if (!this.vSiteCoordinatorPhoneNumber_FP8b_Valid())
        {
            isError = true;
        }

        if (!this.vSiteCoordinatorExtensionNumber_FP8c_MaxLength())
        {
            isError = true;
        }

        if (!this.vSiteCoordinatorExtensionNumber_FP8c_Numeric())
        {
            isError = true;
        }

        if (!this.vSiteCoordinatorExtensionNumber_FP8c_Valid())
        {
            isError = true;
        }

        if (!this.vSiteCoordinatorFaxNumber_FP8d_MaxLength())
        {
            isError = true;
        }

        if (!this.vSiteCoordinatorFaxNumber_FP8d_Numeric())
        {
            isError = true;
        }

        if (!this.vSiteCoordinatorFaxNumber_FP8d_Valid())
        {
            isError = true;
        }

        if (!this.vSiteCoordinatorEmail_FP8e_Mandatory())
        {
            isError = true;
        }

        if (!this.vSiteCoordinatorEmail_FP8e_MaxLength())
        {
            isError = true;
        }

        if (!this.vSiteCoordinatorEmail_FP8e_Valid())
        {
            isError = true;
        }

        // AB70118
        //  Database Contact - Mandatory

        if (!this.vDatabaseContact_FP9a_Mandatory())
        {
            isError = true;
        }

        if (!this.vDatabaseContact_FP9a_MaxLength())
        {
            isError = true;
        }

        // AB70119
        if (!this.vDatabasePhoneNumber_FP9b_Mandatory())
        {
            isError = true;
        }

        if (!this.vDatabasePhoneNumber_FP9b_MaxLength())
        {
            isError = true;
        }

        if (!this.vDatabasePhoneNumber_FP9b_Numeric())
        {
            isError = true;
        }

        if (!this.vDatabasePhoneNumber_FP9b_Valid())
        {
            isError = true;
        }

        if (!this.vDatabaseExtension_FP9c_MaxLength())
        {
            isError = true;
        }

        if (!this.vDatabaseExtension_FP9c_Numeric())
        {
            isError = true;
        }

        if (!this.vDatabaseExtension_FP9c_Valid())
        {
            isError = true;
        }

        if (!this.vDatabaseFaxNumber_FP9d_MaxLength())
        {
            isError = true;
        }

        if (!this.vDatabaseFaxNumber_FP9d_Numeric())
        {
            isError = true;
        }

        if (!this.vDatabaseFaxNumber_FP9d_Valid())
        {
            isError = true;
        }

        if (!this.vSecondaryDataSubmissionEmailAddress_FP9e_Mandatory())
        {
            isError = true;
        }

        if (!this.vSecondaryDataSubmissionEmailAddress_FP9e_MaxLength())
        {
            isError = true;
        }

        if (!this.vSecondaryDataSubmissionEmailAddress_FP9e_Valid())
        {
            isError = true;
        }

        // AB70120

        if (!this.vPreferredLanguageOfCorrespondence_FP10_Mandatory())
        {
            isError = true;
        }

        if (!this.vPreferredLanguageOfCorrespondence_FP10_MaxLength())
        {
            isError = true;
        }

        if (!this.vPreferredLanguageOfCorrespondence_FP10_Valid())
        {
            isError = true;
        }

        if (!this.vFacilityType_FP11_Mandatory())
        {
            isError = true;
        }

        if (!this.vFacilityType_FP11_Valid())
        {
            isError = true;
        }

        // The summary window is shown only for Verify and Execute; Fill passes false and relies on
        // the field messages alone.
        if (isError)
        {
            if (showMessage)
            {
                cShowMessageWindow.Execute(eMessageType.Error, "Cannot create CIHI MHRS Contact Information file until all errors have been corrected ");
            }

            return false;
        }

        return true;
    }

    /// <summary>
    /// Turns a validator result into an event and a pass flag: a message to show raises the show
    /// event and returns false, otherwise the message number is hidden and true is returned.
    /// </summary>
    private bool CheckMessage(cMaintenanceMessage message)
    {

        if (message.ShowMessage)
        {
            this.OnMaintenanceMessageShow(message);
            return false;
        }
        else
        {
            // Hiding on every pass lets a corrected field clear the message raised on an earlier
            // run.
            this.OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }
    }

    private bool vFiscalYear()
    {

        // Each wrapper reads the live control text, not FileElements, and passes the field's label
        // text along with the value.
        return this.CheckMessage(this.ValidateElements.vFiscalYear(this.txtBatchYear.Text, this.lblBatchYear.Text));
    }

    private bool vFiscalYear_IsNumeric()
    {

        return this.CheckMessage(this.ValidateElements.vFiscalYearIsNumeric(this.txtBatchYear.Text, this.lblBatchYear.Text));
    }

    // Use current Record ID. Ignore base institution
    private bool vFacilityNumber_AA4_Mandatory()
    {

        // Reads the institution's value text from the combo, while CheckFileSettings tests its
        // key.
        return this.CheckMessage(this.ValidateElements.vFacilityNumber_AA4_Mandatory(cGetWinRecsComboBoxValue.Execute(this.cboInstNum), this.lblInstNum.Text));
    }

    // Use current Record ID. Ignore base institution
    private bool vFacilityNumber_1A_MaxLength()
    {

        return this.CheckMessage(this.ValidateElements.vFacilityNumber_1A_MaxLength(cGetWinRecsComboBoxValue.Execute(this.cboInstNum), this.lblInstNum.Text));
    }

    // Use current Record ID. Ignore base institution
    private bool vFacilityNumber_1A_Valid()
    {

        return this.CheckMessage(this.ValidateElements.vFacilityNumber_1A_Valid(cGetWinRecsComboBoxValue.Execute(this.cboInstNum), this.lblInstNum.Text));
    }

    private bool vFacilityName_FP1_Mandatory()
    {

        return this.CheckMessage(this.ValidateElements.vFacilityName_FP1_Mandatory(this.txtFacilityName.Text, this.lblFacilityName.Text));
    }

    private bool vFacilityName_FP1_MaxLength()
    {

        return this.CheckMessage(this.ValidateElements.vFacilityName_FP1_MaxLength(this.txtFacilityName.Text, this.lblFacilityName.Text));
    }

    // Site name is the institution name that is different from the facility group name
    private bool vSiteName_FP2_MaxLength()
    {

        return this.CheckMessage(this.ValidateElements.vSiteName_FP2_MaxLength(this.txtSiteName.Text, this.lblSiteName.Text));
    }

    // Facility Street Address Address Line 1
    private bool vFacilityStreetAddress1_FP3a_Mandatory()
    {

        return this.CheckMessage(this.ValidateElements.vFacilityStreetAddress1_FP3a_Mandatory(this.txtFacilityAddress1.Text, this.lblFacilityAddress1.Text));
    }

    private bool vFacilityStreetAddress1_FP3a_MaxLength()
    {

        return this.CheckMessage(this.ValidateElements.vFacilityStreetAddress1_FP3a_MaxLength(this.txtFacilityAddress1.Text, this.lblFacilityAddress1.Text));
    }

    // Facility Street Address Line 2 (Optional)
    private bool vFacilityStreetAddress2_FP3b_MaxLength()
    {

        return this.CheckMessage(this.ValidateElements.vFacilityStreetAddress2_FP3b_MaxLength(this.txtFacilityAddress2.Text, this.lblFacilityAddress2.Text));
    }

    private bool vCity_FP3c_Mandatory()
    {

        return this.CheckMessage(this.ValidateElements.vCity_FP3c_Mandatory(this.txtCity.Text, this.lblCity.Text));
    }

    private bool vCity_FP3c_MaxLength()
    {

        return this.CheckMessage(this.ValidateElements.vCity_FP3c_MaxLength(this.txtCity.Text, this.lblCity.Text));
    }

    // CIHI Table: Provinces and territories of Canada (AB 70103)
    private bool vProvince_FP3d_Mandatory()
    {

        return this.CheckMessage(this.ValidateElements.vProvince_FP3d_Mandatory(cGetWinRecsComboBoxValue.Execute(this.cboProvince), this.lblProvince.Text));
    }

    private bool vProvince_FP3d_MaxLength()
    {

        return this.CheckMessage(this.ValidateElements.vProvince_FP3d_MaxLength(cGetWinRecsComboBoxValue.Execute(this.cboProvince), this.lblProvince.Text));
    }

    private bool vProvince_FP3d_Valid()
    {

        // Passes both the province value and the institution value, so a change to either can
        // change this result.
        return this.CheckMessage(this.ValidateElements.vProvince_FP3d_Valid(cGetWinRecsComboBoxValue.Execute(this.cboProvince), cGetWinRecsComboBoxValue.Execute(this.cboInstNum), this.lblProvince.Text));
    }

    private bool vPostalCode_FP3e_Mandatory()
    {

        return this.CheckMessage(this.ValidateElements.vPostalCode_FP3e_Mandatory(this.txtPostal.Text, this.lblPostal.Text));
    }

    private bool vPostalCode_FP3e_MaxLength()
    {

        return this.CheckMessage(this.ValidateElements.vPostalCode_FP3e_MaxLength(this.txtPostal.Text, this.lblPostal.Text));
    }

    private bool vPostalCode_FP3e_Valid()
    {

        return this.CheckMessage(this.ValidateElements.vPostalCode_FP3e_Valid(this.txtPostal.Text, this.lblPostal.Text));
    }

    private bool vPostalCode_FP3e_FirstDigit()
    {

        return this.CheckMessage(this.ValidateElements.vPostalCode_FP3e_FirstDigit(this.txtPostal.Text, this.lblPostal.Text));
    }

    private bool vDesignatedNumberOfMOHBeds_FP4_Mandatory()
    {

        return this.CheckMessage(this.ValidateElements.vDesignatedNumberOfMOHBeds_FP4_Mandatory(this.txtBedsMOH.Text, this.lblBedsMOH.Text));
    }

    private bool vDesignatedNumberOfMOHBeds_FP4_MaxLength()
    {

        return this.CheckMessage(this.ValidateElements.vDesignatedNumberOfMOHBeds_FP4_MaxLength(this.txtBedsMOH.Text, this.lblBedsMOH.Text));
    }

    private bool vDesignatedNumberOfMOHBeds_FP4_Valid()
    {

        return this.CheckMessage(this.ValidateElements.vDesignatedNumberOfMOHBeds_FP4_Valid(this.txtBedsMOH.Text, this.lblBedsMOH.Text));
    }

    private bool vDesignatedNumberOfMOHBeds_FP4_Numeric()
    {

        return this.CheckMessage(this.ValidateElements.vDesignatedNumberOfMOHBeds_FP4_Numeric(this.txtBedsMOH.Text, this.lblBedsMOH.Text));
    }

    private bool vOwnership_FP5_Mandatory()
    {

        // The four ownership checks all read the selected value text of the combo.
        return this.CheckMessage(this.ValidateElements.vOwnership_FP5_Mandatory(cGetWinRecsComboBoxValue.Execute(this.cboOwnership), this.lblOwnership.Text));
    }

    private bool vOwnership_FP5_MaxLength()
    {

        return this.CheckMessage(this.ValidateElements.vOwnership_FP5_MaxLength(cGetWinRecsComboBoxValue.Execute(this.cboOwnership), this.lblOwnership.Text));
    }

    private bool vOwnership_FP5_Numeric()
    {

        return this.CheckMessage(this.ValidateElements.vOwnership_FP5_Numeric(cGetWinRecsComboBoxValue.Execute(this.cboOwnership), this.lblOwnership.Text));
    }

    private bool vOwnership_FP5_Valid()
    {

        return this.CheckMessage(this.ValidateElements.vOwnership_FP5_Valid(cGetWinRecsComboBoxValue.Execute(this.cboOwnership), this.lblOwnership.Text));
    }

    private bool vFacilityAdministrator_FP7a_Mandatory()
    {

        return this.CheckMessage(this.ValidateElements.vFacilityAdministrator_FP7a_Mandatory(this.txtFacilityAdmin.Text, this.lblFacilityAdmin.Text));
    }

    private bool vFacilityAdministrator_FP7a_MaxLength()
    {

        return this.CheckMessage(this.ValidateElements.vFacilityAdministrator_FP7a_MaxLength(this.txtFacilityAdmin.Text, this.lblFacilityAdmin.Text));
    }

    private bool vAdministratorPhoneNumber_FP7b_Mandatory()
    {

        return this.CheckMessage(this.ValidateElements.vAdministratorPhoneNumber_FP7b_Mandatory(this.txtAdminPhoneP.Text, this.lblAdminPhone.Text));
    }

    private bool vAdministratorPhoneNumber_FP7b_MaxLength()
    {

        return this.CheckMessage(this.ValidateElements.vAdministratorPhoneNumber_FP7b_MaxLength(this.txtAdminPhoneP.Text, this.lblAdminPhone.Text));
    }

    private bool vAdministratorPhoneNumber_FP7b_Numeric()
    {

        return this.CheckMessage(this.ValidateElements.vAdministratorPhoneNumber_FP7b_Numeric(this.txtAdminPhoneP.Text, this.lblAdminPhone.Text));
    }

    private bool vAdministratorPhoneNumber_FP7b_Valid()
    {

        return this.CheckMessage(this.ValidateElements.vAdministratorPhoneNumber_FP7b_Valid(this.txtAdminPhoneP.Text, this.lblAdminPhone.Text));
    }

    private bool vAdministratorPhoneExtension_FP7c_MaxLength()
    {

        return this.CheckMessage(this.ValidateElements.vAdministratorPhoneExtension_FP7c_MaxLength(this.txtAdminExt.Text, this.lblAdmimExt.Text));
    }

    private bool vAdministratorPhoneExtension_FP7c_Numeric()
    {

        return this.CheckMessage(this.ValidateElements.vAdministratorPhoneExtension_FP7c_Numeric(this.txtAdminExt.Text, this.lblAdmimExt.Text));
    }

    private bool vAdministratorPhoneExtension_FP7c_Valid()
    {

        return this.CheckMessage(this.ValidateElements.vAdministratorPhoneExtension_FP7c_Valid(this.txtAdminExt.Text, this.lblAdmimExt.Text));
    }

    private bool vAdministratorFaxNumber_FP7d_MaxLength()
    {

        return this.CheckMessage(this.ValidateElements.vAdministratorFaxNumber_FP7d_MaxLength(this.txtAdminFax.Text, this.lblAdminFax.Text));
    }

    private bool vAdministratorFaxNumber_FP7d_Numeric()
    {

        return this.CheckMessage(this.ValidateElements.vAdministratorFaxNumber_FP7d_Numeric(this.txtAdminFax.Text, this.lblAdminFax.Text));
    }

    private bool vAdministratorFaxNumber_FP7d_Valid()
    {

        return this.CheckMessage(this.ValidateElements.vAdministratorFaxNumber_FP7d_Valid(this.txtAdminFax.Text, this.lblAdminFax.Text));
    }

    private bool vCoordinatorEmail_FP7e_Mandatory()
    {

        // The three wrappers named for the coordinator e-mail call the administrator e-mail
        // validators on the administrator e-mail box.
        return this.CheckMessage(this.ValidateElements.vAdministratorEmail_FP7e_Mandatory(this.txtAdminEMail.Text, this.lblAdminEMail.Text));
    }

    private bool vCoordinatorEmail_FP7e_MaxLength()
    {

        return this.CheckMessage(this.ValidateElements.vAdministratorEmail_FP7e_MaxLength(this.txtAdminEMail.Text, this.lblAdminEMail.Text));
    }

    private bool vCoordinatorEmail_FP7e_Valid()
    {

        return this.CheckMessage(this.ValidateElements.vAdministratorEmail_FP7e_Valid(this.txtAdminEMail.Text, this.lblAdminEMail.Text));
    }

    private bool vSiteCoordinatorContact_FP8a_Mandatory()
    {

        // Site coordinator checks read the site boxes and label texts in the same pattern as the
        // administrator checks.
        return this.CheckMessage(this.ValidateElements.vSiteCoordinatorContact_FP8a_Mandatory(this.txtSiteContact.Text, this.lblSiteContact.Text));
    }

    private bool vSiteCoordinatorContact_FP8a_MaxLength()
    {

        return this.CheckMessage(this.ValidateElements.vSiteCoordinatorContact_FP8a_MaxLength(this.txtSiteContact.Text, this.lblSiteContact.Text));
    }

    private bool vSiteCoordinatorPhoneNumber_FP8b_Mandatory()
    {

        return this.CheckMessage(this.ValidateElements.vSiteCoordinatorPhoneNumber_FP8b_Mandatory(this.txtSitePhone.Text, this.lblSitePhone.Text));
    }

    private bool vSiteCoordinatorPhoneNumber_FP8b_MaxLength()
    {

        return this.CheckMessage(this.ValidateElements.vSiteCoordinatorPhoneNumber_FP8b_MaxLength(this.txtSitePhone.Text, this.lblSitePhone.Text));
    }

    private bool vSiteCoordinatorPhoneNumber_FP8b_Numeric()
    {

        return this.CheckMessage(this.ValidateElements.vSiteCoordinatorPhoneNumber_FP8b_Numeric(this.txtSitePhone.Text, this.lblSitePhone.Text));
    }

    private bool vSiteCoordinatorPhoneNumber_FP8b_Valid()
    {

        return this.CheckMessage(this.ValidateElements.vSiteCoordinatorPhoneNumber_FP8b_Valid(this.txtSitePhone.Text, this.lblSitePhone.Text));
    }

    private bool vSiteCoordinatorExtensionNumber_FP8c_MaxLength()
    {

        return this.CheckMessage(this.ValidateElements.vSiteCoordinatorExtensionNumber_FP8c_MaxLength(this.txtSiteExt.Text, this.lblSiteExt.Text));
    }

    private bool vSiteCoordinatorExtensionNumber_FP8c_Numeric()
    {

        return this.CheckMessage(this.ValidateElements.vSiteCoordinatorExtensionNumber_FP8c_Numeric(this.txtSiteExt.Text, this.lblSiteExt.Text));
    }

    private bool vSiteCoordinatorExtensionNumber_FP8c_Valid()
    {

        return this.CheckMessage(this.ValidateElements.vSiteCoordinatorExtensionNumber_FP8c_Valid(this.txtSiteExt.Text, this.lblSiteExt.Text));
    }

    private bool vSiteCoordinatorFaxNumber_FP8d_MaxLength()
    {

        return this.CheckMessage(this.ValidateElements.vSiteCoordinatorFaxNumber_FP8d_MaxLength(this.txtSiteFax.Text, this.lblSiteFax.Text));
    }

    private bool vSiteCoordinatorFaxNumber_FP8d_Numeric()
    {

        return this.CheckMessage(this.ValidateElements.vSiteCoordinatorFaxNumber_FP8d_Numeric(this.txtSiteFax.Text, this.lblSiteFax.Text));
    }

    private bool vSiteCoordinatorFaxNumber_FP8d_Valid()
    {

        return this.CheckMessage(this.ValidateElements.vSiteCoordinatorFaxNumber_FP8d_Valid(this.txtSiteFax.Text, this.lblSiteFax.Text));
    }

    private bool vSiteCoordinatorEmail_FP8e_Mandatory()
    {

        return this.CheckMessage(this.ValidateElements.vSiteCoordinatorEmail_FP8e_Mandatory(this.txtSiteEmail.Text, this.lblSiteEmail.Text));
    }

    private bool vSiteCoordinatorEmail_FP8e_MaxLength()
    {

        return this.CheckMessage(this.ValidateElements.vSiteCoordinatorEmail_FP8e_MaxLength(this.txtSiteEmail.Text, this.lblSiteEmail.Text));
    }

    private bool vSiteCoordinatorEmail_FP8e_Valid()
    {

        return this.CheckMessage(this.ValidateElements.vSiteCoordinatorEmail_FP8e_Valid(this.txtSiteEmail.Text, this.lblSiteEmail.Text));
    }

    // Database Contact

    private bool vDatabaseContact_FP9a_Mandatory()
    {

        // Database contact checks follow the same pattern on the database boxes.
        return this.CheckMessage(this.ValidateElements.vDatabaseContact_FP9a_Mandatory(this.txtDBContact.Text, this.lblDBContact.Text));
    }

    private bool vDatabaseContact_FP9a_MaxLength()
    {

        return this.CheckMessage(this.ValidateElements.vDatabaseContact_FP9a_MaxLength(this.txtDBContact.Text, this.lblDBContact.Text));
    }

    private bool vDatabasePhoneNumber_FP9b_Mandatory()
    {

        return this.CheckMessage(this.ValidateElements.vDatabasePhoneNumber_FP9b_Mandatory(this.txtDBPhone.Text, this.lblDBPhone.Text));
    }

    private bool vDatabasePhoneNumber_FP9b_MaxLength()
    {

        return this.CheckMessage(this.ValidateElements.vDatabasePhoneNumber_FP9b_MaxLength(this.txtDBPhone.Text, this.lblDBPhone.Text));
    }

    private bool vDatabasePhoneNumber_FP9b_Numeric()
    {

        return this.CheckMessage(this.ValidateElements.vDatabasePhoneNumber_FP9b_Numeric(this.txtDBPhone.Text, this.lblDBPhone.Text));
    }

    private bool vDatabasePhoneNumber_FP9b_Valid()
    {

        return this.CheckMessage(this.ValidateElements.vDatabasePhoneNumber_FP9b_Valid(this.txtDBPhone.Text, this.lblDBPhone.Text));
    }

    private bool vDatabaseExtension_FP9c_MaxLength()
    {

        return this.CheckMessage(this.ValidateElements.vDatabaseExtension_FP9c_MaxLength(this.txtDBExt.Text, this.lblDBExt.Text));
    }

    private bool vDatabaseExtension_FP9c_Numeric()
    {

        return this.CheckMessage(this.ValidateElements.vDatabaseExtension_FP9c_Numeric(this.txtDBExt.Text, this.lblDBExt.Text));
    }

    private bool vDatabaseExtension_FP9c_Valid()
    {

        return this.CheckMessage(this.ValidateElements.vDatabaseExtension_FP9c_Valid(this.txtDBExt.Text, this.lblDBExt.Text));
    }

    private bool vDatabaseFaxNumber_FP9d_MaxLength()
    {

        return this.CheckMessage(this.ValidateElements.vDatabaseFaxNumber_FP9d_MaxLength(this.txtDBFax.Text, this.lblDBFax.Text));
    }

    private bool vDatabaseFaxNumber_FP9d_Numeric()
    {

        return this.CheckMessage(this.ValidateElements.vDatabaseFaxNumber_FP9d_Numeric(this.txtDBFax.Text, this.lblDBFax.Text));
    }

    private bool vDatabaseFaxNumber_FP9d_Valid()
    {

        return this.CheckMessage(this.ValidateElements.vDatabaseFaxNumber_FP9d_Valid(this.txtDBFax.Text, this.lblDBFax.Text));
    }

    private bool vSecondaryDataSubmissionEmailAddress_FP9e_Mandatory()
    {

        // These three wrappers check the database e-mail box.
        return this.CheckMessage(this.ValidateElements.vSecondaryDataSubmissionEmailAddress_FP9e_Mandatory(this.txtDBEmail.Text, this.lblDBEmail.Text));
    }

    private bool vSecondaryDataSubmissionEmailAddress_FP9e_MaxLength()
    {

        return this.CheckMessage(this.ValidateElements.vSecondaryDataSubmissionEmailAddress_FP9e_MaxLength(this.txtDBEmail.Text, this.lblDBEmail.Text));
    }

    private bool vSecondaryDataSubmissionEmailAddress_FP9e_Valid()
    {

        return this.CheckMessage(this.ValidateElements.vSecondaryDataSubmissionEmailAddress_FP9e_Valid(this.txtDBEmail.Text, this.lblDBEmail.Text));
    }

    private bool vPreferredLanguageOfCorrespondence_FP10_Mandatory()
    {

        // Language checks read the selected value text of the language combo.
        return this.CheckMessage(this.ValidateElements.vPreferredLanguageOfCorrespondence_FP10_Mandatory(cGetWinRecsComboBoxValue.Execute(this.cboLanguage), this.lblLanguage.Text));
    }

    private bool vPreferredLanguageOfCorrespondence_FP10_MaxLength()
    {

        return this.CheckMessage(this.ValidateElements.vPreferredLanguageOfCorrespondence_FP10_MaxLength(cGetWinRecsComboBoxValue.Execute(this.cboLanguage), this.lblLanguage.Text));
    }

    private bool vPreferredLanguageOfCorrespondence_FP10_Valid()
    {

        return this.CheckMessage(this.ValidateElements.vPreferredLanguageOfCorrespondence_FP10_Valid(cGetWinRecsComboBoxValue.Execute(this.cboLanguage), this.lblLanguage.Text));
    }

    private bool vFacilityType_FP11_Mandatory()
    {

        // Facility type has a mandatory check and a validity check, but no length check here.
        return this.CheckMessage(this.ValidateElements.vFacilityType_FP11_Mandatory(cGetWinRecsComboBoxValue.Execute(this.cboFacilityType), this.lblFacilityType.Text));
    }

    private bool vFacilityType_FP11_Valid()
    {

        return this.CheckMessage(this.ValidateElements.vFacilityType_FP11_Valid(cGetWinRecsComboBoxValue.Execute(this.cboFacilityType), this.lblFacilityType.Text));
    }

    /// <summary>
    /// Treats Enter like Tab so the user can move through the fields in TabIndex order.
    /// </summary>
    protected override bool ProcessKeyPreview(ref Message m)
    {

        // Only a key-down message (0x100) carrying the Enter key moves focus.
        if ((m.Msg == 0x100 && (int) m.WParam == (int) Keys.Enter))
        {
            // Moves focus forward in tab order.
            this.ProcessTabKey(true);
        }

        // The base call still runs, so the key keeps its normal handling after the focus move.
        return base.ProcessKeyPreview(ref m);
    }

    /// <summary>
    /// Unpacks a validator message into the three values the show event carries.
    /// </summary>
    private void OnMaintenanceMessageShow(cMaintenanceMessage maintenanceMessage)
    {

        this.OnMaintenanceMessageShow(maintenanceMessage.ControlName, maintenanceMessage.MessageNumber, maintenanceMessage.MessageText);
    }

    /// <summary>
    /// With no subscribers the message is dropped and nothing else happens.
    /// </summary>
    private void OnMaintenanceMessageShow(string maintenanceInputControl, string messageKey, string messageText)
    {

        if (MaintenanceMessageShow != null)
        {
            MaintenanceMessageShow(maintenanceInputControl, messageKey, messageText);
        }
    }

    /// <summary>
    /// With no subscribers nothing happens.
    /// </summary>
    private void OnMaintenanceMessageHide(string messageKey)
    {

        if (MaintenanceMessageHide != null)
        {
            MaintenanceMessageHide(messageKey);
        }
    }

    /// <summary>
    /// Key 0 means no institution, so the fields are cleared but the combo is left alone; any other
    /// key reloads the panel through Fill.
    /// </summary>
    private void cboInstNum_SelectedIndexChanged(object sender, EventArgs e)
    {

        // The integer key widens to the long that Fill takes.
        var instNum = cGetWinRecsComboBoxKey.Execute(this.cboInstNum);

        if (instNum == 0)
        {
            this.Clear(false);
        }
        else
        {
            Fill(instNum);
        }
    }

    /// <summary>
    /// Clears the whole panel, institution included, only when the combo text is empty or just
    /// spaces; any other text change is ignored here.
    /// </summary>
    private void cboInstNum_TextChanged(object sender, EventArgs e)
    {

        if (this.cboInstNum.Text.Trim().Length > 0)
        {
            return;
        }

        // Need to clear everything on this page without clearing the control that was used to reset the text
        this.Clear(true);
    }

    /// <summary>
    /// Shared by every input; it only flags unsaved changes and does not validate.
    /// </summary>
    private void EventShare_TextChanged(object sender, EventArgs e)
    {
        this.IsUpdated = true;
    }
    #endregion

    #region Windows Form Designer generated code
    /// <summary>
    /// Disposes the designer component container when present, then the base control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private System.ComponentModel.IContainer components;

    // NOTE: The following procedure is required by the Windows Form Designer
    // It can be modified using the Windows Form Designer.  
    // Do not modify it using the code editor.

#pragma warning disable CA1051 // Do not declare visible instance fields
    private Label lblInstNum;
    /// <summary>
    /// Label texts are passed to the validators with each value.
    /// </summary>
    private Label lblBatchYear;
    private Label lblFacilityAddress2;
    private Label lblFacilityAddress1;
    private Label lblPostal;
    private ComboBox cboProvince;
    /// <summary>
    /// The institution combo drives loading: its selection and text events call Fill and Clear.
    /// </summary>
    private ComboBox cboInstNum;
    private TextBox txtBatchYear;
    private TextBox txtFacilityAddress1;
    private TextBox txtFacilityAddress2;
    private TextBox txtPostal;
    private TextBox txtCity;
    private Label lblProvince;
    private Label lblCity;
    private TextBox txtAdminEMail;
    private Label lblAdminEMail;
    private TextBox txtAdminExt;
    private TextBox txtAdminPhoneP;
    /// <summary>
    /// Caption for the administrator extension, passed to the three extension validators.
    /// </summary>
    private Label lblAdmimExt;
    private Label lblAdminPhone;
    private TextBox txtFacilityAdmin;
    private Label lblFacilityAdmin;
    private Label lblLanguage;
    private ComboBox cboLanguage;
    private TextBox txtFacilityName;
    private Label lblFacilityName;
    private TextBox txtSiteName;
    private Label lblSiteName;
    private TextBox txtBedsMOH;
    private Label lblBedsMOH;
    private Label lblOwnership;
    private ComboBox cboOwnership;
    private TextBox txtAdminFax;
    private Label lblAdminFax;
    private TextBox txtSiteFax;
    private Label lblSiteFax;
    private TextBox txtSiteEmail;
    private Label lblSiteEmail;
    private TextBox txtSiteExt;
    private TextBox txtSitePhone;
    private Label lblSiteExt;
    private TextBox txtSiteContact;
    private Label lblSiteContact;
    private Label lblSitePhone;
    private TextBox txtDBFax;
    private Label lblDBFax;
    private TextBox txtDBEmail;
    private Label lblDBEmail;
    private TextBox txtDBExt;
    private TextBox txtDBPhone;
    private Label lblDBExt;
    private Label lblDBPhone;
    private TextBox txtDBContact;
    private Label lblDBContact;
    private Label lblFacilityType;
    private ComboBox cboFacilityType;
#pragma warning restore CA1051 // Do not declare visible instance fields

    /// <summary>
    /// Designer layout; TabIndex runs from 0 to 57 in screen order, labels on even numbers and
    /// inputs on odd, which sets the order Enter follows through ProcessKeyPreview.
    /// </summary>
    private void InitializeComponent()
    {
        this.lblInstNum = new Label();
        this.lblBatchYear = new Label();
        this.lblFacilityAddress2 = new Label();
        this.lblFacilityAddress1 = new Label();
        this.lblPostal = new Label();
        this.cboProvince = new ComboBox();
        this.cboInstNum = new ComboBox();
        this.txtBatchYear = new TextBox();
        this.txtFacilityAddress1 = new TextBox();
        this.txtFacilityAddress2 = new TextBox();
        this.txtPostal = new TextBox();
        this.txtCity = new TextBox();
        this.lblProvince = new Label();
        this.lblCity = new Label();
        this.txtAdminEMail = new TextBox();
        this.lblAdminEMail = new Label();
        this.txtAdminExt = new TextBox();
        this.txtAdminPhoneP = new TextBox();
        this.lblAdmimExt = new Label();
        this.lblAdminPhone = new Label();
        this.txtFacilityAdmin = new TextBox();
        this.lblFacilityAdmin = new Label();
        this.lblLanguage = new Label();
        this.cboLanguage = new ComboBox();
        this.txtFacilityName = new TextBox();
        this.lblFacilityName = new Label();
        this.txtSiteName = new TextBox();
        this.lblSiteName = new Label();
        this.txtBedsMOH = new TextBox();
        this.lblBedsMOH = new Label();
        this.lblOwnership = new Label();
        this.cboOwnership = new ComboBox();
        this.txtAdminFax = new TextBox();
        this.lblAdminFax = new Label();
        this.txtSiteFax = new TextBox();
        this.lblSiteFax = new Label();
        this.txtSiteEmail = new TextBox();
        this.lblSiteEmail = new Label();
        this.txtSiteExt = new TextBox();
        this.txtSitePhone = new TextBox();
        this.lblSiteExt = new Label();
        this.lblSitePhone = new Label();
        this.txtSiteContact = new TextBox();
        this.lblSiteContact = new Label();
        this.txtDBFax = new TextBox();
        this.lblDBFax = new Label();
        this.txtDBEmail = new TextBox();
        this.lblDBEmail = new Label();
        this.txtDBExt = new TextBox();
        this.txtDBPhone = new TextBox();
        this.lblDBExt = new Label();
        this.lblDBPhone = new Label();
        this.txtDBContact = new TextBox();
        this.lblDBContact = new Label();
        this.lblFacilityType = new Label();
        this.cboFacilityType = new ComboBox();
        this.SuspendLayout();
        // 
        // lblInstNum
        // 
        this.lblInstNum.AutoSize = true;
        this.lblInstNum.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblInstNum.Location = new Point(0, 12);
        this.lblInstNum.Name = "lblInstNum";
        this.lblInstNum.Size = new Size(110, 13);
        this.lblInstNum.TabIndex = 0;
        this.lblInstNum.Text = "Institution Number";
        // 
        // lblBatchYear
        // 
        this.lblBatchYear.AutoSize = true;
        this.lblBatchYear.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblBatchYear.Location = new Point(3, 40);
        this.lblBatchYear.Name = "lblBatchYear";
        this.lblBatchYear.Size = new Size(70, 13);
        this.lblBatchYear.TabIndex = 4;
        this.lblBatchYear.Text = "Fiscal Year";
        // 
        // lblFacilityAddress2
        // 
        this.lblFacilityAddress2.AutoSize = true;
        this.lblFacilityAddress2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblFacilityAddress2.Location = new Point(3, 144);
        this.lblFacilityAddress2.Name = "lblFacilityAddress2";
        this.lblFacilityAddress2.Size = new Size(145, 13);
        this.lblFacilityAddress2.TabIndex = 12;
        this.lblFacilityAddress2.Text = "Facility Street Address 2";
        // 
        // lblFacilityAddress1
        // 
        this.lblFacilityAddress1.AutoSize = true;
        this.lblFacilityAddress1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblFacilityAddress1.Location = new Point(3, 118);
        this.lblFacilityAddress1.Name = "lblFacilityAddress1";
        this.lblFacilityAddress1.Size = new Size(145, 13);
        this.lblFacilityAddress1.TabIndex = 10;
        this.lblFacilityAddress1.Text = "Facility Street Address 1";
        // 
        // lblPostal
        // 
        this.lblPostal.AutoSize = true;
        this.lblPostal.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblPostal.Location = new Point(3, 223);
        this.lblPostal.Name = "lblPostal";
        this.lblPostal.Size = new Size(75, 13);
        this.lblPostal.TabIndex = 18;
        this.lblPostal.Text = "Postal Code";
        // 
        // cboProvince
        // 
        this.cboProvince.FormattingEnabled = true;
        this.cboProvince.Location = new Point(222, 192);
        this.cboProvince.Name = "cboProvince";
        this.cboProvince.Size = new Size(322, 21);
        this.cboProvince.TabIndex = 17;
        // 
        // cboInstNum
        // 
        this.cboInstNum.FormattingEnabled = true;
        this.cboInstNum.Location = new Point(222, 8);
        this.cboInstNum.Name = "cboInstNum";
        this.cboInstNum.Size = new Size(322, 21);
        this.cboInstNum.TabIndex = 1;
        // 
        // txtBatchYear
        // 
        this.txtBatchYear.Location = new Point(222, 36);
        this.txtBatchYear.Name = "txtBatchYear";
        this.txtBatchYear.Size = new Size(46, 20);
        this.txtBatchYear.TabIndex = 5;
        // 
        // txtFacilityAddress1
        // 
        this.txtFacilityAddress1.Location = new Point(222, 114);
        this.txtFacilityAddress1.Name = "txtFacilityAddress1";
        this.txtFacilityAddress1.Size = new Size(322, 20);
        this.txtFacilityAddress1.TabIndex = 11;
        // 
        // txtFacilityAddress2
        // 
        this.txtFacilityAddress2.Location = new Point(222, 140);
        this.txtFacilityAddress2.Name = "txtFacilityAddress2";
        this.txtFacilityAddress2.Size = new Size(322, 20);
        this.txtFacilityAddress2.TabIndex = 13;
        // 
        // txtPostal
        // 
        this.txtPostal.Location = new Point(222, 219);
        this.txtPostal.Name = "txtPostal";
        this.txtPostal.Size = new Size(53, 20);
        this.txtPostal.TabIndex = 19;
        // 
        // txtCity
        // 
        this.txtCity.Location = new Point(222, 166);
        this.txtCity.Name = "txtCity";
        this.txtCity.Size = new Size(231, 20);
        this.txtCity.TabIndex = 15;
        // 
        // lblProvince
        // 
        this.lblProvince.AutoSize = true;
        this.lblProvince.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblProvince.Location = new Point(3, 196);
        this.lblProvince.Name = "lblProvince";
        this.lblProvince.Size = new Size(57, 13);
        this.lblProvince.TabIndex = 16;
        this.lblProvince.Text = "Province";
        // 
        // lblCity
        // 
        this.lblCity.AutoSize = true;
        this.lblCity.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblCity.Location = new Point(3, 170);
        this.lblCity.Name = "lblCity";
        this.lblCity.Size = new Size(28, 13);
        this.lblCity.TabIndex = 14;
        this.lblCity.Text = "City";
        // 
        // txtAdminEMail
        // 
        this.txtAdminEMail.Location = new Point(222, 402);
        this.txtAdminEMail.Name = "txtAdminEMail";
        this.txtAdminEMail.Size = new Size(322, 20);
        this.txtAdminEMail.TabIndex = 33;
        // 
        // lblAdminEMail
        // 
        this.lblAdminEMail.AutoSize = true;
        this.lblAdminEMail.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblAdminEMail.Location = new Point(3, 406);
        this.lblAdminEMail.Name = "lblAdminEMail";
        this.lblAdminEMail.Size = new Size(163, 13);
        this.lblAdminEMail.TabIndex = 32;
        this.lblAdminEMail.Text = "Administrator Email Address";
        // 
        // txtAdminExt
        // 
        this.txtAdminExt.Location = new Point(222, 350);
        this.txtAdminExt.Name = "txtAdminExt";
        this.txtAdminExt.Size = new Size(53, 20);
        this.txtAdminExt.TabIndex = 29;
        // 
        // txtAdminPhoneP
        // 
        this.txtAdminPhoneP.Location = new Point(222, 324);
        this.txtAdminPhoneP.Name = "txtAdminPhoneP";
        this.txtAdminPhoneP.Size = new Size(79, 20);
        this.txtAdminPhoneP.TabIndex = 27;
        // 
        // lblAdmimExt
        // 
        this.lblAdmimExt.AutoSize = true;
        this.lblAdmimExt.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblAdmimExt.Location = new Point(3, 354);
        this.lblAdmimExt.Name = "lblAdmimExt";
        this.lblAdmimExt.Size = new Size(179, 13);
        this.lblAdmimExt.TabIndex = 28;
        this.lblAdmimExt.Text = "Administrator Phone Extension";
        // 
        // lblAdminPhone
        // 
        this.lblAdminPhone.AutoSize = true;
        this.lblAdminPhone.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblAdminPhone.Location = new Point(3, 328);
        this.lblAdminPhone.Name = "lblAdminPhone";
        this.lblAdminPhone.Size = new Size(167, 13);
        this.lblAdminPhone.TabIndex = 26;
        this.lblAdminPhone.Text = "Administrator Phone Number";
        // 
        // txtFacilityAdmin
        // 
        this.txtFacilityAdmin.Location = new Point(222, 298);
        this.txtFacilityAdmin.Name = "txtFacilityAdmin";
        this.txtFacilityAdmin.Size = new Size(231, 20);
        this.txtFacilityAdmin.TabIndex = 25;
        // 
        // lblFacilityAdmin
        // 
        this.lblFacilityAdmin.AutoSize = true;
        this.lblFacilityAdmin.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblFacilityAdmin.Location = new Point(3, 302);
        this.lblFacilityAdmin.Name = "lblFacilityAdmin";
        this.lblFacilityAdmin.Size = new Size(124, 13);
        this.lblFacilityAdmin.TabIndex = 24;
        this.lblFacilityAdmin.Text = "Facility Administrator";
        // 
        // lblLanguage
        // 
        this.lblLanguage.AutoSize = true;
        this.lblLanguage.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblLanguage.Location = new Point(3, 693);
        this.lblLanguage.Name = "lblLanguage";
        this.lblLanguage.Size = new Size(215, 13);
        this.lblLanguage.TabIndex = 54;
        this.lblLanguage.Text = "Preferred Language Correspondence";
        // 
        // cboLanguage
        // 
        this.cboLanguage.FormattingEnabled = true;
        this.cboLanguage.Location = new Point(222, 689);
        this.cboLanguage.Name = "cboLanguage";
        this.cboLanguage.Size = new Size(322, 21);
        this.cboLanguage.TabIndex = 55;
        // 
        // txtFacilityName
        // 
        this.txtFacilityName.Location = new Point(222, 62);
        this.txtFacilityName.Name = "txtFacilityName";
        this.txtFacilityName.Size = new Size(322, 20);
        this.txtFacilityName.TabIndex = 7;
        // 
        // lblFacilityName
        // 
        this.lblFacilityName.AutoSize = true;
        this.lblFacilityName.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblFacilityName.Location = new Point(3, 66);
        this.lblFacilityName.Name = "lblFacilityName";
        this.lblFacilityName.Size = new Size(83, 13);
        this.lblFacilityName.TabIndex = 6;
        this.lblFacilityName.Text = "Facility Name";
        // 
        // txtSiteName
        // 
        this.txtSiteName.Location = new Point(222, 88);
        this.txtSiteName.Name = "txtSiteName";
        this.txtSiteName.Size = new Size(322, 20);
        this.txtSiteName.TabIndex = 9;
        // 
        // lblSiteName
        // 
        this.lblSiteName.AutoSize = true;
        this.lblSiteName.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblSiteName.Location = new Point(3, 92);
        this.lblSiteName.Name = "lblSiteName";
        this.lblSiteName.Size = new Size(65, 13);
        this.lblSiteName.TabIndex = 8;
        this.lblSiteName.Text = "Site Name";
        // 
        // txtBedsMOH
        // 
        this.txtBedsMOH.Location = new Point(222, 245);
        this.txtBedsMOH.Name = "txtBedsMOH";
        this.txtBedsMOH.Size = new Size(53, 20);
        this.txtBedsMOH.TabIndex = 21;
        // 
        // lblBedsMOH
        // 
        this.lblBedsMOH.AutoSize = true;
        this.lblBedsMOH.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblBedsMOH.Location = new Point(3, 249);
        this.lblBedsMOH.Name = "lblBedsMOH";
        this.lblBedsMOH.Size = new Size(197, 13);
        this.lblBedsMOH.TabIndex = 20;
        this.lblBedsMOH.Text = "Designated Number of MOH Beds";
        // 
        // lblOwnership
        // 
        this.lblOwnership.AutoSize = true;
        this.lblOwnership.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblOwnership.Location = new Point(3, 275);
        this.lblOwnership.Name = "lblOwnership";
        this.lblOwnership.Size = new Size(66, 13);
        this.lblOwnership.TabIndex = 22;
        this.lblOwnership.Text = "Ownership";
        // 
        // cboOwnership
        // 
        this.cboOwnership.FormattingEnabled = true;
        this.cboOwnership.Location = new Point(222, 271);
        this.cboOwnership.Name = "cboOwnership";
        this.cboOwnership.Size = new Size(322, 21);
        this.cboOwnership.TabIndex = 23;
        // 
        // txtAdminFax
        // 
        this.txtAdminFax.Location = new Point(222, 376);
        this.txtAdminFax.Name = "txtAdminFax";
        this.txtAdminFax.Size = new Size(79, 20);
        this.txtAdminFax.TabIndex = 31;
        // 
        // lblAdminFax
        // 
        this.lblAdminFax.AutoSize = true;
        this.lblAdminFax.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblAdminFax.Location = new Point(3, 380);
        this.lblAdminFax.Name = "lblAdminFax";
        this.lblAdminFax.Size = new Size(151, 13);
        this.lblAdminFax.TabIndex = 30;
        this.lblAdminFax.Text = "Administrator Fax Number";
        // 
        // txtSiteFax
        // 
        this.txtSiteFax.Location = new Point(222, 507);
        this.txtSiteFax.Name = "txtSiteFax";
        this.txtSiteFax.Size = new Size(79, 20);
        this.txtSiteFax.TabIndex = 41;
        // 
        // lblSiteFax
        // 
        this.lblSiteFax.AutoSize = true;
        this.lblSiteFax.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblSiteFax.Location = new Point(3, 511);
        this.lblSiteFax.Name = "lblSiteFax";
        this.lblSiteFax.Size = new Size(169, 13);
        this.lblSiteFax.TabIndex = 40;
        this.lblSiteFax.Text = "Site Coordinator Fax Number";
        // 
        // txtSiteEmail
        // 
        this.txtSiteEmail.Location = new Point(222, 533);
        this.txtSiteEmail.Name = "txtSiteEmail";
        this.txtSiteEmail.Size = new Size(322, 20);
        this.txtSiteEmail.TabIndex = 43;
        // 
        // lblSiteEmail
        // 
        this.lblSiteEmail.AutoSize = true;
        this.lblSiteEmail.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblSiteEmail.Location = new Point(3, 537);
        this.lblSiteEmail.Name = "lblSiteEmail";
        this.lblSiteEmail.Size = new Size(181, 13);
        this.lblSiteEmail.TabIndex = 42;
        this.lblSiteEmail.Text = "Site Coordinator Email Address";
        // 
        // txtSiteExt
        // 
        this.txtSiteExt.Location = new Point(222, 481);
        this.txtSiteExt.Name = "txtSiteExt";
        this.txtSiteExt.Size = new Size(53, 20);
        this.txtSiteExt.TabIndex = 39;
        // 
        // txtSitePhone
        // 
        this.txtSitePhone.Location = new Point(222, 455);
        this.txtSitePhone.Name = "txtSitePhone";
        this.txtSitePhone.Size = new Size(79, 20);
        this.txtSitePhone.TabIndex = 37;
        // 
        // lblSiteExt
        // 
        this.lblSiteExt.AutoSize = true;
        this.lblSiteExt.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblSiteExt.Location = new Point(3, 485);
        this.lblSiteExt.Name = "lblSiteExt";
        this.lblSiteExt.Size = new Size(197, 13);
        this.lblSiteExt.TabIndex = 38;
        this.lblSiteExt.Text = "Site Coordinator Phone Extension";
        // 
        // lblSitePhone
        // 
        this.lblSitePhone.AutoSize = true;
        this.lblSitePhone.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblSitePhone.Location = new Point(3, 459);
        this.lblSitePhone.Name = "lblSitePhone";
        this.lblSitePhone.Size = new Size(185, 13);
        this.lblSitePhone.TabIndex = 36;
        this.lblSitePhone.Text = "Site Coordinator Phone Number";
        // 
        // txtSiteContact
        // 
        this.txtSiteContact.Location = new Point(222, 429);
        this.txtSiteContact.Name = "txtSiteContact";
        this.txtSiteContact.Size = new Size(231, 20);
        this.txtSiteContact.TabIndex = 35;
        // 
        // lblSiteContact
        // 
        this.lblSiteContact.AutoSize = true;
        this.lblSiteContact.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblSiteContact.Location = new Point(3, 433);
        this.lblSiteContact.Name = "lblSiteContact";
        this.lblSiteContact.Size = new Size(146, 13);
        this.lblSiteContact.TabIndex = 34;
        this.lblSiteContact.Text = "Site Coordinator Contact";
        // 
        // txtDBFax
        // 
        this.txtDBFax.Location = new Point(222, 637);
        this.txtDBFax.Name = "txtDBFax";
        this.txtDBFax.Size = new Size(79, 20);
        this.txtDBFax.TabIndex = 51;
        // 
        // lblDBFax
        // 
        this.lblDBFax.AutoSize = true;
        this.lblDBFax.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblDBFax.Location = new Point(3, 641);
        this.lblDBFax.Name = "lblDBFax";
        this.lblDBFax.Size = new Size(132, 13);
        this.lblDBFax.TabIndex = 50;
        this.lblDBFax.Text = "Database Fax Number";
        // 
        // txtDBEmail
        // 
        this.txtDBEmail.Location = new Point(222, 663);
        this.txtDBEmail.Name = "txtDBEmail";
        this.txtDBEmail.Size = new Size(322, 20);
        this.txtDBEmail.TabIndex = 53;
        // 
        // lblDBEmail
        // 
        this.lblDBEmail.AutoSize = true;
        this.lblDBEmail.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblDBEmail.Location = new Point(3, 667);
        this.lblDBEmail.Name = "lblDBEmail";
        this.lblDBEmail.Size = new Size(144, 13);
        this.lblDBEmail.TabIndex = 52;
        this.lblDBEmail.Text = "Database Email Address";
        // 
        // txtDBExt
        // 
        this.txtDBExt.Location = new Point(222, 611);
        this.txtDBExt.Name = "txtDBExt";
        this.txtDBExt.Size = new Size(53, 20);
        this.txtDBExt.TabIndex = 49;
        // 
        // txtDBPhone
        // 
        this.txtDBPhone.Location = new Point(222, 585);
        this.txtDBPhone.Name = "txtDBPhone";
        this.txtDBPhone.Size = new Size(79, 20);
        this.txtDBPhone.TabIndex = 47;
        // 
        // lblDBExt
        // 
        this.lblDBExt.AutoSize = true;
        this.lblDBExt.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblDBExt.Location = new Point(3, 615);
        this.lblDBExt.Name = "lblDBExt";
        this.lblDBExt.Size = new Size(160, 13);
        this.lblDBExt.TabIndex = 48;
        this.lblDBExt.Text = "Database Phone Extension";
        // 
        // lblDBPhone
        // 
        this.lblDBPhone.AutoSize = true;
        this.lblDBPhone.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblDBPhone.Location = new Point(3, 589);
        this.lblDBPhone.Name = "lblDBPhone";
        this.lblDBPhone.Size = new Size(148, 13);
        this.lblDBPhone.TabIndex = 46;
        this.lblDBPhone.Text = "Database Phone Number";
        // 
        // txtDBContact
        // 
        this.txtDBContact.Location = new Point(222, 559);
        this.txtDBContact.Name = "txtDBContact";
        this.txtDBContact.Size = new Size(231, 20);
        this.txtDBContact.TabIndex = 45;
        // 
        // lblDBContact
        // 
        this.lblDBContact.AutoSize = true;
        this.lblDBContact.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblDBContact.Location = new Point(3, 563);
        this.lblDBContact.Name = "lblDBContact";
        this.lblDBContact.Size = new Size(109, 13);
        this.lblDBContact.TabIndex = 44;
        this.lblDBContact.Text = "Database Contact";
        // 
        // lblFacilityType
        // 
        this.lblFacilityType.AutoSize = true;
        this.lblFacilityType.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblFacilityType.Location = new Point(3, 720);
        this.lblFacilityType.Name = "lblFacilityType";
        this.lblFacilityType.Size = new Size(79, 13);
        this.lblFacilityType.TabIndex = 56;
        this.lblFacilityType.Text = "Facility Type";
        // 
        // cboFacilityType
        // 
        this.cboFacilityType.FormattingEnabled = true;
        this.cboFacilityType.Location = new Point(222, 716);
        this.cboFacilityType.Name = "cboFacilityType";
        this.cboFacilityType.Size = new Size(322, 21);
        this.cboFacilityType.TabIndex = 57;
        // 
        // FC_MHRS_CIHI_Contact
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.AutoScroll = true;
        this.Controls.Add(this.lblFacilityType);
        this.Controls.Add(this.cboFacilityType);
        this.Controls.Add(this.txtDBFax);
        this.Controls.Add(this.lblDBFax);
        this.Controls.Add(this.txtDBEmail);
        this.Controls.Add(this.lblDBEmail);
        this.Controls.Add(this.txtDBExt);
        this.Controls.Add(this.txtDBPhone);
        this.Controls.Add(this.lblDBExt);
        this.Controls.Add(this.lblDBPhone);
        this.Controls.Add(this.txtDBContact);
        this.Controls.Add(this.lblDBContact);
        this.Controls.Add(this.txtSiteFax);
        this.Controls.Add(this.lblSiteFax);
        this.Controls.Add(this.txtSiteEmail);
        this.Controls.Add(this.lblSiteEmail);
        this.Controls.Add(this.txtSiteExt);
        this.Controls.Add(this.txtSitePhone);
        this.Controls.Add(this.lblSiteExt);
        this.Controls.Add(this.lblSitePhone);
        this.Controls.Add(this.txtSiteContact);
        this.Controls.Add(this.lblSiteContact);
        this.Controls.Add(this.txtAdminFax);
        this.Controls.Add(this.lblAdminFax);
        this.Controls.Add(this.lblOwnership);
        this.Controls.Add(this.cboOwnership);
        this.Controls.Add(this.txtBedsMOH);
        this.Controls.Add(this.lblBedsMOH);
        this.Controls.Add(this.txtSiteName);
        this.Controls.Add(this.lblSiteName);
        this.Controls.Add(this.txtFacilityName);
        this.Controls.Add(this.lblFacilityName);
        this.Controls.Add(this.lblLanguage);
        this.Controls.Add(this.cboLanguage);
        this.Controls.Add(this.txtAdminEMail);
        this.Controls.Add(this.lblAdminEMail);
        this.Controls.Add(this.txtAdminExt);
        this.Controls.Add(this.txtAdminPhoneP);
        this.Controls.Add(this.lblAdmimExt);
        this.Controls.Add(this.lblAdminPhone);
        this.Controls.Add(this.txtFacilityAdmin);
        this.Controls.Add(this.lblFacilityAdmin);
        this.Controls.Add(this.txtPostal);
        this.Controls.Add(this.txtCity);
        this.Controls.Add(this.lblProvince);
        this.Controls.Add(this.lblCity);
        this.Controls.Add(this.txtFacilityAddress2);
        this.Controls.Add(this.txtFacilityAddress1);
        this.Controls.Add(this.txtBatchYear);
        this.Controls.Add(this.cboInstNum);
        this.Controls.Add(this.cboProvince);
        this.Controls.Add(this.lblPostal);
        this.Controls.Add(this.lblFacilityAddress2);
        this.Controls.Add(this.lblFacilityAddress1);
        this.Controls.Add(this.lblBatchYear);
        this.Controls.Add(this.lblInstNum);
        this.Name = "FC_MHRS_CIHI_Contact";
        this.Size = new Size(583, 760);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
