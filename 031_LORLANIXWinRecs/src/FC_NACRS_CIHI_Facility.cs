/*
 * A settings panel that loads one institution's NACRS facility details into form fields, checks
 * them field by field, saves them and turns them into a single fixed-width text record. Initialize
 * fills the three drop-downs and may preselect the last-used institution. That selection runs
 * Fill, which loads the stored elements into the controls. Each control's change handler marks the
 * panel updated and re-runs that field's checks, which report through the MaintenanceMessageShow
 * and MaintenanceMessageHide events. SyncSettings builds the batch file settings. Execute then
 * gates on login, the full Validation pass and a sequence number check, after which Save persists
 * the controls through Keep and GetInstitutionFileContent formats the record from FileElements,
 * the state that Fill reads and Keep writes.
 */
#nullable disable
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs;

public class FC_NACRS_CIHI_Facility : UserControl, IFileCreateSettingsPanel
{
    private ToolTip ToolTip = new ToolTip();

    private IContainer components = null;

    private Label lblInstNum;

    private Label lblBatchYear;

    private Label lblSiteAddress1;

    private Label lblEmergFlag;

    private Label lblSitePostal;

    private Label lblReportProvince;

    private CheckBox chkEmergFlag;

    private ComboBox cboInstNum;

    private TextBox txtBatchYear;

    private ComboBox cboReportProvince;

    private TextBox txtSiteAddress1;

    private TextBox txtSitePostal;

    private TextBox txtSiteCity;

    private Label lblSiteCity;

    private TextBox txtFax;

    private Label lblReportLevel;

    private Label lblFax;

    private TextBox txtFacilityName;

    private TextBox txtAcuteCareNum;

    private ComboBox cboReportLevel;

    private Label lblFacilityName;

    private Label lblAcuteCareNum;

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

    private TextBox txtFacilitySiteName;

    private Label lblFacilitySiteName;

    private CheckBox chkDayNightCareFlag;

    private Label lblDayNightCareFlag;

    private CheckBox chkOncologyFlag;

    private Label lblOncologyFlag;

    private CheckBox chkOtherCareFlag;

    private Label lblOtherCareFlag;

    private CheckBox chkCardiacFlag;

    private Label lblCardiacFlag;

    private CheckBox chkRenalFlag;

    private Label lblRenalFlag;

    /// <summary>
    /// Supplied by Initialize; the validator and batch settings below are built from it, so those
    /// members stay null until Initialize has run.
    /// </summary>
    private ICoreController CoreController { get; set; }

    /// <summary>
    /// Working copy of the facility elements for the selected institution, keyed by element name.
    /// Fill creates a fresh one for each institution, Keep writes the controls into it, and Save
    /// and GetInstitutionFileContent read it; it stays null until an institution has been selected.
    /// </summary>
    private cFC_InstitutionFileElements FileElements { get; set; }

    /// <summary>
    /// Per-field checker whose methods each return a cMaintenanceMessage; CheckMessage turns that
    /// result into pass or fail and raises the show or hide event.
    /// </summary>
    private cFileFacilityValidateNACRS ValidateElements { get; set; }

    /// <summary>
    /// Set to true by the change handlers; Fill, Clear and Save reset it to false after their own
    /// control assignments so that loading, clearing or saving does not count as an edit.
    /// </summary>
    public bool IsUpdated { get; private set; }

    /// <summary>
    /// Created in Initialize but only populated by Build inside SyncSettings; Execute and
    /// GetInstitutionFileContent read its sequence number and institution values.
    /// </summary>
    public cBatchFileSettings BatchFileSettings { get; private set; }

    /// <summary>
    /// Raised from CheckMessage: show carries the control name, message number and text of a failed
    /// check, hide carries only the message number of a passed one. Both are null-checked before
    /// raising, so checks can run with no subscriber attached.
    /// </summary>
    public event MaintenanceMessageShowEvent MaintenanceMessageShow;
    public event MaintenanceMessageHideEvent MaintenanceMessageHide;

    /// <summary>
    /// Each MaxLength equals the width that field gets in the fixed-width record built by
    /// GetInstitutionFileContent, for example 15 for the city and 50 for each email, so text the
    /// user types fits its slot. The batch year has no limit set.
    /// </summary>
    public FC_NACRS_CIHI_Facility()
    {
        InitializeComponent();
        IsUpdated = false;
        txtAcuteCareNum.MaxLength = 5;
        txtFacilityName.MaxLength = 35;
        txtFacilitySiteName.MaxLength = 35;
        txtSiteAddress1.MaxLength = 35;
        txtSiteCity.MaxLength = 15;
        txtSitePostal.MaxLength = 6;
        txtContactNameP.MaxLength = 35;
        txtContactPhoneP.MaxLength = 10;
        txtContactExtP.MaxLength = 6;
        txtContactEMailP.MaxLength = 50;
        txtContactNameS.MaxLength = 35;
        txtContactPhoneS.MaxLength = 10;
        txtContactExtS.MaxLength = 6;
        txtContactEMailS.MaxLength = 50;
        txtFax.MaxLength = 10;
        cboInstNum.SelectedIndexChanged += cboInstNum_SelectedIndexChanged;
        cboInstNum.TextChanged += cboInstNum_TextChanged;
        // The batch year and the free text of the two lookup combos only mark the panel updated
        // through the shared handler; no field check runs for them here.
        txtBatchYear.TextChanged += EventShare_TextChanged;
        cboReportProvince.SelectedIndexChanged += cboReportProvince_SelectedIndexChanged;
        cboReportProvince.TextChanged += EventShare_TextChanged;
        txtAcuteCareNum.TextChanged += txtAcuteCareNum_TextChanged;
        txtFacilityName.TextChanged += txtFacilityName_TextChanged;
        txtFacilitySiteName.TextChanged += txtFacilitySiteName_TextChanged;
        txtSiteAddress1.TextChanged += txtSiteAddress1_TextChanged;
        txtSiteCity.TextChanged += txtSiteCity_TextChanged;
        txtSitePostal.TextChanged += txtSitePostal_TextChanged;
        txtContactNameP.TextChanged += txtContactNameP_TextChanged;
        txtContactPhoneP.TextChanged += txtContactPhoneP_TextChanged;
        txtContactExtP.TextChanged += txtContactExtP_TextChanged;
        txtContactEMailP.TextChanged += txtContactEMailP_TextChanged;
        txtContactNameS.TextChanged += txtContactNameS_TextChanged;
        txtContactPhoneS.TextChanged += txtContactPhoneS_TextChanged;
        txtContactExtS.TextChanged += txtContactExtS_TextChanged;
        txtContactEMailS.TextChanged += txtContactEMailS_TextChanged;
        txtFax.TextChanged += txtFax_TextChanged;
        chkEmergFlag.CheckedChanged += chkEmergFlag_CheckedChanged;
        chkDayNightCareFlag.CheckedChanged += chkDayNightCareFlag_CheckedChanged;
        chkOncologyFlag.CheckedChanged += chkOncologyFlag_CheckedChanged;
        chkRenalFlag.CheckedChanged += chkRenalFlag_CheckedChanged;
        chkCardiacFlag.CheckedChanged += chkCardiacFlag_CheckedChanged;
        chkOtherCareFlag.CheckedChanged += chkOtherCareFlag_CheckedChanged;
        cboReportLevel.SelectedIndexChanged += cboReportLevel_SelectedIndexChanged;
        cboReportLevel.TextChanged += EventShare_TextChanged;
    }

    /// <summary>
    /// Must run before the panel is used, because it creates the validator and settings objects
    /// that the change handlers and Validation call into. They are set before the combos are filled
    /// because preselecting an institution raises SelectedIndexChanged, which runs Fill and a full
    /// silent Validation.
    /// </summary>
    public void Initialize(ICoreController coreController)
    {
        CoreController = coreController;
        ValidateElements = new cFileFacilityValidateNACRS(CoreController);
        BatchFileSettings = new cBatchFileSettings(coreController, eModuleType.NACRS);
        FillInstitution();
        FillProvince();
        FillReportLevel();
        // The user setting holds the institution key saved by the last SyncSettings; a key of zero
        // or less leaves the institution combo untouched, so nothing loads until the user picks
        // one.
        int institutionKey = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["fcInstNumNACRSF"]);
        if (institutionKey > 0)
        {
            cSetWinRecsComboBoxKey.Execute(cboInstNum, institutionKey);
        }
    }

    /// <summary>
    /// Empties every input and resets the province and reporting level combos to key 0. The
    /// institution combo is reset only when includeInst is true, which lets an institution change
    /// clear the rest without losing the selection. Each assignment raises its change handler,
    /// which sets IsUpdated and re-runs that field's checks, so IsUpdated is reset last.
    /// </summary>
    public void Clear(bool includeInst)
    {
        cSetWinRecsComboBoxKey.Execute(cboReportProvince, 0);
        txtBatchYear.Text = "";
        txtAcuteCareNum.Text = "";
        txtFacilityName.Text = "";
        txtFacilitySiteName.Text = "";
        txtSiteAddress1.Text = "";
        txtSiteCity.Text = "";
        txtSitePostal.Text = "";
        txtContactNameP.Text = "";
        txtContactPhoneP.Text = "";
        txtContactExtP.Text = "";
        txtContactEMailP.Text = "";
        txtContactNameS.Text = "";
        txtContactPhoneS.Text = "";
        txtContactExtS.Text = "";
        txtContactEMailS.Text = "";
        txtFax.Text = "";
        chkEmergFlag.Checked = false;
        chkDayNightCareFlag.Checked = false;
        chkOncologyFlag.Checked = false;
        chkRenalFlag.Checked = false;
        chkCardiacFlag.Checked = false;
        chkOtherCareFlag.Checked = false;
        cSetWinRecsComboBoxKey.Execute(cboReportLevel, 0);
        if (includeInst)
        {
            // Resetting the institution can raise its SelectedIndexChanged handler, which for key
            // 0 clears the other fields again with includeInst false.
            cSetWinRecsComboBoxKey.Execute(cboInstNum, 0);
        }
        IsUpdated = false;
    }

    /// <summary>
    /// Returns false only when the settings still need building and no institution is selected.
    /// Once SettingStatus has left NotLoaded, later calls just update IsFileCreate and return true.
    /// The sequence key places the batch year text between a fixed prefix and the FI suffix, so
    /// year text T gives NACRS_FI_Sequence_TFI.
    /// </summary>
    public bool SyncSettings(bool isCreate)
    {
        BatchFileSettings.IsFileCreate = isCreate;
        if (BatchFileSettings.SettingStatus == eFileSettingStatus.NotLoaded)
        {
            if (!CheckFileSettings())
            {
                return false;
            }
            BatchFileSettings.Build(eFileCreateType.NACRS_CIHI_Facility, "NACRS_FI_Sequence_" + txtBatchYear.Text + "FI", eEditLibrary.System, false, false, false, "", cGetWinRecsComboBoxKey.Execute(cboInstNum), cGetWinRecsComboBoxValue.Execute(cboInstNum), txtBatchYear.Text, txtBatchYear.Text, "FI", "", "", "", "", "", "\\NACRS\\Submit", eMaintenanceWorkType.FileNACRS_CIHI_Facility, "FI");
            // Remembers the chosen institution under the same fcInstNumNACRSF key that Initialize
            // reads to preselect it next time.
            CoreController.CoreControlDetail.User.UserSettings["fcInstNumNACRSF"] = BatchFileSettings.InstitutionSystem.ToString();
        }
        return true;
    }

    /// <summary>
    /// Same gate as the first step of Execute: the login check, then the full Validation with its
    /// summary popup, without saving or formatting anything.
    /// </summary>
    public bool Verify()
    {
        if (!cCheckLogInStatus.GetInstance().Execute())
        {
            return false;
        }
        return Validation(showMessage: true);
    }

    /// <summary>
    /// Returns the formatted record, or an empty string if the login check, validation, sequence
    /// number check or save fails, so the return value does not show which step stopped it.
    /// Validation runs before Save, and Save's Keep copies the controls into FileElements before
    /// GetInstitutionFileContent reads them, so the record reflects what is on screen.
    /// </summary>
    public string Execute()
    {
        if (!cCheckLogInStatus.GetInstance().Execute() || !Validation(showMessage: true))
        {
            return "";
        }
        // Reads the sequence number that Build set up inside SyncSettings, so SyncSettings has to
        // have succeeded before this point.
        if (!cCheckSequenceNumberOneFC.Execute(BatchFileSettings.SequenceNumber))
        {
            return "";
        }
        if (Save())
        {
            return GetInstitutionFileContent();
        }
        return "";
    }

    /// <summary>
    /// Returns false when no institution has been loaded or the loaded elements carry a RecordID of
    /// 0, touching nothing. Otherwise it copies the controls into FileElements, persists them and
    /// clears IsUpdated.
    /// </summary>
    public bool Save()
    {
        if (FileElements == null || FileElements.RecordID == 0L)
        {
            return false;
        }
        Keep();
        cFC_SaveFacilityElements.Execute(FileElements);
        IsUpdated = false;
        return true;
    }

    /// <summary>
    /// Looks only at the panel's direct children by Name; every input here is added straight to
    /// Controls, so any of them can be found. The first match gets selection and focus, and an
    /// unknown name does nothing.
    /// </summary>
    public void ControlSetFocus(string controlName)
    {
        foreach (System.Windows.Forms.Control control in Controls)
        {
            if (control.Name == controlName)
            {
                control.Select();
                control.Focus();
                break;
            }
        }
    }

    /// <summary>
    /// Maps the reporting level combo's value to a digit: A gives 1, C gives 2, and anything else,
    /// including no selection, gives 3. For example, a value of B fails both tests and returns 3.
    /// </summary>
    public string GetReportLevelNumber()
    {
        string reportLevel = cGetWinRecsComboBoxValue.Execute(cboReportLevel);
        string result = "3";
        if (reportLevel == "A")
        {
            result = "1";
        }
        else if (reportLevel == "C")
        {
            result = "2";
        }
        return result;
    }

    /// <summary>
    /// Loads the institution lookup into the combo, keyed by column 0 parsed as an integer. Columns
    /// 3 and 4 supply code and description, but if either is blank after trimming, both come from
    /// columns 1 and 2 instead. A row with a code in column 3 and an empty column 4 therefore shows
    /// its column 1 and 2 pair.
    /// </summary>
    private void FillInstitution()
    {
        cboInstNum.DropDownHeight = 500;
        // Cleared before the lookup, so a repeat call never duplicates items and a null or empty
        // lookup leaves the combo empty rather than stale.
        cboInstNum.Items.Clear();
        using DataSet dataSet = cGetLookUpTable.Execute("INST_LookUp", 30000.ToString(), CoreController);
        if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
        {
            return;
        }
        foreach (DataRow row in dataSet.Tables[0].Rows)
        {
            string code = row[3].ToString().Trim();
            string description = row[4].ToString().Trim();
            if (code.Length == 0 || description.Length == 0)
            {
                code = row[1].ToString().Trim();
                description = row[2].ToString().Trim();
            }
            cboInstNum.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(row[0].ToString()), code, description));
        }
    }

    /// <summary>
    /// Same pattern as FillReportLevel: column 0 becomes the integer key, and columns 1 and 2 are
    /// taken untrimmed as code and description.
    /// </summary>
    private void FillProvince()
    {
        cboReportProvince.DropDownHeight = 500;
        cboReportProvince.Items.Clear();
        using DataSet dataSet = cGetLookUpList.Execute("ReportingProvince", "");
        if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
        {
            return;
        }
        foreach (DataRow row in dataSet.Tables[0].Rows)
        {
            cboReportProvince.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(row[0].ToString()), row[1].ToString(), row[2].ToString()));
        }
    }

    /// <summary>
    /// Loads the reporting level codes; GetReportLevelNumber and the FIY checks read the selected
    /// item's value, and the record writes that value as a single character.
    /// </summary>
    private void FillReportLevel()
    {
        cboReportLevel.DropDownHeight = 500;
        cboReportLevel.Items.Clear();
        using DataSet dataSet = cGetLookUpList.Execute("ReportingLevelCode", "");
        if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
        {
            return;
        }
        foreach (DataRow row in dataSet.Tables[0].Rows)
        {
            cboReportLevel.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(row[0].ToString()), row[1].ToString(), row[2].ToString()));
        }
    }

    /// <summary>
    /// A key of zero or less means no institution is chosen. This check pops up its own message
    /// window directly instead of going through the maintenance message events.
    /// </summary>
    private bool CheckFileSettings()
    {
        if (cGetWinRecsComboBoxKey.Execute(cboInstNum) <= 0)
        {
            cShowMessageWindow.Execute(eMessageType.Critical, "Cannot create CIHI NACRS facility file without Institution Number");
            return false;
        }
        return true;
    }

    /// <summary>
    /// Clears the other fields first so values from a previously selected institution do not
    /// linger, then builds a new element set for this institution and copies each element into its
    /// control. Those assignments fire the per-field handlers. A full silent Validation afterwards
    /// refreshes every message, including the combined ones, without the summary popup, and
    /// IsUpdated is reset last because the handlers set it.
    /// </summary>
    private void Fill(long institution)
    {
        Clear(includeInst: false);
        FileElements = new cFC_InstitutionFileElements(CoreController, institution);
        cFC_BuildInstitutionElements.Execute(FileElements, institution);
        cSetWinRecsComboBoxValue.Execute(cboReportProvince, FileElements["NFI_ReportingFacilityProvince"]);
        txtBatchYear.Text = FileElements["FiscalYear"];
        txtAcuteCareNum.Text = FileElements["NFI_ReportingFacilityAcuteCareNumber"];
        txtFacilityName.Text = FileElements["NFI_FacilityName"];
        txtFacilitySiteName.Text = FileElements["NFI_FacilitySiteName"];
        txtSiteAddress1.Text = FileElements["NFI_Street"];
        txtSiteCity.Text = FileElements["NFI_City"];
        txtSitePostal.Text = FileElements["NFI_PostalCode"];
        txtContactNameP.Text = FileElements["NFI_AmbulatoryCare1stContactName"];
        txtContactPhoneP.Text = FileElements["NFI_AmbulatoryCare1stContactTelephoneNumber"];
        txtContactExtP.Text = FileElements["NFI_AmbulatoryCare1stContactExtensionNumber"];
        txtContactEMailP.Text = FileElements["NFI_AmbulatoryCare1stContactEmailAddress"];
        txtContactNameS.Text = FileElements["NFI_AmbulatoryCare2ndContactName"];
        txtContactPhoneS.Text = FileElements["NFI_AmbulatoryCare2ndContactTelephoneNumber"];
        txtContactExtS.Text = FileElements["NFI_AmbulatoryCare2ndContactExtensionNumber"];
        txtContactEMailS.Text = FileElements["NFI_AmbulatoryCare2ndContactEmailAddress"];
        txtFax.Text = FileElements["NFI_AmbulatoryCareFaxNumber"];
        // Flags are stored as text and read with ParseBoolean; Keep writes them back as True or
        // False through bool.ToString.
        chkEmergFlag.Checked = cCommonMethods.ParseBoolean(FileElements["NFI_EmergencyFlag"]);
        chkDayNightCareFlag.Checked = cCommonMethods.ParseBoolean(FileElements["NFI_SurgicalDayNightCareFlag"]);
        chkOncologyFlag.Checked = cCommonMethods.ParseBoolean(FileElements["NFI_OncologyFlag"]);
        chkRenalFlag.Checked = cCommonMethods.ParseBoolean(FileElements["NFI_RenalDialysisFlag"]);
        chkCardiacFlag.Checked = cCommonMethods.ParseBoolean(FileElements["NFI_CardiacCatheterizationFlag"]);
        chkOtherCareFlag.Checked = cCommonMethods.ParseBoolean(FileElements["NFI_OtherAmbulatoryCareFlag"]);
        cSetWinRecsComboBoxValue.Execute(cboReportLevel, FileElements["NFI_ReportingLevelCode"]);
        // Validation also calls Keep, so FileElements is rewritten from the controls right after
        // loading.
        Validation(showMessage: false);
        IsUpdated = false;
    }

    /// <summary>
    /// Copies every control back into FileElements under the same keys Fill reads, so the two
    /// methods must stay in step whenever a field is added. Combos contribute their selected value
    /// and checkboxes True or False. The return value is always true.
    /// </summary>
    private bool Keep()
    {
        FileElements["NFI_ReportingFacilityProvince"] = cGetWinRecsComboBoxValue.Execute(cboReportProvince);
        FileElements["FiscalYear"] = txtBatchYear.Text;
        FileElements["NFI_ReportingFacilityAcuteCareNumber"] = txtAcuteCareNum.Text;
        FileElements["NFI_FacilityName"] = txtFacilityName.Text;
        FileElements["NFI_FacilitySiteName"] = txtFacilitySiteName.Text;
        FileElements["NFI_Street"] = txtSiteAddress1.Text;
        FileElements["NFI_City"] = txtSiteCity.Text;
        FileElements["NFI_PostalCode"] = txtSitePostal.Text;
        FileElements["NFI_AmbulatoryCare1stContactName"] = txtContactNameP.Text;
        FileElements["NFI_AmbulatoryCare1stContactTelephoneNumber"] = txtContactPhoneP.Text;
        FileElements["NFI_AmbulatoryCare1stContactExtensionNumber"] = txtContactExtP.Text;
        FileElements["NFI_AmbulatoryCare1stContactEmailAddress"] = txtContactEMailP.Text;
        FileElements["NFI_AmbulatoryCare2ndContactName"] = txtContactNameS.Text;
        FileElements["NFI_AmbulatoryCare2ndContactTelephoneNumber"] = txtContactPhoneS.Text;
        FileElements["NFI_AmbulatoryCare2ndContactExtensionNumber"] = txtContactExtS.Text;
        FileElements["NFI_AmbulatoryCare2ndContactEmailAddress"] = txtContactEMailS.Text;
        FileElements["NFI_AmbulatoryCareFaxNumber"] = txtFax.Text;
        FileElements["NFI_EmergencyFlag"] = chkEmergFlag.Checked.ToString();
        FileElements["NFI_SurgicalDayNightCareFlag"] = chkDayNightCareFlag.Checked.ToString();
        FileElements["NFI_OncologyFlag"] = chkOncologyFlag.Checked.ToString();
        FileElements["NFI_RenalDialysisFlag"] = chkRenalFlag.Checked.ToString();
        FileElements["NFI_CardiacCatheterizationFlag"] = chkCardiacFlag.Checked.ToString();
        FileElements["NFI_OtherAmbulatoryCareFlag"] = chkOtherCareFlag.Checked.ToString();
        FileElements["NFI_ReportingLevelCode"] = cGetWinRecsComboBoxValue.Execute(cboReportLevel);
        return true;
    }

    /// <summary>
    /// Builds one fixed-width line from FileElements rather than the controls, so Keep must have
    /// run first. Each field is space-padded and then cut to its width by Left, truncating long
    /// values. The widths sum to 400 characters: the leading I, 2 for province, 5 each for
    /// institution and acute care number, the 35, 15, 6, 10 and 50 character text slots, two
    /// five-character literals, seven single characters and 32 trailing spaces.
    /// </summary>
    private string GetInstitutionFileContent()
    {
        // With no institution recorded by Build, no record is produced, and Execute returns the
        // empty string even though Save has already succeeded.
        if (BatchFileSettings.InstitutionSystem == 0L)
        {
            return "";
        }
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("I");
        // Province is the only field padded on the left, so a one-character value such as 5 is
        // written right-aligned as a space followed by 5.
        stringBuilder.Append(cCommonMethods.Left(FileElements["NFI_ReportingFacilityProvince"].PadLeft(2, ' '), 2));
        // The institution slot takes the display text held in BatchFileSettings, not an entry from
        // FileElements.
        stringBuilder.Append(cCommonMethods.Left(BatchFileSettings.InstitutionDisplay.PadRight(5, ' '), 5));
        stringBuilder.Append(cCommonMethods.Left(FileElements["NFI_ReportingFacilityAcuteCareNumber"].PadRight(5, ' '), 5));
        stringBuilder.Append(cCommonMethods.Left(FileElements["NFI_FacilityName"].PadRight(35, ' '), 35));
        stringBuilder.Append(cCommonMethods.Left(FileElements["NFI_FacilitySiteName"].PadRight(35, ' '), 35));
        stringBuilder.Append(cCommonMethods.Left(FileElements["NFI_Street"].PadRight(35, ' '), 35));
        stringBuilder.Append(cCommonMethods.Left(FileElements["NFI_City"].PadRight(15, ' '), 15));
        stringBuilder.Append(cCommonMethods.Left(FileElements["NFI_PostalCode"].PadRight(6, ' '), 6));
        stringBuilder.Append(cCommonMethods.Left(FileElements["NFI_AmbulatoryCare1stContactName"].PadRight(35, ' '), 35));
        stringBuilder.Append(cCommonMethods.Left(FileElements["NFI_AmbulatoryCare1stContactTelephoneNumber"].PadRight(10, ' '), 10));
        stringBuilder.Append(cCommonMethods.Left(FileElements["NFI_AmbulatoryCare1stContactExtensionNumber"].PadRight(6, ' '), 6));
        stringBuilder.Append(cCommonMethods.Left(FileElements["NFI_AmbulatoryCare1stContactEmailAddress"].PadRight(50, ' '), 50));
        stringBuilder.Append(cCommonMethods.Left(FileElements["NFI_AmbulatoryCare2ndContactName"].PadRight(35, ' '), 35));
        stringBuilder.Append(cCommonMethods.Left(FileElements["NFI_AmbulatoryCare2ndContactTelephoneNumber"].PadRight(10, ' '), 10));
        stringBuilder.Append(cCommonMethods.Left(FileElements["NFI_AmbulatoryCare2ndContactExtensionNumber"].PadRight(6, ' '), 6));
        stringBuilder.Append(cCommonMethods.Left(FileElements["NFI_AmbulatoryCare2ndContactEmailAddress"].PadRight(50, ' '), 50));
        stringBuilder.Append(cCommonMethods.Left(FileElements["NFI_AmbulatoryCareFaxNumber"].PadRight(10, ' '), 10));
        // The same five-character literal fills two consecutive slots regardless of any input.
        stringBuilder.Append("M0044");
        stringBuilder.Append("M0044");
        // Each flag becomes Y or N. The five flags go out in checkbox order, then the reporting
        // level code, and only then the other ambulatory care flag, so the record's field order
        // differs from the form's.
        if (cCommonMethods.ParseBoolean(FileElements["NFI_EmergencyFlag"]))
        {
            stringBuilder.Append("Y");
        }
        else
        {
            stringBuilder.Append("N");
        }
        if (cCommonMethods.ParseBoolean(FileElements["NFI_SurgicalDayNightCareFlag"]))
        {
            stringBuilder.Append("Y");
        }
        else
        {
            stringBuilder.Append("N");
        }
        if (cCommonMethods.ParseBoolean(FileElements["NFI_OncologyFlag"]))
        {
            stringBuilder.Append("Y");
        }
        else
        {
            stringBuilder.Append("N");
        }
        if (cCommonMethods.ParseBoolean(FileElements["NFI_RenalDialysisFlag"]))
        {
            stringBuilder.Append("Y");
        }
        else
        {
            stringBuilder.Append("N");
        }
        if (cCommonMethods.ParseBoolean(FileElements["NFI_CardiacCatheterizationFlag"]))
        {
            stringBuilder.Append("Y");
        }
        else
        {
            stringBuilder.Append("N");
        }
        // Only the first character of the reporting level value is kept; an empty value becomes a
        // single space.
        stringBuilder.Append(cCommonMethods.Left(FileElements["NFI_ReportingLevelCode"].PadRight(1, ' '), 1));
        if (cCommonMethods.ParseBoolean(FileElements["NFI_OtherAmbulatoryCareFlag"]))
        {
            stringBuilder.Append("Y");
        }
        else
        {
            stringBuilder.Append("N");
        }
        // Trailing spaces fill the record out to its 400-character length.
        stringBuilder.Append(new string(' ', 32));
        return stringBuilder.ToString();
    }

    /// <summary>
    /// Runs every field check instead of stopping at the first failure, so each failing field
    /// raises its own message. anyCheckFailed only records that at least one check failed, and the
    /// summary popup appears only when showMessage is true.
    /// </summary>
    private bool Validation(bool showMessage)
    {
        bool anyCheckFailed = false;
        // Without an institution, no field check runs and no summary popup appears;
        // CheckFileSettings has already shown its own message.
        if (!CheckFileSettings())
        {
            return false;
        }
        // Keep runs before the checks so FileElements matches the screen even when a check fails;
        // the checks themselves read the controls directly.
        Keep();
        if (!vFiscalYear())
        {
            anyCheckFailed = true;
        }
        if (!vReportingFacilityProvinceTerritory_FIA01())
        {
            anyCheckFailed = true;
        }
        if (!vReportingFacilityProvinceTerritory_FIA02())
        {
            anyCheckFailed = true;
        }
        if (!vReportingFacilityProvinceTerritory_FIA03())
        {
            anyCheckFailed = true;
        }
        if (!vAcuteCareNumber_FIC01())
        {
            anyCheckFailed = true;
        }
        if (!vAcuteCareNumber_FIC03())
        {
            anyCheckFailed = true;
        }
        if (!vFacilityName_FID01())
        {
            anyCheckFailed = true;
        }
        if (!vFacilityName_FID02())
        {
            anyCheckFailed = true;
        }
        if (!vFacilityName_FID03())
        {
            anyCheckFailed = true;
        }
        if (!vFacilitySiteName_FIE02())
        {
            anyCheckFailed = true;
        }
        if (!vFacilitySiteName_FIE03())
        {
            anyCheckFailed = true;
        }
        if (!vStreet_FIF01())
        {
            anyCheckFailed = true;
        }
        if (!vStreet_FIF03())
        {
            anyCheckFailed = true;
        }
        if (!vSiteCity_FIG01())
        {
            anyCheckFailed = true;
        }
        if (!vSiteCity_FIG03())
        {
            anyCheckFailed = true;
        }
        if (!vPostalCode_FIH01())
        {
            anyCheckFailed = true;
        }
        if (!vPostalCode_FIH02())
        {
            anyCheckFailed = true;
        }
        if (!vFirstContactName_FII01())
        {
            anyCheckFailed = true;
        }
        if (!vFirstContactName_FII02())
        {
            anyCheckFailed = true;
        }
        if (!vFirstContactName_FII03())
        {
            anyCheckFailed = true;
        }
        if (!vFirstContactNumber_FIJ01())
        {
            anyCheckFailed = true;
        }
        if (!vFirstContactNumber_Valid())
        {
            anyCheckFailed = true;
        }
        if (!vFirstContactNumber_FIJ03())
        {
            anyCheckFailed = true;
        }
        if (!vFirstContactExt_FIK03())
        {
            anyCheckFailed = true;
        }
        if (!vFirstContactEmail_FIL01())
        {
            anyCheckFailed = true;
        }
        if (!vFirstContactEmail_FIL02())
        {
            anyCheckFailed = true;
        }
        if (!vFirstContactEmail_FIL03())
        {
            anyCheckFailed = true;
        }
        if (!vSecondContactName_FIM02())
        {
            anyCheckFailed = true;
        }
        if (!vSecondContactName_FIM03())
        {
            anyCheckFailed = true;
        }
        if (!vSecondContactNumber_Valid())
        {
            anyCheckFailed = true;
        }
        if (!vSecondContactNumber_FIN03())
        {
            anyCheckFailed = true;
        }
        if (!vSecondContactExt_FIO03())
        {
            anyCheckFailed = true;
        }
        if (!vSecondContactEmail_FIP02())
        {
            anyCheckFailed = true;
        }
        if (!vSecondContactEmail_FIP03())
        {
            anyCheckFailed = true;
        }
        if (!vFaxNumber_FIQ01())
        {
            anyCheckFailed = true;
        }
        if (!vFaxNumber_Valid())
        {
            anyCheckFailed = true;
        }
        if (!vFaxNumber_FIQ03())
        {
            anyCheckFailed = true;
        }
        if (!vFlag_FIT04())
        {
            anyCheckFailed = true;
        }
        if (!vReprotingLevelCode_FIY01())
        {
            anyCheckFailed = true;
        }
        if (!vReprotingLevelCode_FIY02())
        {
            anyCheckFailed = true;
        }
        if (!vReprotingLevelCode_FIY05())
        {
            anyCheckFailed = true;
        }
        if (anyCheckFailed)
        {
            if (showMessage)
            {
                cShowMessageWindow.Execute(eMessageType.Critical, "Cannot create CIHI NACRS facility file until all errors have been corrected ");
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// Turns a validator result into pass or fail. A message flagged ShowMessage is raised to
    /// subscribers and counts as a failure; otherwise its message number is hidden and the check
    /// passes. Because a passing check hides by number, correcting a field removes the message its
    /// earlier failure raised.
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

    private bool vFiscalYear()
    {
        return CheckMessage(ValidateElements.vFiscalYear(txtBatchYear.Text));
    }

    private bool vReportingFacilityProvinceTerritory_FIA01()
    {
        return CheckMessage(ValidateElements.vNACRS_ReportingFacilityProvinceTerritory_FIA01(cGetWinRecsComboBoxValue.Execute(cboReportProvince)));
    }

    private bool vReportingFacilityProvinceTerritory_FIA02()
    {
        return CheckMessage(ValidateElements.vNACRS_ReportingFacilityProvinceTerritory_FIA02(cGetWinRecsComboBoxValue.Execute(cboReportProvince)));
    }

    private bool vReportingFacilityProvinceTerritory_FIA03()
    {
        // The only province check that also takes the institution value, so both the province and
        // institution handlers re-run it.
        return CheckMessage(ValidateElements.vNACRS_ReportingFacilityProvinceTerritory_FIA03(cGetWinRecsComboBoxValue.Execute(cboReportProvince), cGetWinRecsComboBoxValue.Execute(cboInstNum)));
    }

    private bool vAcuteCareNumber_FIC01()
    {
        return CheckMessage(ValidateElements.vNACRS_AcuteCareNumber_FIC01(txtAcuteCareNum.Text));
    }

    private bool vAcuteCareNumber_FIC03()
    {
        return CheckMessage(ValidateElements.vNACRS_AcuteCareNumber_FIC03(txtAcuteCareNum.Text));
    }

    private bool vFacilityName_FID01()
    {
        return CheckMessage(ValidateElements.vNACRS_FacilityName_FID01(txtFacilityName.Text));
    }

    private bool vFacilityName_FID02()
    {
        return CheckMessage(ValidateElements.vNACRS_FacilityName_FID02(txtFacilityName.Text));
    }

    private bool vFacilityName_FID03()
    {
        return CheckMessage(ValidateElements.vNACRS_FacilityName_FID03(txtFacilityName.Text));
    }

    private bool vFacilitySiteName_FIE02()
    {
        return CheckMessage(ValidateElements.vNACRS_FacilitySiteName_FIE02(txtFacilitySiteName.Text));
    }

    private bool vFacilitySiteName_FIE03()
    {
        return CheckMessage(ValidateElements.vNACRS_FacilitySiteName_FIE03(txtFacilitySiteName.Text));
    }

    private bool vStreet_FIF01()
    {
        return CheckMessage(ValidateElements.vNACRS_Street_FIF01(txtSiteAddress1.Text));
    }

    private bool vStreet_FIF03()
    {
        return CheckMessage(ValidateElements.vNACRS_Street_FIF03(txtSiteAddress1.Text));
    }

    private bool vSiteCity_FIG01()
    {
        return CheckMessage(ValidateElements.vNACRS_SiteCity_FIG01(txtSiteCity.Text));
    }

    private bool vSiteCity_FIG03()
    {
        return CheckMessage(ValidateElements.vNACRS_SiteCity_FIG03(txtSiteCity.Text));
    }

    private bool vPostalCode_FIH01()
    {
        return CheckMessage(ValidateElements.vNACRS_PostalCode_FIH01(txtSitePostal.Text));
    }

    private bool vPostalCode_FIH02()
    {
        return CheckMessage(ValidateElements.vNACRS_PostalCode_FIH02(txtSitePostal.Text));
    }

    private bool vFirstContactName_FII01()
    {
        return CheckMessage(ValidateElements.vNACRS_FirstContactName_FII01(txtContactNameP.Text));
    }

    private bool vFirstContactName_FII02()
    {
        return CheckMessage(ValidateElements.vNACRS_FirstContactName_FII02(txtContactNameP.Text));
    }

    private bool vFirstContactName_FII03()
    {
        return CheckMessage(ValidateElements.vNACRS_FirstContactName_FII03(txtContactNameP.Text));
    }

    private bool vFirstContactNumber_FIJ01()
    {
        return CheckMessage(ValidateElements.vNACRS_FirstContactNumber_FIJ01(txtContactPhoneP.Text));
    }

    private bool vFirstContactNumber_Valid()
    {
        return CheckMessage(ValidateElements.vNACRS_FirstContactNumber_FIJ_Valid(txtContactPhoneP.Text));
    }

    private bool vFirstContactNumber_FIJ03()
    {
        return CheckMessage(ValidateElements.vNACRS_FirstContactNumber_FIJ03(txtContactPhoneP.Text));
    }

    private bool vFirstContactExt_FIK03()
    {
        return CheckMessage(ValidateElements.vNACRS_FirstContactExt_FIK03(txtContactExtP.Text));
    }

    private bool vFirstContactEmail_FIL01()
    {
        return CheckMessage(ValidateElements.vNACRS_FirstContactEmail_FIL01(txtContactEMailP.Text));
    }

    private bool vFirstContactEmail_FIL02()
    {
        return CheckMessage(ValidateElements.vNACRS_FirstContactEmail_FIL02(txtContactEMailP.Text));
    }

    private bool vFirstContactEmail_FIL03()
    {
        return CheckMessage(ValidateElements.vNACRS_FirstContactEmail_FIL03(txtContactEMailP.Text));
    }

    private bool vSecondContactName_FIM02()
    {
        return CheckMessage(ValidateElements.vNACRS_SecondContactName_FIM02(txtContactNameS.Text));
    }

    private bool vSecondContactName_FIM03()
    {
        return CheckMessage(ValidateElements.vNACRS_SecondContactName_FIM03(txtContactNameS.Text));
    }

    private bool vSecondContactNumber_Valid()
    {
        return CheckMessage(ValidateElements.vNACRS_SecondContactNumber_FIN_Valid(txtContactPhoneS.Text));
    }

    private bool vSecondContactNumber_FIN03()
    {
        return CheckMessage(ValidateElements.vNACRS_SecondContactNumber_FIN03(txtContactPhoneS.Text));
    }

    private bool vSecondContactExt_FIO03()
    {
        return CheckMessage(ValidateElements.vNACRS_SecondContactExt_FIO03(txtContactExtS.Text));
    }

    private bool vSecondContactEmail_FIP02()
    {
        return CheckMessage(ValidateElements.vNACRS_SecondContactEmail_FIP02(txtContactEMailS.Text));
    }

    private bool vSecondContactEmail_FIP03()
    {
        return CheckMessage(ValidateElements.vNACRS_SecondContactEmail_FIP03(txtContactEMailS.Text));
    }

    private bool vFaxNumber_FIQ01()
    {
        return CheckMessage(ValidateElements.vNACRS_FaxNumber_FIQ01(txtFax.Text));
    }

    private bool vFaxNumber_Valid()
    {
        return CheckMessage(ValidateElements.vNACRS_FaxNumber_FIQ_Valid(txtFax.Text));
    }

    private bool vFaxNumber_FIQ03()
    {
        return CheckMessage(ValidateElements.vNACRS_FaxNumber_FIQ03(txtFax.Text));
    }

    private bool vFlag_FIT04()
    {
        // FIT04 judges all six flags together, which is why every checkbox handler calls this one
        // check instead of a per-flag one.
        return CheckMessage(ValidateElements.vNACRS_Flag_FIT04(chkEmergFlag.Checked, chkDayNightCareFlag.Checked, chkOncologyFlag.Checked, chkRenalFlag.Checked, chkCardiacFlag.Checked, chkOtherCareFlag.Checked));
    }

    private bool vReprotingLevelCode_FIY01()
    {
        return CheckMessage(ValidateElements.vNACRS_ReprotingLevelCode_FIY01(cGetWinRecsComboBoxValue.Execute(cboReportLevel)));
    }

    private bool vReprotingLevelCode_FIY02()
    {
        return CheckMessage(ValidateElements.vNACRS_ReprotingLevelCode_FIY02(cGetWinRecsComboBoxValue.Execute(cboReportLevel)));
    }

    private bool vReprotingLevelCode_FIY05()
    {
        // FIY05 combines the reporting level with the province value, so it can fail on a valid
        // level when the pairing does not pass.
        return CheckMessage(ValidateElements.vNACRS_ReprotingLevelCode_FIY05(cGetWinRecsComboBoxValue.Execute(cboReportLevel), cGetWinRecsComboBoxValue.Execute(cboReportProvince)));
    }

    /// <summary>
    /// Turns Enter into forward tab navigation: message 256 is the Win32 key-down message and 13
    /// the Enter key code. The message is still passed to the base afterwards, so Enter's other
    /// handling continues as well.
    /// </summary>
    protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
    {
        if (m.Msg == 256 && (int)m.WParam == 13)
        {
            ProcessTabKey(forward: true);
        }
        return base.ProcessKeyPreview(ref m);
    }

    private void OnMaintenanceMessageShow(cMaintenanceMessage maintenanceMessage)
    {
        OnMaintenanceMessageShow(maintenanceMessage.ControlName, maintenanceMessage.MessageNumber, maintenanceMessage.MessageText);
    }

    /// <summary>
    /// Raises the show event only when a subscriber exists, so checks can run before any host has
    /// attached.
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

    /// <summary>
    /// Key 0 clears the other fields and keeps the institution combo as it is; any other key
    /// reloads the whole form through Fill. Both paths end with IsUpdated false. FIA03 runs
    /// afterwards because it depends on the institution as well as the province.
    /// </summary>
    private void cboInstNum_SelectedIndexChanged(object sender, EventArgs e)
    {
        int institutionKey = cGetWinRecsComboBoxKey.Execute(cboInstNum);
        if (institutionKey == 0)
        {
            Clear(includeInst: false);
        }
        else
        {
            Fill(institutionKey);
        }
        vReportingFacilityProvinceTerritory_FIA03();
    }

    /// <summary>
    /// Erasing the institution text, or leaving only whitespace, clears everything including the
    /// institution selection; partial typed text changes nothing here.
    /// </summary>
    private void cboInstNum_TextChanged(object sender, EventArgs e)
    {
        if (cboInstNum.Text.Trim().Length <= 0)
        {
            Clear(includeInst: true);
        }
    }

    /// <summary>
    /// Re-runs the three province checks; FIA03 also reads the institution, so changing the
    /// province can raise or clear that pairing message.
    /// </summary>
    private void cboReportProvince_SelectedIndexChanged(object sender, EventArgs e)
    {
        IsUpdated = true;
        vReportingFacilityProvinceTerritory_FIA01();
        vReportingFacilityProvinceTerritory_FIA02();
        vReportingFacilityProvinceTerritory_FIA03();
    }

    private void EventShare_TextChanged(object sender, EventArgs e)
    {
        IsUpdated = true;
    }

    /// <summary>
    /// Pattern for the text handlers below: mark the panel updated, then run that field's checks in
    /// the same order as Validation, so the on-screen messages for the field match a full pass.
    /// </summary>
    private void txtAcuteCareNum_TextChanged(object sender, EventArgs e)
    {
        IsUpdated = true;
        vAcuteCareNumber_FIC01();
        vAcuteCareNumber_FIC03();
    }

    private void txtFacilityName_TextChanged(object sender, EventArgs e)
    {
        IsUpdated = true;
        vFacilityName_FID01();
        vFacilityName_FID02();
        vFacilityName_FID03();
    }

    private void txtFacilitySiteName_TextChanged(object sender, EventArgs e)
    {
        IsUpdated = true;
        vFacilitySiteName_FIE02();
        vFacilitySiteName_FIE03();
    }

    private void txtSiteAddress1_TextChanged(object sender, EventArgs e)
    {
        IsUpdated = true;
        vStreet_FIF01();
        vStreet_FIF03();
    }

    private void txtSiteCity_TextChanged(object sender, EventArgs e)
    {
        IsUpdated = true;
        vSiteCity_FIG01();
        vSiteCity_FIG03();
    }

    private void txtSitePostal_TextChanged(object sender, EventArgs e)
    {
        IsUpdated = true;
        vPostalCode_FIH01();
        vPostalCode_FIH02();
    }

    private void txtContactNameP_TextChanged(object sender, EventArgs e)
    {
        IsUpdated = true;
        vFirstContactName_FII01();
        vFirstContactName_FII02();
        vFirstContactName_FII03();
    }

    private void txtContactPhoneP_TextChanged(object sender, EventArgs e)
    {
        IsUpdated = true;
        vFirstContactNumber_FIJ01();
        vFirstContactNumber_Valid();
        vFirstContactNumber_FIJ03();
    }

    private void txtContactExtP_TextChanged(object sender, EventArgs e)
    {
        IsUpdated = true;
        vFirstContactExt_FIK03();
    }

    private void txtContactEMailP_TextChanged(object sender, EventArgs e)
    {
        IsUpdated = true;
        vFirstContactEmail_FIL01();
        vFirstContactEmail_FIL02();
        vFirstContactEmail_FIL03();
    }

    private void txtContactNameS_TextChanged(object sender, EventArgs e)
    {
        IsUpdated = true;
        vSecondContactName_FIM02();
        vSecondContactName_FIM03();
    }

    private void txtContactPhoneS_TextChanged(object sender, EventArgs e)
    {
        IsUpdated = true;
        vSecondContactNumber_Valid();
        vSecondContactNumber_FIN03();
    }

    private void txtContactExtS_TextChanged(object sender, EventArgs e)
    {
        IsUpdated = true;
        vSecondContactExt_FIO03();
    }

    private void txtContactEMailS_TextChanged(object sender, EventArgs e)
    {
        IsUpdated = true;
        vSecondContactEmail_FIP02();
        vSecondContactEmail_FIP03();
    }

    private void txtFax_TextChanged(object sender, EventArgs e)
    {
        IsUpdated = true;
        vFaxNumber_FIQ01();
        vFaxNumber_Valid();
        vFaxNumber_FIQ03();
    }

    /// <summary>
    /// Every flag change re-runs the one combined FIT04 check, so ticking any box can clear a
    /// message raised by another.
    /// </summary>
    private void chkEmergFlag_CheckedChanged(object sender, EventArgs e)
    {
        IsUpdated = true;
        vFlag_FIT04();
    }

    private void chkDayNightCareFlag_CheckedChanged(object sender, EventArgs e)
    {
        IsUpdated = true;
        vFlag_FIT04();
    }

    private void chkOncologyFlag_CheckedChanged(object sender, EventArgs e)
    {
        IsUpdated = true;
        vFlag_FIT04();
    }

    private void chkRenalFlag_CheckedChanged(object sender, EventArgs e)
    {
        IsUpdated = true;
        vFlag_FIT04();
    }

    private void chkCardiacFlag_CheckedChanged(object sender, EventArgs e)
    {
        IsUpdated = true;
        vFlag_FIT04();
    }

    private void chkOtherCareFlag_CheckedChanged(object sender, EventArgs e)
    {
        IsUpdated = true;
        vFlag_FIT04();
    }

    /// <summary>
    /// FIY05 reads the province too, so a level change re-checks the level and province
    /// combination.
    /// </summary>
    private void cboReportLevel_SelectedIndexChanged(object sender, EventArgs e)
    {
        IsUpdated = true;
        vReprotingLevelCode_FIY01();
        vReprotingLevelCode_FIY02();
        vReprotingLevelCode_FIY05();
    }

    /// <summary>
    /// Disposes the designer container only on an explicit Dispose rather than from a finalizer,
    /// then lets the base class release the child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Places each label at x 3 and its input at x 222 on a scrolling 593 by 632 surface. TabIndex
    /// values run in label and input pairs from the top of the form down, the order that Enter
    /// follows through ProcessKeyPreview. The checkboxes carry no text and rely on the bold labels
    /// beside them.
    /// </summary>
    private void InitializeComponent()
    {
        this.lblInstNum = new System.Windows.Forms.Label();
        this.lblBatchYear = new System.Windows.Forms.Label();
        this.lblSiteAddress1 = new System.Windows.Forms.Label();
        this.lblEmergFlag = new System.Windows.Forms.Label();
        this.lblSitePostal = new System.Windows.Forms.Label();
        this.lblReportProvince = new System.Windows.Forms.Label();
        this.chkEmergFlag = new System.Windows.Forms.CheckBox();
        this.cboInstNum = new System.Windows.Forms.ComboBox();
        this.txtBatchYear = new System.Windows.Forms.TextBox();
        this.cboReportProvince = new System.Windows.Forms.ComboBox();
        this.txtSiteAddress1 = new System.Windows.Forms.TextBox();
        this.txtSitePostal = new System.Windows.Forms.TextBox();
        this.txtSiteCity = new System.Windows.Forms.TextBox();
        this.lblSiteCity = new System.Windows.Forms.Label();
        this.txtFax = new System.Windows.Forms.TextBox();
        this.lblReportLevel = new System.Windows.Forms.Label();
        this.lblFax = new System.Windows.Forms.Label();
        this.txtFacilityName = new System.Windows.Forms.TextBox();
        this.txtAcuteCareNum = new System.Windows.Forms.TextBox();
        this.cboReportLevel = new System.Windows.Forms.ComboBox();
        this.lblFacilityName = new System.Windows.Forms.Label();
        this.lblAcuteCareNum = new System.Windows.Forms.Label();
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
        this.txtFacilitySiteName = new System.Windows.Forms.TextBox();
        this.lblFacilitySiteName = new System.Windows.Forms.Label();
        this.chkDayNightCareFlag = new System.Windows.Forms.CheckBox();
        this.lblDayNightCareFlag = new System.Windows.Forms.Label();
        this.chkOncologyFlag = new System.Windows.Forms.CheckBox();
        this.lblOncologyFlag = new System.Windows.Forms.Label();
        this.chkOtherCareFlag = new System.Windows.Forms.CheckBox();
        this.lblOtherCareFlag = new System.Windows.Forms.Label();
        this.chkCardiacFlag = new System.Windows.Forms.CheckBox();
        this.lblCardiacFlag = new System.Windows.Forms.Label();
        this.chkRenalFlag = new System.Windows.Forms.CheckBox();
        this.lblRenalFlag = new System.Windows.Forms.Label();
        base.SuspendLayout();
        this.lblInstNum.AutoSize = true;
        this.lblInstNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.lblInstNum.Location = new System.Drawing.Point(0, 12);
        this.lblInstNum.Name = "lblInstNum";
        this.lblInstNum.Size = new System.Drawing.Size(110, 13);
        this.lblInstNum.TabIndex = 0;
        this.lblInstNum.Text = "Institution Number";
        this.lblBatchYear.AutoSize = true;
        this.lblBatchYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.lblBatchYear.Location = new System.Drawing.Point(3, 66);
        this.lblBatchYear.Name = "lblBatchYear";
        this.lblBatchYear.Size = new System.Drawing.Size(70, 13);
        this.lblBatchYear.TabIndex = 4;
        this.lblBatchYear.Text = "Fiscal Year";
        this.lblSiteAddress1.AutoSize = true;
        this.lblSiteAddress1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.lblSiteAddress1.Location = new System.Drawing.Point(3, 170);
        this.lblSiteAddress1.Name = "lblSiteAddress1";
        this.lblSiteAddress1.Size = new System.Drawing.Size(90, 13);
        this.lblSiteAddress1.TabIndex = 12;
        this.lblSiteAddress1.Text = "Street Address";
        this.lblEmergFlag.AutoSize = true;
        this.lblEmergFlag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.lblEmergFlag.Location = new System.Drawing.Point(3, 479);
        this.lblEmergFlag.Name = "lblEmergFlag";
        this.lblEmergFlag.Size = new System.Drawing.Size(97, 13);
        this.lblEmergFlag.TabIndex = 36;
        this.lblEmergFlag.Text = "Emergency Flag";
        this.lblSitePostal.AutoSize = true;
        this.lblSitePostal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.lblSitePostal.Location = new System.Drawing.Point(3, 222);
        this.lblSitePostal.Name = "lblSitePostal";
        this.lblSitePostal.Size = new System.Drawing.Size(75, 13);
        this.lblSitePostal.TabIndex = 16;
        this.lblSitePostal.Text = "Postal Code";
        this.lblReportProvince.AutoSize = true;
        this.lblReportProvince.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.lblReportProvince.Location = new System.Drawing.Point(3, 39);
        this.lblReportProvince.Name = "lblReportProvince";
        this.lblReportProvince.Size = new System.Drawing.Size(213, 13);
        this.lblReportProvince.TabIndex = 2;
        this.lblReportProvince.Text = "Reporting Facility Province/Territory";
        this.chkEmergFlag.AutoSize = true;
        this.chkEmergFlag.Location = new System.Drawing.Point(222, 478);
        this.chkEmergFlag.Name = "chkEmergFlag";
        this.chkEmergFlag.Size = new System.Drawing.Size(15, 14);
        this.chkEmergFlag.TabIndex = 37;
        this.chkEmergFlag.UseVisualStyleBackColor = true;
        this.cboInstNum.FormattingEnabled = true;
        this.cboInstNum.Location = new System.Drawing.Point(222, 8);
        this.cboInstNum.Name = "cboInstNum";
        this.cboInstNum.Size = new System.Drawing.Size(322, 21);
        this.cboInstNum.TabIndex = 1;
        this.txtBatchYear.Location = new System.Drawing.Point(222, 62);
        this.txtBatchYear.Name = "txtBatchYear";
        this.txtBatchYear.Size = new System.Drawing.Size(46, 20);
        this.txtBatchYear.TabIndex = 5;
        this.cboReportProvince.FormattingEnabled = true;
        this.cboReportProvince.Location = new System.Drawing.Point(222, 35);
        this.cboReportProvince.Name = "cboReportProvince";
        this.cboReportProvince.Size = new System.Drawing.Size(322, 21);
        this.cboReportProvince.TabIndex = 3;
        this.txtSiteAddress1.Location = new System.Drawing.Point(222, 166);
        this.txtSiteAddress1.Name = "txtSiteAddress1";
        this.txtSiteAddress1.Size = new System.Drawing.Size(231, 20);
        this.txtSiteAddress1.TabIndex = 13;
        this.txtSitePostal.Location = new System.Drawing.Point(222, 218);
        this.txtSitePostal.Name = "txtSitePostal";
        this.txtSitePostal.Size = new System.Drawing.Size(53, 20);
        this.txtSitePostal.TabIndex = 17;
        this.txtSiteCity.Location = new System.Drawing.Point(222, 192);
        this.txtSiteCity.Name = "txtSiteCity";
        this.txtSiteCity.Size = new System.Drawing.Size(105, 20);
        this.txtSiteCity.TabIndex = 15;
        this.lblSiteCity.AutoSize = true;
        this.lblSiteCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.lblSiteCity.Location = new System.Drawing.Point(3, 196);
        this.lblSiteCity.Name = "lblSiteCity";
        this.lblSiteCity.Size = new System.Drawing.Size(54, 13);
        this.lblSiteCity.TabIndex = 14;
        this.lblSiteCity.Text = "Site City";
        this.txtFax.Location = new System.Drawing.Point(222, 452);
        this.txtFax.Name = "txtFax";
        this.txtFax.Size = new System.Drawing.Size(79, 20);
        this.txtFax.TabIndex = 35;
        this.lblReportLevel.AutoSize = true;
        this.lblReportLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.lblReportLevel.Location = new System.Drawing.Point(3, 602);
        this.lblReportLevel.Name = "lblReportLevel";
        this.lblReportLevel.Size = new System.Drawing.Size(130, 13);
        this.lblReportLevel.TabIndex = 48;
        this.lblReportLevel.Text = "Reporting Level Code";
        this.lblFax.AutoSize = true;
        this.lblFax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.lblFax.Location = new System.Drawing.Point(3, 456);
        this.lblFax.Name = "lblFax";
        this.lblFax.Size = new System.Drawing.Size(170, 13);
        this.lblFax.TabIndex = 34;
        this.lblFax.Text = "Ambulatory Care Fax Number";
        this.txtFacilityName.Location = new System.Drawing.Point(222, 114);
        this.txtFacilityName.Name = "txtFacilityName";
        this.txtFacilityName.Size = new System.Drawing.Size(231, 20);
        this.txtFacilityName.TabIndex = 9;
        this.txtAcuteCareNum.Location = new System.Drawing.Point(222, 88);
        this.txtAcuteCareNum.Name = "txtAcuteCareNum";
        this.txtAcuteCareNum.Size = new System.Drawing.Size(46, 20);
        this.txtAcuteCareNum.TabIndex = 7;
        this.cboReportLevel.FormattingEnabled = true;
        this.cboReportLevel.Location = new System.Drawing.Point(222, 598);
        this.cboReportLevel.Name = "cboReportLevel";
        this.cboReportLevel.Size = new System.Drawing.Size(322, 21);
        this.cboReportLevel.TabIndex = 49;
        this.lblFacilityName.AutoSize = true;
        this.lblFacilityName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.lblFacilityName.Location = new System.Drawing.Point(3, 118);
        this.lblFacilityName.Name = "lblFacilityName";
        this.lblFacilityName.Size = new System.Drawing.Size(83, 13);
        this.lblFacilityName.TabIndex = 8;
        this.lblFacilityName.Text = "Facility Name";
        this.lblAcuteCareNum.AutoSize = true;
        this.lblAcuteCareNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.lblAcuteCareNum.Location = new System.Drawing.Point(3, 92);
        this.lblAcuteCareNum.Name = "lblAcuteCareNum";
        this.lblAcuteCareNum.Size = new System.Drawing.Size(117, 13);
        this.lblAcuteCareNum.TabIndex = 6;
        this.lblAcuteCareNum.Text = "Acute Care Number";
        this.txtContactEMailP.Location = new System.Drawing.Point(222, 322);
        this.txtContactEMailP.Name = "txtContactEMailP";
        this.txtContactEMailP.Size = new System.Drawing.Size(322, 20);
        this.txtContactEMailP.TabIndex = 25;
        this.lblContactEMailP.AutoSize = true;
        this.lblContactEMailP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.lblContactEMailP.Location = new System.Drawing.Point(3, 326);
        this.lblContactEMailP.Name = "lblContactEMailP";
        this.lblContactEMailP.Size = new System.Drawing.Size(176, 13);
        this.lblContactEMailP.TabIndex = 24;
        this.lblContactEMailP.Text = "Ambulatory 1st Contact Email ";
        this.txtContactExtP.Location = new System.Drawing.Point(222, 296);
        this.txtContactExtP.Name = "txtContactExtP";
        this.txtContactExtP.Size = new System.Drawing.Size(53, 20);
        this.txtContactExtP.TabIndex = 23;
        this.txtContactPhoneP.Location = new System.Drawing.Point(222, 270);
        this.txtContactPhoneP.Name = "txtContactPhoneP";
        this.txtContactPhoneP.Size = new System.Drawing.Size(79, 20);
        this.txtContactPhoneP.TabIndex = 21;
        this.lblContactExtP.AutoSize = true;
        this.lblContactExtP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.lblContactExtP.Location = new System.Drawing.Point(3, 300);
        this.lblContactExtP.Name = "lblContactExtP";
        this.lblContactExtP.Size = new System.Drawing.Size(197, 13);
        this.lblContactExtP.TabIndex = 22;
        this.lblContactExtP.Text = "Ambulatory 1st Contact Extension";
        this.lblContactPhoneP.AutoSize = true;
        this.lblContactPhoneP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.lblContactPhoneP.Location = new System.Drawing.Point(3, 274);
        this.lblContactPhoneP.Name = "lblContactPhoneP";
        this.lblContactPhoneP.Size = new System.Drawing.Size(178, 13);
        this.lblContactPhoneP.TabIndex = 20;
        this.lblContactPhoneP.Text = "Ambulatory 1st Contact Phone";
        this.txtContactNameP.Location = new System.Drawing.Point(222, 244);
        this.txtContactNameP.Name = "txtContactNameP";
        this.txtContactNameP.Size = new System.Drawing.Size(231, 20);
        this.txtContactNameP.TabIndex = 19;
        this.lblContactNameP.AutoSize = true;
        this.lblContactNameP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.lblContactNameP.Location = new System.Drawing.Point(3, 248);
        this.lblContactNameP.Name = "lblContactNameP";
        this.lblContactNameP.Size = new System.Drawing.Size(174, 13);
        this.lblContactNameP.TabIndex = 18;
        this.lblContactNameP.Text = "Ambulatory 1st Contact Name";
        this.txtContactEMailS.Location = new System.Drawing.Point(222, 426);
        this.txtContactEMailS.Name = "txtContactEMailS";
        this.txtContactEMailS.Size = new System.Drawing.Size(322, 20);
        this.txtContactEMailS.TabIndex = 33;
        this.lblContactEMailS.AutoSize = true;
        this.lblContactEMailS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.lblContactEMailS.Location = new System.Drawing.Point(3, 430);
        this.lblContactEMailS.Name = "lblContactEMailS";
        this.lblContactEMailS.Size = new System.Drawing.Size(180, 13);
        this.lblContactEMailS.TabIndex = 32;
        this.lblContactEMailS.Text = "Ambulatory 2nd Contact Email ";
        this.txtContactExtS.Location = new System.Drawing.Point(222, 400);
        this.txtContactExtS.Name = "txtContactExtS";
        this.txtContactExtS.Size = new System.Drawing.Size(53, 20);
        this.txtContactExtS.TabIndex = 31;
        this.txtContactPhoneS.Location = new System.Drawing.Point(222, 374);
        this.txtContactPhoneS.Name = "txtContactPhoneS";
        this.txtContactPhoneS.Size = new System.Drawing.Size(79, 20);
        this.txtContactPhoneS.TabIndex = 29;
        this.lblContactExtS.AutoSize = true;
        this.lblContactExtS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.lblContactExtS.Location = new System.Drawing.Point(3, 404);
        this.lblContactExtS.Name = "lblContactExtS";
        this.lblContactExtS.Size = new System.Drawing.Size(201, 13);
        this.lblContactExtS.TabIndex = 30;
        this.lblContactExtS.Text = "Ambulatory 2nd Contact Extension";
        this.lblContactPhoneS.AutoSize = true;
        this.lblContactPhoneS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.lblContactPhoneS.Location = new System.Drawing.Point(3, 378);
        this.lblContactPhoneS.Name = "lblContactPhoneS";
        this.lblContactPhoneS.Size = new System.Drawing.Size(186, 13);
        this.lblContactPhoneS.TabIndex = 28;
        this.lblContactPhoneS.Text = "Ambulatory 2nd Contact Phone ";
        this.txtContactNameS.Location = new System.Drawing.Point(222, 348);
        this.txtContactNameS.Name = "txtContactNameS";
        this.txtContactNameS.Size = new System.Drawing.Size(231, 20);
        this.txtContactNameS.TabIndex = 27;
        this.lblContactNameS.AutoSize = true;
        this.lblContactNameS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.lblContactNameS.Location = new System.Drawing.Point(3, 352);
        this.lblContactNameS.Name = "lblContactNameS";
        this.lblContactNameS.Size = new System.Drawing.Size(178, 13);
        this.lblContactNameS.TabIndex = 26;
        this.lblContactNameS.Text = "Ambulatory 2nd Contact Name";
        this.txtFacilitySiteName.Location = new System.Drawing.Point(222, 140);
        this.txtFacilitySiteName.Name = "txtFacilitySiteName";
        this.txtFacilitySiteName.Size = new System.Drawing.Size(231, 20);
        this.txtFacilitySiteName.TabIndex = 11;
        this.lblFacilitySiteName.AutoSize = true;
        this.lblFacilitySiteName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.lblFacilitySiteName.Location = new System.Drawing.Point(3, 144);
        this.lblFacilitySiteName.Name = "lblFacilitySiteName";
        this.lblFacilitySiteName.Size = new System.Drawing.Size(109, 13);
        this.lblFacilitySiteName.TabIndex = 10;
        this.lblFacilitySiteName.Text = "Facility Site Name";
        this.chkDayNightCareFlag.AutoSize = true;
        this.chkDayNightCareFlag.Location = new System.Drawing.Point(222, 498);
        this.chkDayNightCareFlag.Name = "chkDayNightCareFlag";
        this.chkDayNightCareFlag.Size = new System.Drawing.Size(15, 14);
        this.chkDayNightCareFlag.TabIndex = 39;
        this.chkDayNightCareFlag.UseVisualStyleBackColor = true;
        this.lblDayNightCareFlag.AutoSize = true;
        this.lblDayNightCareFlag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.lblDayNightCareFlag.Location = new System.Drawing.Point(3, 499);
        this.lblDayNightCareFlag.Name = "lblDayNightCareFlag";
        this.lblDayNightCareFlag.Size = new System.Drawing.Size(173, 13);
        this.lblDayNightCareFlag.TabIndex = 38;
        this.lblDayNightCareFlag.Text = "Surgical Day/Night Care Flag";
        this.chkOncologyFlag.AutoSize = true;
        this.chkOncologyFlag.Location = new System.Drawing.Point(222, 518);
        this.chkOncologyFlag.Name = "chkOncologyFlag";
        this.chkOncologyFlag.Size = new System.Drawing.Size(15, 14);
        this.chkOncologyFlag.TabIndex = 41;
        this.chkOncologyFlag.UseVisualStyleBackColor = true;
        this.lblOncologyFlag.AutoSize = true;
        this.lblOncologyFlag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.lblOncologyFlag.Location = new System.Drawing.Point(3, 519);
        this.lblOncologyFlag.Name = "lblOncologyFlag";
        this.lblOncologyFlag.Size = new System.Drawing.Size(88, 13);
        this.lblOncologyFlag.TabIndex = 40;
        this.lblOncologyFlag.Text = "Oncology Flag";
        this.chkOtherCareFlag.AutoSize = true;
        this.chkOtherCareFlag.Location = new System.Drawing.Point(222, 578);
        this.chkOtherCareFlag.Name = "chkOtherCareFlag";
        this.chkOtherCareFlag.Size = new System.Drawing.Size(15, 14);
        this.chkOtherCareFlag.TabIndex = 47;
        this.chkOtherCareFlag.UseVisualStyleBackColor = true;
        this.lblOtherCareFlag.AutoSize = true;
        this.lblOtherCareFlag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.lblOtherCareFlag.Location = new System.Drawing.Point(3, 579);
        this.lblOtherCareFlag.Name = "lblOtherCareFlag";
        this.lblOtherCareFlag.Size = new System.Drawing.Size(162, 13);
        this.lblOtherCareFlag.TabIndex = 46;
        this.lblOtherCareFlag.Text = "Other Ambulatory Care Flag";
        this.chkCardiacFlag.AutoSize = true;
        this.chkCardiacFlag.Location = new System.Drawing.Point(222, 558);
        this.chkCardiacFlag.Name = "chkCardiacFlag";
        this.chkCardiacFlag.Size = new System.Drawing.Size(15, 14);
        this.chkCardiacFlag.TabIndex = 45;
        this.chkCardiacFlag.UseVisualStyleBackColor = true;
        this.lblCardiacFlag.AutoSize = true;
        this.lblCardiacFlag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.lblCardiacFlag.Location = new System.Drawing.Point(3, 559);
        this.lblCardiacFlag.Name = "lblCardiacFlag";
        this.lblCardiacFlag.Size = new System.Drawing.Size(167, 13);
        this.lblCardiacFlag.TabIndex = 44;
        this.lblCardiacFlag.Text = "Cardiac Catheterization Flag";
        this.chkRenalFlag.AutoSize = true;
        this.chkRenalFlag.Location = new System.Drawing.Point(222, 538);
        this.chkRenalFlag.Name = "chkRenalFlag";
        this.chkRenalFlag.Size = new System.Drawing.Size(15, 14);
        this.chkRenalFlag.TabIndex = 43;
        this.chkRenalFlag.UseVisualStyleBackColor = true;
        this.lblRenalFlag.AutoSize = true;
        this.lblRenalFlag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.lblRenalFlag.Location = new System.Drawing.Point(3, 539);
        this.lblRenalFlag.Name = "lblRenalFlag";
        this.lblRenalFlag.Size = new System.Drawing.Size(115, 13);
        this.lblRenalFlag.TabIndex = 42;
        this.lblRenalFlag.Text = "Renal Dialysis Flag";
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoScroll = true;
        base.Controls.Add(this.chkOtherCareFlag);
        base.Controls.Add(this.lblOtherCareFlag);
        base.Controls.Add(this.chkCardiacFlag);
        base.Controls.Add(this.lblCardiacFlag);
        base.Controls.Add(this.chkRenalFlag);
        base.Controls.Add(this.lblRenalFlag);
        base.Controls.Add(this.chkOncologyFlag);
        base.Controls.Add(this.lblOncologyFlag);
        base.Controls.Add(this.chkDayNightCareFlag);
        base.Controls.Add(this.lblDayNightCareFlag);
        base.Controls.Add(this.txtFacilitySiteName);
        base.Controls.Add(this.lblFacilitySiteName);
        base.Controls.Add(this.txtContactEMailS);
        base.Controls.Add(this.lblContactEMailS);
        base.Controls.Add(this.txtContactExtS);
        base.Controls.Add(this.txtContactPhoneS);
        base.Controls.Add(this.lblContactExtS);
        base.Controls.Add(this.lblContactPhoneS);
        base.Controls.Add(this.txtContactNameS);
        base.Controls.Add(this.lblContactNameS);
        base.Controls.Add(this.txtContactEMailP);
        base.Controls.Add(this.lblContactEMailP);
        base.Controls.Add(this.txtContactExtP);
        base.Controls.Add(this.txtContactPhoneP);
        base.Controls.Add(this.lblContactExtP);
        base.Controls.Add(this.lblContactPhoneP);
        base.Controls.Add(this.txtContactNameP);
        base.Controls.Add(this.lblContactNameP);
        base.Controls.Add(this.txtFax);
        base.Controls.Add(this.lblReportLevel);
        base.Controls.Add(this.lblFax);
        base.Controls.Add(this.txtFacilityName);
        base.Controls.Add(this.txtAcuteCareNum);
        base.Controls.Add(this.cboReportLevel);
        base.Controls.Add(this.lblFacilityName);
        base.Controls.Add(this.lblAcuteCareNum);
        base.Controls.Add(this.txtSitePostal);
        base.Controls.Add(this.txtSiteCity);
        base.Controls.Add(this.lblSiteCity);
        base.Controls.Add(this.txtSiteAddress1);
        base.Controls.Add(this.cboReportProvince);
        base.Controls.Add(this.txtBatchYear);
        base.Controls.Add(this.cboInstNum);
        base.Controls.Add(this.chkEmergFlag);
        base.Controls.Add(this.lblReportProvince);
        base.Controls.Add(this.lblSitePostal);
        base.Controls.Add(this.lblEmergFlag);
        base.Controls.Add(this.lblSiteAddress1);
        base.Controls.Add(this.lblBatchYear);
        base.Controls.Add(this.lblInstNum);
        base.Name = "FC_NACRS_CIHI_Facility";
        base.Size = new System.Drawing.Size(593, 632);
        base.ResumeLayout(false);
        base.PerformLayout();
    }
}
