/*
 * Provides a maintenance screen that shows and edits one report record held in an
 * IMaintenanceElements key/value store. The host drives it through ExecuteAction. Fill copies
 * stored values into the input boxes and the report-path text box, Keep copies them back, New and
 * Edit enable the inputs, and Delete asks for confirmation and removes the record. Field changes
 * set IsUpdated and rerun the matching checks in cReportMaintenanceValidate, whose results are
 * shown or hidden through the base class message view. Build must run after InitializeComponent,
 * because it configures the controls that InitializeComponent creates.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs;

public class ReportInformation : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
{
    /// <summary>
    /// Designer container released in Dispose; it is null unless the designer adds components to
    /// it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private Panel panel2;
    private Panel panel1;
    private MaintenanceInputBox mibValidTo;
    private MaintenanceInputBox mibValidFrom;
    private MaintenanceInputBox mibLookUpNote;
    private MaintenanceInputBox mibDefaultDescription;
    private MaintenanceInputBox mibUserDescription;
    private MaintenanceInputBox mibValidationCode;
    private MaintenanceInputBox mibUserDisplayCode;
    private Label lblValidTo;
    private Label lblValidFrom;
    private Label lblLookUpNote;
    private Label lblUserDescription;
    private Label lblDefaultDescription;
    private Label lblValidationCode;
    private Label lblUserDisplayCode;
    private Splitter splitter1;
    private Panel panel3;
    /// <summary>
    /// Side panel that receives the record's interface values. Fill, New and Edit enable or disable
    /// it, and Keep writes it back.
    /// </summary>
    private MaintenanceInterchange maintenanceInterchange1;
    private MaintenanceInputBox mibModule;
    private Label lblAppID;
    private Xceed.Editors.WinButton wbtnProfileLinks;
    private MaintenanceInputBox mibAutoLaunchLoad;
    private Label lblAutoLauchLoad;
    private MaintenanceInputBox mibAutoLaunch;
    private Label lblAutoLaunch;
    private MaintenanceInputBox mibEmailFormat;
    private Label lblEmailFormat;
    private Label label1;
    private OpenFileDialog openFileDialog1;
    private PrintDialog printDialog1;
    /// <summary>
    /// Hidden input placed at the same location as txtReportName. Its name is only used as the
    /// field key when the report-path message is shown or hidden, while the text itself comes from
    /// txtReportName.
    /// </summary>
    private MaintenanceInputBox mibReportName;
    private TextBox txtReportName;
    /// <summary>
    /// Label used as a clickable "..." button. Its click opens the same file dialog that F2 opens
    /// in txtReportName.
    /// </summary>
    private Label btnPath;
    private MaintenanceInputBox mibInstitution;
    private Label lblInstitution;
    private MaintenanceInputBox mibRoleID;
    private Label lblRoleID;
    private MaintenanceInputBox mibAutoLaunchSave;
    private Label lblAutoLauchSave;

    /// <summary>
    /// InitializeComponent must come first so Build and the event wiring below find their controls.
    /// The cast throws InvalidCastException if the validator supplied is not a
    /// cReportMaintenanceValidate. Handlers are attached after Build, so configuring the inputs
    /// does not run them.
    /// </summary>
    public ReportInformation(IMaintenanceElements maintenanceElements)
    {
        InitializeComponent();
        MaintenanceElements = maintenanceElements;
        MaintenanceValidate = (cReportMaintenanceValidate)maintenanceElements.MaintenanceValidate;
        Build();
        mibUserDisplayCode.MaintenanceInputFocus +=
            MaintenanceInputFocus_EventHandler;
        mibValidationCode.MaintenanceInputFocus +=
            MaintenanceInputFocus_EventHandler;
        mibUserDescription.MaintenanceInputFocus +=
            MaintenanceInputFocus_EventHandler;
        mibDefaultDescription.MaintenanceInputFocus +=
            MaintenanceInputFocus_EventHandler;
        mibLookUpNote.MaintenanceInputFocus +=
            MaintenanceInputFocus_EventHandler;
        mibValidFrom.MaintenanceInputFocus +=
            MaintenanceInputFocus_EventHandler;
        mibValidTo.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
        mibModule.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
        mibEmailFormat.MaintenanceInputFocus +=
            MaintenanceInputFocus_EventHandler;
        mibAutoLaunch.MaintenanceInputFocus +=
            MaintenanceInputFocus_EventHandler;
        mibAutoLaunchLoad.MaintenanceInputFocus +=
            MaintenanceInputFocus_EventHandler;
        mibAutoLaunchSave.MaintenanceInputFocus +=
            MaintenanceInputFocus_EventHandler;
        mibRoleID.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
        mibInstitution.MaintenanceInputFocus +=
            MaintenanceInputFocus_EventHandler;
        mibUserDisplayCode.MaintenanceInputValueChanged +=
            mibUserDisplayCode_MaintenanceInputValueChange;
        mibValidationCode.MaintenanceInputValueChanged +=
            mibValidationCode_MaintenanceInputValueChange;
        mibUserDescription.MaintenanceInputValueChanged +=
            mibUserDescription_MaintenanceInputValueChange;
        mibDefaultDescription.MaintenanceInputValueChanged +=
            MaintenanceInputValueChanged_EventHandler;
        mibLookUpNote.MaintenanceInputValueChanged +=
            MaintenanceInputValueChanged_EventHandler;
        mibValidFrom.MaintenanceInputValueChanged +=
            mibValidFrom_MaintenanceInputValueChange;
        mibValidTo.MaintenanceInputValueChanged +=
            mibValidTo_MaintenanceInputValueChange;
        mibModule.MaintenanceInputValueChanged +=
            MaintenanceInputValueChanged_EventHandler;
        txtReportName.KeyDown += txtReportName_KeyDown;
        btnPath.Click += btnPath_Click;
        mibEmailFormat.MaintenanceInputValueChanged +=
            MaintenanceInputValueChanged_EventHandler;
        mibAutoLaunch.MaintenanceInputValueChanged +=
            MaintenanceInputValueChanged_EventHandler;
        mibAutoLaunchLoad.MaintenanceInputValueChanged +=
            MaintenanceInputValueChanged_EventHandler;
        mibAutoLaunchSave.MaintenanceInputValueChanged +=
            MaintenanceInputValueChanged_EventHandler;
        mibRoleID.MaintenanceInputValueChanged +=
            MaintenanceInputValueChanged_EventHandler;
        mibInstitution.MaintenanceInputValueChanged +=
            MaintenanceInputValueChanged_EventHandler;
        wbtnProfileLinks.Click += wbtnProfileLinks_Click;
        Resize += ReportInformation_Resize;
    }

    /// <summary>
    /// Shared record store, indexed by column name; Fill reads it and Keep writes it.
    /// </summary>
    private IMaintenanceElements MaintenanceElements { get; }

    /// <summary>
    /// Report-specific validator. Every v* helper below calls it with a field name and the current
    /// input text.
    /// </summary>
    private cReportMaintenanceValidate MaintenanceValidate { get; }

    /// <summary>
    /// Sets the work-area chrome and enables the Delete tool item. It then builds each input with
    /// its data type. The text inputs are capped at 50 or 255 characters, and the combo inputs are
    /// bound to lookup sources: an "LU_Maintenance" category, a role query built at runtime, or the
    /// institution lookup filtered to rows whose validity range includes the current date.
    /// </summary>
    private void Build()
    {
        VisibleProgressBar = false;
        VisibleMessageView = true;
        VisibleStatusBar = true;
        MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Delete, true);
        mibUserDisplayCode.Build(MaintenanceElements.CoreController.CoreControlDetail,
            new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
        mibUserDisplayCode.MaxLength = 50;
        mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail,
            new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
        mibValidationCode.MaxLength = 50;
        mibUserDescription.Build(MaintenanceElements.CoreController.CoreControlDetail,
            new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
        mibUserDescription.MaxLength = 255;
        mibDefaultDescription.Build(MaintenanceElements.CoreController.CoreControlDetail,
            new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
        mibDefaultDescription.MaxLength = 255;
        mibLookUpNote.Build(MaintenanceElements.CoreController.CoreControlDetail,
            new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
        mibLookUpNote.MaxLength = 255;
        mibValidFrom.Build(MaintenanceElements.CoreController.CoreControlDetail,
            new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
        mibValidTo.Build(MaintenanceElements.CoreController.CoreControlDetail,
            new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
        mibModule.Build(MaintenanceElements.CoreController.CoreControlDetail,
            new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserDescription,
                0, "LU_Maintenance", "AlphaCareType"));
        mibEmailFormat.Build(MaintenanceElements.CoreController.CoreControlDetail,
            new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserDescription,
                0, "LU_Maintenance", "FileFormat"));
        mibAutoLaunch.Build(MaintenanceElements.CoreController.CoreControlDetail,
            new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserDescription,
                0, "LU_Maintenance", "YN"));
        mibAutoLaunchLoad.Build(MaintenanceElements.CoreController.CoreControlDetail,
            new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserDescription,
                0, "LU_Maintenance", "AutoLaunchReport"));
        mibAutoLaunchSave.Build(MaintenanceElements.CoreController.CoreControlDetail,
            new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserDescription,
                0, "LU_Maintenance", "AutoLaunchReport"));
        // Role choices come from the derived table returned by BuildRoleIDList, so the category
        // argument is empty.
        mibRoleID.Build(MaintenanceElements.CoreController.CoreControlDetail,
            new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem,
                eMaintenanceComboDisplay.UserDescription, 0,
                BuildRoleIDList(), ""));
        mibInstitution.Build(MaintenanceElements.CoreController.CoreControlDetail,
            new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem,
                eMaintenanceComboDisplay.UserCodeDescription, 0, "INST_LookUp", "",
                "getdate() between validfrom and validto"));
    }

    /// <summary>
    /// Builds a SQL derived-table expression over User_Profile, left-joined to the hospital and
    /// region link tables, filtered to roleid = 0 and recordid &gt; 7. It then narrows the result
    /// to the current user's hospital and region links. Example: hospital links 3 and 5 with no
    /// region links gives "(select distinct p.* from ... where roleid = 0 and p.recordid &gt; 7 and
    /// isnull(h.HospitalLink, 0) in (0,3,5)) a".
    /// </summary>
    private string BuildRoleIDList()
    {
        var conditionString = new System.Text.StringBuilder();
        conditionString.Append(
            "(select distinct p.* from User_Profile p with(nolock)");
        conditionString.Append(" left join USER_HospitalLink h on h.RecordID = p.RecordID");
        conditionString.Append(" left join USER_RegionLink r on r.RecordID = p.RecordID");
        conditionString.Append(" where roleid = 0 and p.recordid > 7");
        var userProfileLinks = MaintenanceElements.CoreController.CoreControlDetail.User
            .UserHospitalProfileLinks;
        // A link filter is added only when the user has links of that kind; with none, profiles
        // are not restricted by that link type.
        if (userProfileLinks.Count > 0)
        {
            var hospitalLinkList = new System.Text.StringBuilder();
            foreach (IUserProfileLink hospitalLink in userProfileLinks)
            {
                // Each ID is prefixed with a comma so the list can follow the literal 0 inside the
                // IN clause.
                _ = hospitalLinkList.Append($",{hospitalLink.LinkID.ToString()}");
            }

            // The leading 0 combined with isnull also keeps profiles that have no hospital link
            // row.
            _ = conditionString.Append($" and isnull(h.HospitalLink, 0) in (0{hospitalLinkList.ToString()})");
        }

        userProfileLinks = MaintenanceElements.CoreController.CoreControlDetail.User
            .UserRegionProfileLinks;
        if (userProfileLinks.Count > 0)
        {
            var regionLinkList = new System.Text.StringBuilder();
            foreach (IUserProfileLink regionLink in userProfileLinks)
            {
                _ = regionLinkList.Append($",{regionLink.LinkID.ToString()}");
            }

            _ = conditionString.Append($" and isnull(r.RegionLink, 0) in (0{regionLinkList.ToString()})");
        }

        // The closing alias lets the string be used as a table source by the combo's lookup.
        _ = conditionString.Append(") a");
        return conditionString.ToString();
    }

    /// <summary>
    /// Loads the side panel from the record store and locks it; Edit and New unlock it again.
    /// </summary>
    private void FillInterfaceValue()
    {
        maintenanceInterchange1.Build(MaintenanceElements);
        maintenanceInterchange1.EnableControl(false);
    }

    private void KeepInterfaceValue() => maintenanceInterchange1.Keep();

    /// <summary>
    /// Saves the current inputs into the store before release, but always reports false to
    /// ExecuteAction.
    /// </summary>
    private bool Release()
    {
        _ = Keep();
        return false;
    }

    /// <summary>
    /// Refreshes the screen from the store. It clears every control, loads each field, then enables
    /// the inputs only for the Edit or New record state. After validating, it locks the identifying
    /// fields for record IDs from 1 to 99999. For example, RecordID 42 locks them, while 0 or
    /// 100000 leaves them editable.
    /// </summary>
    private void Fill()
    {
        cClearXceedControls.Execute(Controls);
        mibUserDisplayCode.InputText = MaintenanceElements["UserCode"];
        mibValidationCode.InputText = MaintenanceElements["ValidateCode"];
        mibUserDescription.InputText = MaintenanceElements["UserDescription"];
        mibDefaultDescription.InputText = MaintenanceElements["ValidateDescription"];
        mibLookUpNote.InputText = MaintenanceElements["LookUpNote"];
        mibValidFrom.InputText = MaintenanceElements["ValidFrom"];
        mibValidTo.InputText = MaintenanceElements["ValidTo"];
        mibModule.InputText = MaintenanceElements["AppID"];
        txtReportName.Text = MaintenanceElements["ReportPath"];
        mibEmailFormat.InputText = MaintenanceElements["EMailFormat"];
        mibAutoLaunch.InputText = MaintenanceElements["AutoLaunch"];
        mibAutoLaunchLoad.InputText = MaintenanceElements["AutoLaunchLoad"];
        mibAutoLaunchSave.InputText = MaintenanceElements["AutoLaunchSave"];
        mibRoleID.InputText = MaintenanceElements["RoleID"];
        mibInstitution.InputText = MaintenanceElements["InstitutionNumber"];
        FillInterfaceValue();
        cSetXceedControlsRecordState.Execute(Controls,
            MaintenanceElements.RecordState == eMaintRecordState.Edit ||
            MaintenanceElements.RecordState == eMaintRecordState.New);
        txtReportName.Enabled = MaintenanceElements.RecordState == eMaintRecordState.Edit ||
                                MaintenanceElements.RecordState == eMaintRecordState.New;
        // Validation only checks anything in the Edit state; here it is called for the messages it
        // shows, and its result is ignored.
        _ = Validation();
        if (MaintenanceElements.RecordID is > 0L and < 100000L)
        {
            mibUserDisplayCode.Enabled = false;
            mibValidationCode.Enabled = false;
            mibUserDescription.Enabled = false;
            mibDefaultDescription.Enabled = false;
            mibValidFrom.Enabled = false;
            mibValidTo.Enabled = false;
            mibModule.Enabled = false;
        }
        else
        {
            mibUserDisplayCode.Enabled = true;
            mibValidationCode.Enabled = true;
            mibUserDescription.Enabled = true;
            mibDefaultDescription.Enabled = true;
            mibValidFrom.Enabled = true;
            mibValidTo.Enabled = true;
            mibModule.Enabled = true;
        }
        // Reset after every field is loaded, so the freshly filled record counts as unmodified
        // whatever handlers ran while loading.
        IsUpdated = false;
    }

    /// <summary>
    /// Prepares a blank record. It clears inputs and the side panel, enables everything, and seeds
    /// the e-mail format in both the store and its combo, so the stored value and the displayed
    /// value match before Keep.
    /// </summary>
    private void New()
    {
        cClearXceedControls.Execute(Controls);
        maintenanceInterchange1.Clear();
        maintenanceInterchange1.EnableControl(true);
        cSetXceedControlsRecordState.Execute(Controls, true);
        txtReportName.Enabled = true;
        MaintenanceElements["EMailFormat"] = "791";
        mibEmailFormat.InputText = MaintenanceElements["EMailFormat"];
    }

    /// <summary>
    /// Unlocks the inputs and the side panel for the current record and shows any validation
    /// messages for its loaded values.
    /// </summary>
    private void Edit()
    {
        maintenanceInterchange1.EnableControl(true);
        cSetXceedControlsRecordState.Execute(Controls, true);
        txtReportName.Enabled = true;
        _ = Validation();
    }

    /// <summary>
    /// Writes every input back to the store under the same keys Fill reads from, then saves the
    /// side panel. It returns true without checking the values.
    /// </summary>
    private bool Keep()
    {
        MaintenanceElements["UserCode"] = mibUserDisplayCode.InputText;
        MaintenanceElements["ValidateCode"] = mibValidationCode.InputText;
        MaintenanceElements["UserDescription"] = mibUserDescription.InputText;
        MaintenanceElements["ValidateDescription"] = mibDefaultDescription.InputText;
        MaintenanceElements["LookUpNote"] = mibLookUpNote.InputText;
        MaintenanceElements["ValidFrom"] = mibValidFrom.InputText;
        MaintenanceElements["ValidTo"] = mibValidTo.InputText;
        MaintenanceElements["AppID"] = mibModule.InputText;
        MaintenanceElements["ReportPath"] = txtReportName.Text;
        MaintenanceElements["EMailFormat"] = mibEmailFormat.InputText;
        MaintenanceElements["AutoLaunch"] = mibAutoLaunch.InputText;
        MaintenanceElements["AutoLaunchLoad"] = mibAutoLaunchLoad.InputText;
        MaintenanceElements["AutoLaunchSave"] = mibAutoLaunchSave.InputText;
        MaintenanceElements["RoleID"] = mibRoleID.InputText;
        MaintenanceElements["InstitutionNumber"] = mibInstitution.InputText;
        KeepInterfaceValue();
        return true;
    }

    /// <summary>
    /// Cancel discards edits by reloading from the store, which still holds the last kept values.
    /// </summary>
    private void Cancel() => Fill();

    /// <summary>
    /// Refuses when the record ID is below 100000 and CheckModule reports a restricted module.
    /// Otherwise it asks for confirmation and returns the result of cDeleteReport. Example:
    /// RecordID 500 with module "864" shows the "Cannot delete system report" box and returns false
    /// without asking.
    /// </summary>
    private bool Delete()
    {
        var flag = false;
        if (MaintenanceElements.RecordID < 100000L && CheckModule())
        {
            MessageBox.Show("Cannot delete system report", "Report Management",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            return flag;
        }

        if (MessageBox.Show("WinRecs will delete and purge the report from database. Do you wish to process?",
                "Report Management", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        {
            return flag;
        }

        flag = cDeleteReport.Execute(MaintenanceElements.CoreController.CoreControlDetail.User.UserID,
            MaintenanceElements.RecordID);
        return flag;
    }

    /// <summary>
    /// Returns true when the record's module code is one the current profile may not change. Each
    /// code from "850" to "863", except "855", is tied to one or more module permissions and counts
    /// only when a tied permission is not FULL; "853" and "854" count if any of their several
    /// permissions falls short. Codes "864" to "875" count for every profile. Since the input holds
    /// one text, at most one condition can match.
    /// </summary>
    private bool CheckModule()
    {
        var flag = false;
        if (MaintenanceElements.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.VisitHistory] !=
            eCDKeyPermission.FULL && mibModule.InputText == "850")
        {
            flag = true;
        }
        if (MaintenanceElements.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentDAD] !=
            eCDKeyPermission.FULL && mibModule.InputText == "851")
        {
            flag = true;
        }
        if (MaintenanceElements.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentSDS] !=
            eCDKeyPermission.FULL && mibModule.InputText == "852")
        {
            flag = true;
        }
        if ((MaintenanceElements.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentNACRS0] !=
             eCDKeyPermission.FULL ||
             MaintenanceElements.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentNACRS1] !=
             eCDKeyPermission.FULL ||
             MaintenanceElements.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentNACRS2] !=
             eCDKeyPermission.FULL ||
             MaintenanceElements.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentNACRS3] !=
             eCDKeyPermission.FULL) && mibModule.InputText == "853")
        {
            flag = true;
        }
        if ((MaintenanceElements.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentCJRRH] !=
             eCDKeyPermission.FULL ||
             MaintenanceElements.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentCJRRK] !=
             eCDKeyPermission.FULL) && mibModule.InputText == "854")
        {
            flag = true;
        }
        if (MaintenanceElements.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentZENVAFEN_Register] !=
            eCDKeyPermission.FULL && mibModule.InputText == "856")
        {
            flag = true;
        }
        if (MaintenanceElements.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentVALREFEN_Admit] !=
            eCDKeyPermission.FULL && mibModule.InputText == "857")
        {
            flag = true;
        }
        if (MaintenanceElements.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentCCRS_0A] !=
            eCDKeyPermission.FULL && mibModule.InputText == "858")
        {
            flag = true;
        }
        if (MaintenanceElements.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentMHRSA] !=
            eCDKeyPermission.FULL && mibModule.InputText == "859")
        {
            flag = true;
        }
        // None of the checks above match "0", so a module of "0" returns false here before the
        // remaining checks.
        if (mibModule.InputText == "0")
        {
            return flag;
        }
        if (MaintenanceElements.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.Volumes] !=
            eCDKeyPermission.FULL && mibModule.InputText == "860")
        {
            flag = true;
        }
        if (MaintenanceElements.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.ChartLocator] !=
            eCDKeyPermission.FULL && mibModule.InputText == "861")
        {
            flag = true;
        }
        if (MaintenanceElements.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.ChartDeficiency] !=
            eCDKeyPermission.FULL && mibModule.InputText == "862")
        {
            flag = true;
        }
        if (MaintenanceElements.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.ReleaseInformation] !=
            eCDKeyPermission.FULL && mibModule.InputText == "863")
        {
            flag = true;
        }
        if (mibModule.InputText == "864")
        {
            flag = true;
        }
        if (mibModule.InputText == "865")
        {
            flag = true;
        }
        if (mibModule.InputText == "866")
        {
            flag = true;
        }
        if (mibModule.InputText == "867")
        {
            flag = true;
        }
        if (mibModule.InputText == "868")
        {
            flag = true;
        }
        if (mibModule.InputText == "869")
        {
            flag = true;
        }
        if (mibModule.InputText == "870")
        {
            flag = true;
        }
        if (mibModule.InputText == "871")
        {
            flag = true;
        }
        if (mibModule.InputText == "872")
        {
            flag = true;
        }
        if (mibModule.InputText == "873")
        {
            flag = true;
        }
        if (mibModule.InputText == "874")
        {
            flag = true;
        }
        if (mibModule.InputText == "875")
        {
            flag = true;
        }
        return flag;
    }

    /// <summary>
    /// Both Reports and Verify just rerun the field validation and report whether it passed.
    /// </summary>
    private bool Report() => Validation();

    private bool Verify() => Validation();

    /// <summary>
    /// Dispatches host actions. Release, Keep, Verify and Reports return their own results. Delete
    /// returns true only when the report was actually deleted. Fill, New, Edit, Cancel and Print
    /// fall through and return false.
    /// </summary>
    public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
    {
        switch (maintenanceAction)
        {
            case eMaintenanceAction.Release:
                return Release();
            case eMaintenanceAction.Fill:
                Fill();
                break;
            case eMaintenanceAction.New:
                New();
                break;
            case eMaintenanceAction.Edit:
                Edit();
                break;
            case eMaintenanceAction.Keep:
                return Keep();
            case eMaintenanceAction.Cancel:
                Cancel();
                break;
            case eMaintenanceAction.Delete:
                if (Delete())
                {
                    return true;
                }
                break;
            case eMaintenanceAction.Print:
                // Opens the report selector for this record's ID with the "LU_Reports" source.
                cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null,
                    MaintenanceElements.RecordID, "LU_Reports",
                    "Report", null);
                break;
            case eMaintenanceAction.Verify:
                return Verify();
            case eMaintenanceAction.Reports:
                return Report();
        }

        return false;
    }

    /// <summary>
    /// Turns a key-down message (256) for the Enter key (13) into a forward Tab move, so Enter
    /// steps to the next input. The message still goes on to the base handling.
    /// </summary>
    protected override bool ProcessKeyPreview(ref Message m)
    {
        if (m.Msg == 256 && (int)m.WParam == 13)
        {
            _ = ProcessTabKey(true);
        }
        return base.ProcessKeyPreview(ref m);
    }

    private void WorkAreaType_Load(object sender, EventArgs e) => _ = Validation();

    private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox) =>
        OnMaintenanceFieldFocus(maintenanceInputBox);

    /// <summary>
    /// Shared change handler for fields with no check of their own; it only marks the record as
    /// modified.
    /// </summary>
    private void MaintenanceInputValueChanged_EventHandler(string value) => IsUpdated = true;

    private void mibRegionLink_MaintenanceInputValueChanged(string value) => IsUpdated = true;

    private void mibUserDisplayCode_MaintenanceInputValueChange(string value) => IsUpdated = true;

    /// <summary>
    /// A change to the validation code reruns the user display code check.
    /// </summary>
    private void mibValidationCode_MaintenanceInputValueChange(string value)
    {
        IsUpdated = true;
        _ = vUserDisplayCode();
    }

    private void mibUserDescription_MaintenanceInputValueChange(string value) => IsUpdated = true;

    /// <summary>
    /// Both date handlers rerun their own date check and the ordering check between the two dates,
    /// so an error on either field clears once the pair is consistent.
    /// </summary>
    private void mibValidFrom_MaintenanceInputValueChange(string value)
    {
        IsUpdated = true;
        _ = vCheckValidFromDate();
        _ = vCheckBeforeValidToDate();
    }

    private void mibValidTo_MaintenanceInputValueChange(string value)
    {
        IsUpdated = true;
        _ = vCheckValidToDate();
        _ = vCheckBeforeValidToDate();
    }

    /// <summary>
    /// F2 opens the file dialog, filtered to .rpt files and seeded with the current path. The
    /// dialog's result is not checked; the text box takes whatever non-empty FileName the dialog
    /// holds afterwards.
    /// </summary>
    private void txtReportName_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyData == Keys.F2)
        {
            openFileDialog1.Filter = "Crystal report files (*.rpt)|*.rpt";
            openFileDialog1.FileName = txtReportName.Text;
            _ = openFileDialog1.ShowDialog();
            if (openFileDialog1.FileName.Length > 0)
            {
                txtReportName.Text = openFileDialog1.FileName;
            }
        }
    }

    /// <summary>
    /// Reuses the F2 path by passing a synthetic F2 key event.
    /// </summary>
    private void btnPath_Click(object sender, System.EventArgs e) =>
            txtReportName_KeyDown(sender, new KeyEventArgs(Keys.F2));

    private void wbtnProfileLinks_Click(object sender, System.EventArgs e) =>
            cShowMaintenanceProfileLinks.Execute(MaintenanceElements);

    /// <summary>
    /// Runs every check only when the record state is Edit; in any other state it returns true
    /// without checking. Every check is called even after one fails, so all messages are shown or
    /// hidden in one pass, and the result is true only if none failed.
    /// </summary>
    private bool Validation()
    {
        var flag = false;
        if (MaintenanceElements.RecordState == eMaintRecordState.Edit)
        {
            if (!vUserDisplayCode())
            {
                flag = true;
            }
            if (!vUserDescription())
            {
                flag = true;
            }
            if (!vCheckValidFromDate())
            {
                flag = true;
            }
            if (!vCheckValidToDate())
            {
                flag = true;
            }
            if (!vCheckBeforeValidToDate())
            {
                flag = true;
            }
            if (!vReportName())
            {
                flag = true;
            }
            if (!vModule())
            {
                flag = true;
            }
            if (!vInstitution())
            {
                flag = true;
            }
        }
        return !flag;
    }

    /// <summary>
    /// Lays out the screen on resize. Panel1 is set to the width left of the side panel minus 10,
    /// with a floor of 311. Each input takes half the width to the right of the inputs' left edge,
    /// with a floor of 172. Example: width 574 with inputs at left 119 gives (574 - 119) / 2 = 227
    /// by integer division, while width 400 gives 140 and is raised to 172.
    /// </summary>
    private void ReportInformation_Resize(object sender, EventArgs e)
    {
        // Size main panel container of user interface
        var panelAdjustment = Width - maintenanceInterchange1.Left - 10;
        if (panelAdjustment < 311)
        {
            panelAdjustment = 311;
        }
        panel1.Width = panelAdjustment;
        panelAdjustment = (Width - mibUserDisplayCode.Left) / 2;
        if (panelAdjustment < 172)
        {
            panelAdjustment = 172;
        }
        mibUserDisplayCode.Width = panelAdjustment;
        mibValidationCode.Width = panelAdjustment;
        mibUserDescription.Width = panelAdjustment;
        mibDefaultDescription.Width = panelAdjustment;
        mibLookUpNote.Width = panelAdjustment;
        mibValidFrom.Width = panelAdjustment;
        mibValidTo.Width = panelAdjustment;
        mibModule.Width = panelAdjustment;
        txtReportName.Width = panelAdjustment;
        // The "..." label is moved to stay 5 pixels right of the resized path box.
        btnPath.Left = txtReportName.Left + txtReportName.Width + 5;
        mibEmailFormat.Width = panelAdjustment;
        mibAutoLaunch.Width = panelAdjustment;
        mibAutoLaunchLoad.Width = panelAdjustment;
        mibAutoLaunchSave.Width = panelAdjustment;
        mibRoleID.Width = panelAdjustment;
        mibInstitution.Width = panelAdjustment;
    }

    /// <summary>
    /// Shared pattern of every v* helper: ask the validator about the field, show its message and
    /// return false when it reports one, otherwise hide that message number and return true, so a
    /// fixed field clears its earlier error.
    /// </summary>
    private bool vUserDisplayCode()
    {
        var cmsg = MaintenanceValidate.vUserDisplayCode("mibUserDisplayCode",
            mibUserDisplayCode.InputText);
        if (cmsg.ShowMessage)
        {
            OnMaintenanceMessageShow(cmsg);
            return false;
        }

        OnMaintenanceMessageHide(cmsg.MessageNumber);
        return true;
    }

    private bool vCheckValidFromDate()
    {
        var cmsg = MaintenanceValidate.vCheckValidFromDate("mibValidFrom",
            mibValidFrom.InputText);
        if (cmsg.ShowMessage)
        {
            OnMaintenanceMessageShow(cmsg);
            return false;
        }

        OnMaintenanceMessageHide(cmsg.MessageNumber);
        return true;
    }

    private bool vCheckValidToDate()
    {
        var cmsg = MaintenanceValidate.vCheckValidToDate("mibValidTo",
            mibValidTo.InputText);
        if (cmsg.ShowMessage)
        {
            OnMaintenanceMessageShow(cmsg);
            return false;
        }

        OnMaintenanceMessageHide(cmsg.MessageNumber);
        return true;
    }

    private bool vCheckBeforeValidToDate()
    {
        var cmsg = MaintenanceValidate.vCheckBeforeValidToDate("mibValidFrom", mibValidFrom.InputText,
            mibValidTo.InputText);
        if (cmsg.ShowMessage)
        {
            OnMaintenanceMessageShow(cmsg);
            return false;
        }

        OnMaintenanceMessageHide(cmsg.MessageNumber);
        return true;
    }

    /// <summary>
    /// The message is keyed to the hidden mibReportName field name while the text checked comes
    /// from txtReportName.
    /// </summary>
    private bool vReportName()
    {
        var cmsg = MaintenanceValidate.vReportName("mibReportName", txtReportName.Text);
        if (cmsg.ShowMessage)
        {
            OnMaintenanceMessageShow(cmsg);
            return false;
        }

        OnMaintenanceMessageHide(cmsg.MessageNumber);
        return true;
    }

    private bool vUserDescription()
    {
        var cmsg = MaintenanceValidate.vUserDescription("mibUserDescription",
            mibUserDescription.InputText);
        if (cmsg.ShowMessage)
        {
            OnMaintenanceMessageShow(cmsg);
            return false;
        }

        OnMaintenanceMessageHide(cmsg.MessageNumber);
        return true;
    }

    private bool vModule()
    {
        var cmsg = MaintenanceValidate.vModule("mibModule",
            mibModule.InputText);
        if (cmsg.ShowMessage)
        {
            OnMaintenanceMessageShow(cmsg);
            return false;
        }

        OnMaintenanceMessageHide(cmsg.MessageNumber);
        return true;
    }

    /// <summary>
    /// The institution check also gets the module code, so its result depends on both fields.
    /// </summary>
    private bool vInstitution()
    {
        var cmsg = MaintenanceValidate.vInstitution("mibInstitution",
            mibInstitution.InputText, mibModule.InputText);
        if (cmsg.ShowMessage)
        {
            OnMaintenanceMessageShow(cmsg);
            return false;
        }

        OnMaintenanceMessageHide(cmsg.MessageNumber);
        return true;
    }

    /// <summary>
    /// Disposes the designer container when disposing managed resources, then lets the base class
    /// release the rest.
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
    /// Designer layout. Panel2 fills the control. Panel1, docked left at 311 wide and scrollable,
    /// holds the labels and inputs in rows 26 pixels apart at x 119. The splitter and panel3 with
    /// the interchange start hidden. mibReportName sits hidden under txtReportName at the same
    /// location. Layout is suspended while the controls are set up and resumed at the end.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportInformation));
        panel2 = new Panel();
        panel3 = new Panel();
        maintenanceInterchange1 = new MaintenanceInterchange();
        splitter1 = new Splitter();
        panel1 = new Panel();
        btnPath = new Label();
        txtReportName = new TextBox();
        mibReportName = new MaintenanceInputBox();
        mibAutoLaunchLoad = new MaintenanceInputBox();
        lblAutoLauchLoad = new Label();
        mibAutoLaunch = new MaintenanceInputBox();
        lblAutoLaunch = new Label();
        mibEmailFormat = new MaintenanceInputBox();
        lblEmailFormat = new Label();
        label1 = new Label();
        wbtnProfileLinks = new Xceed.Editors.WinButton();
        mibModule = new MaintenanceInputBox();
        lblAppID = new Label();
        mibValidTo = new MaintenanceInputBox();
        mibValidFrom = new MaintenanceInputBox();
        mibLookUpNote = new MaintenanceInputBox();
        mibDefaultDescription = new MaintenanceInputBox();
        mibUserDescription = new MaintenanceInputBox();
        mibValidationCode = new MaintenanceInputBox();
        mibUserDisplayCode = new MaintenanceInputBox();
        lblValidTo = new Label();
        lblValidFrom = new Label();
        lblLookUpNote = new Label();
        lblUserDescription = new Label();
        lblDefaultDescription = new Label();
        lblValidationCode = new Label();
        lblUserDisplayCode = new Label();
        openFileDialog1 = new OpenFileDialog();
        printDialog1 = new PrintDialog();
        mibAutoLaunchSave = new MaintenanceInputBox();
        lblAutoLauchSave = new Label();
        mibRoleID = new MaintenanceInputBox();
        lblRoleID = new Label();
        mibInstitution = new MaintenanceInputBox();
        lblInstitution = new Label();
        panel2.SuspendLayout();
        panel3.SuspendLayout();
        panel1.SuspendLayout();
        SuspendLayout();
        // 
        // panel2
        // 
        panel2.Controls.Add(panel3);
        panel2.Controls.Add(splitter1);
        panel2.Controls.Add(panel1);
        panel2.Dock = DockStyle.Fill;
        panel2.Location = new Point(0, 0);
        panel2.Name = "panel2";
        panel2.Size = new Size(574, 468);
        panel2.TabIndex = 0;
        // 
        // panel3
        // 
        panel3.Controls.Add(maintenanceInterchange1);
        panel3.Dock = DockStyle.Fill;
        panel3.Location = new Point(314, 0);
        panel3.Name = "panel3";
        panel3.Size = new Size(260, 468);
        panel3.TabIndex = 2;
        // 
        // maintenanceInterchange1
        // 
        maintenanceInterchange1.Dock = DockStyle.Fill;
        maintenanceInterchange1.Location = new Point(0, 0);
        maintenanceInterchange1.Name = "maintenanceInterchange1";
        maintenanceInterchange1.Size = new Size(260, 468);
        maintenanceInterchange1.TabIndex = 0;
        maintenanceInterchange1.Visible = false;
        // 
        // splitter1
        // 
        splitter1.Location = new Point(311, 0);
        splitter1.Name = "splitter1";
        splitter1.Size = new Size(3, 468);
        splitter1.TabIndex = 27;
        splitter1.TabStop = false;
        splitter1.Visible = false;
        // 
        // panel1
        // 
        panel1.AutoScroll = true;
        panel1.Controls.Add(mibInstitution);
        panel1.Controls.Add(lblInstitution);
        panel1.Controls.Add(mibRoleID);
        panel1.Controls.Add(lblRoleID);
        panel1.Controls.Add(mibAutoLaunchSave);
        panel1.Controls.Add(lblAutoLauchSave);
        panel1.Controls.Add(btnPath);
        panel1.Controls.Add(txtReportName);
        panel1.Controls.Add(mibReportName);
        panel1.Controls.Add(mibAutoLaunchLoad);
        panel1.Controls.Add(lblAutoLauchLoad);
        panel1.Controls.Add(mibAutoLaunch);
        panel1.Controls.Add(lblAutoLaunch);
        panel1.Controls.Add(mibEmailFormat);
        panel1.Controls.Add(lblEmailFormat);
        panel1.Controls.Add(label1);
        panel1.Controls.Add(wbtnProfileLinks);
        panel1.Controls.Add(mibModule);
        panel1.Controls.Add(lblAppID);
        panel1.Controls.Add(mibValidTo);
        panel1.Controls.Add(mibValidFrom);
        panel1.Controls.Add(mibLookUpNote);
        panel1.Controls.Add(mibDefaultDescription);
        panel1.Controls.Add(mibUserDescription);
        panel1.Controls.Add(mibValidationCode);
        panel1.Controls.Add(mibUserDisplayCode);
        panel1.Controls.Add(lblValidTo);
        panel1.Controls.Add(lblValidFrom);
        panel1.Controls.Add(lblLookUpNote);
        panel1.Controls.Add(lblUserDescription);
        panel1.Controls.Add(lblDefaultDescription);
        panel1.Controls.Add(lblValidationCode);
        panel1.Controls.Add(lblUserDisplayCode);
        panel1.Dock = DockStyle.Left;
        panel1.Location = new Point(0, 0);
        panel1.Name = "panel1";
        panel1.Size = new Size(311, 468);
        panel1.TabIndex = 0;
        // 
        // btnPath
        // 
        btnPath.AutoSize = true;
        btnPath.Location = new Point(295, 256);
        btnPath.Name = "btnPath";
        btnPath.Size = new Size(16, 13);
        btnPath.TabIndex = 48;
        btnPath.Text = "...";
        // 
        // txtReportName
        // 
        txtReportName.Location = new Point(119, 252);
        txtReportName.Name = "txtReportName";
        txtReportName.Size = new Size(172, 20);
        txtReportName.TabIndex = 47;
        // 
        // mibReportName
        // 
        mibReportName.BackColor = SystemColors.Window;
        mibReportName.InputText = "";
        mibReportName.Location = new Point(119, 252);
        mibReportName.MaintenanceInputProperty = null;
        mibReportName.MaxLength = 0;
        mibReportName.Name = "mibReportName";
        mibReportName.Size = new Size(172, 20);
        mibReportName.TabIndex = 46;
        mibReportName.TagText = "";
        mibReportName.Visible = false;
        // 
        // mibAutoLaunchLoad
        // 
        mibAutoLaunchLoad.BackColor = SystemColors.Window;
        mibAutoLaunchLoad.InputText = "";
        mibAutoLaunchLoad.Location = new Point(119, 330);
        mibAutoLaunchLoad.MaintenanceInputProperty = null;
        mibAutoLaunchLoad.MaxLength = 0;
        mibAutoLaunchLoad.Name = "mibAutoLaunchLoad";
        mibAutoLaunchLoad.Size = new Size(172, 20);
        mibAutoLaunchLoad.TabIndex = 44;
        mibAutoLaunchLoad.TagText = "";
        // 
        // lblAutoLauchLoad
        // 
        lblAutoLauchLoad.AutoSize = true;
        lblAutoLauchLoad.Location = new Point(11, 334);
        lblAutoLauchLoad.Name = "lblAutoLauchLoad";
        lblAutoLauchLoad.Size = new Size(104, 13);
        lblAutoLauchLoad.TabIndex = 43;
        lblAutoLauchLoad.Text = "Auto Execute (Load)";
        // 
        // mibAutoLaunch
        // 
        mibAutoLaunch.BackColor = SystemColors.Window;
        mibAutoLaunch.InputText = "";
        mibAutoLaunch.Location = new Point(119, 304);
        mibAutoLaunch.MaintenanceInputProperty = null;
        mibAutoLaunch.MaxLength = 0;
        mibAutoLaunch.Name = "mibAutoLaunch";
        mibAutoLaunch.Size = new Size(172, 20);
        mibAutoLaunch.TabIndex = 42;
        mibAutoLaunch.TagText = "";
        // 
        // lblAutoLaunch
        // 
        lblAutoLaunch.AutoSize = true;
        lblAutoLaunch.Location = new Point(11, 308);
        lblAutoLaunch.Name = "lblAutoLaunch";
        lblAutoLaunch.Size = new Size(68, 13);
        lblAutoLaunch.TabIndex = 41;
        lblAutoLaunch.Text = "Auto Launch";
        // 
        // mibEmailFormat
        // 
        mibEmailFormat.BackColor = SystemColors.Window;
        mibEmailFormat.InputText = "";
        mibEmailFormat.Location = new Point(119, 278);
        mibEmailFormat.MaintenanceInputProperty = null;
        mibEmailFormat.MaxLength = 0;
        mibEmailFormat.Name = "mibEmailFormat";
        mibEmailFormat.Size = new Size(172, 20);
        mibEmailFormat.TabIndex = 40;
        mibEmailFormat.TagText = "";
        // 
        // lblEmailFormat
        // 
        lblEmailFormat.AutoSize = true;
        lblEmailFormat.Location = new Point(11, 282);
        lblEmailFormat.Name = "lblEmailFormat";
        lblEmailFormat.Size = new Size(90, 13);
        lblEmailFormat.TabIndex = 39;
        lblEmailFormat.Text = "E-Mail File Format";
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Location = new Point(11, 256);
        label1.Name = "label1";
        label1.Size = new Size(64, 13);
        label1.TabIndex = 37;
        label1.Text = "Report Path";
        // 
        // wbtnProfileLinks
        // 
        wbtnProfileLinks.FlatStyle = FlatStyle.Flat;
        wbtnProfileLinks.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        wbtnProfileLinks.Image = (Image)resources.GetObject("wbtnProfileLinks.Image");
        wbtnProfileLinks.ImageAlign = ContentAlignment.MiddleLeft;
        wbtnProfileLinks.Location = new Point(169, 3);
        wbtnProfileLinks.Margins = new Xceed.Editors.Margins(5, 12, 0, 5);
        wbtnProfileLinks.Name = "wbtnProfileLinks";
        wbtnProfileLinks.Size = new Size(122, 35);
        wbtnProfileLinks.TabIndex = 36;
        wbtnProfileLinks.Text = "Profile Links";
        wbtnProfileLinks.TextAlign =
            ContentAlignment.MiddleRight;
        // 
        // mibModule
        // 
        mibModule.BackColor = SystemColors.Window;
        mibModule.InputText = "";
        mibModule.Location = new Point(119, 226);
        mibModule.MaintenanceInputProperty = null;
        mibModule.MaxLength = 0;
        mibModule.Name = "mibModule";
        mibModule.Size = new Size(172, 20);
        mibModule.TabIndex = 19;
        mibModule.TagText = "";
        // 
        // lblAppID
        // 
        lblAppID.AutoSize = true;
        lblAppID.Location = new Point(11, 230);
        lblAppID.Name = "lblAppID";
        lblAppID.Size = new Size(42, 13);
        lblAppID.TabIndex = 18;
        lblAppID.Text = "Module";
        // 
        // mibValidTo
        // 
        mibValidTo.BackColor = SystemColors.Window;
        mibValidTo.InputText = "";
        mibValidTo.Location = new Point(119, 200);
        mibValidTo.MaintenanceInputProperty = null;
        mibValidTo.MaxLength = 0;
        mibValidTo.Name = "mibValidTo";
        mibValidTo.Size = new Size(172, 20);
        mibValidTo.TabIndex = 17;
        mibValidTo.TagText = "";
        // 
        // mibValidFrom
        // 
        mibValidFrom.BackColor = SystemColors.Window;
        mibValidFrom.InputText = "";
        mibValidFrom.Location = new Point(119, 174);
        mibValidFrom.MaintenanceInputProperty = null;
        mibValidFrom.MaxLength = 0;
        mibValidFrom.Name = "mibValidFrom";
        mibValidFrom.Size = new Size(172, 20);
        mibValidFrom.TabIndex = 15;
        mibValidFrom.TagText = "";
        // 
        // mibLookUpNote
        // 
        mibLookUpNote.BackColor = SystemColors.Window;
        mibLookUpNote.InputText = "";
        mibLookUpNote.Location = new Point(119, 148);
        mibLookUpNote.MaintenanceInputProperty = null;
        mibLookUpNote.MaxLength = 0;
        mibLookUpNote.Name = "mibLookUpNote";
        mibLookUpNote.Size = new Size(172, 20);
        mibLookUpNote.TabIndex = 13;
        mibLookUpNote.TagText = "";
        // 
        // mibDefaultDescription
        // 
        mibDefaultDescription.BackColor = SystemColors.Window;
        mibDefaultDescription.InputText = "";
        mibDefaultDescription.Location = new Point(119, 122);
        mibDefaultDescription.MaintenanceInputProperty = null;
        mibDefaultDescription.MaxLength = 0;
        mibDefaultDescription.Name = "mibDefaultDescription";
        mibDefaultDescription.Size = new Size(172, 20);
        mibDefaultDescription.TabIndex = 11;
        mibDefaultDescription.TagText = "";
        // 
        // mibUserDescription
        // 
        mibUserDescription.BackColor = SystemColors.Window;
        mibUserDescription.InputText = "";
        mibUserDescription.Location = new Point(119, 96);
        mibUserDescription.MaintenanceInputProperty = null;
        mibUserDescription.MaxLength = 0;
        mibUserDescription.Name = "mibUserDescription";
        mibUserDescription.Size = new Size(172, 20);
        mibUserDescription.TabIndex = 9;
        mibUserDescription.TagText = "";
        // 
        // mibValidationCode
        // 
        mibValidationCode.BackColor = SystemColors.Window;
        mibValidationCode.InputText = "";
        mibValidationCode.Location = new Point(119, 70);
        mibValidationCode.MaintenanceInputProperty = null;
        mibValidationCode.MaxLength = 0;
        mibValidationCode.Name = "mibValidationCode";
        mibValidationCode.Size = new Size(172, 20);
        mibValidationCode.TabIndex = 7;
        mibValidationCode.TagText = "";
        // 
        // mibUserDisplayCode
        // 
        mibUserDisplayCode.BackColor = SystemColors.Window;
        mibUserDisplayCode.InputText = "";
        mibUserDisplayCode.Location = new Point(119, 44);
        mibUserDisplayCode.MaintenanceInputProperty = null;
        mibUserDisplayCode.MaxLength = 0;
        mibUserDisplayCode.Name = "mibUserDisplayCode";
        mibUserDisplayCode.Size = new Size(172, 20);
        mibUserDisplayCode.TabIndex = 5;
        mibUserDisplayCode.TagText = "";
        // 
        // lblValidTo
        // 
        lblValidTo.AutoSize = true;
        lblValidTo.Location = new Point(14, 204);
        lblValidTo.Name = "lblValidTo";
        lblValidTo.Size = new Size(46, 13);
        lblValidTo.TabIndex = 16;
        lblValidTo.Text = "Valid To";
        // 
        // lblValidFrom
        // 
        lblValidFrom.AutoSize = true;
        lblValidFrom.Location = new Point(14, 178);
        lblValidFrom.Name = "lblValidFrom";
        lblValidFrom.Size = new Size(56, 13);
        lblValidFrom.TabIndex = 14;
        lblValidFrom.Text = "Valid From";
        // 
        // lblLookUpNote
        // 
        lblLookUpNote.AutoSize = true;
        lblLookUpNote.Location = new Point(14, 152);
        lblLookUpNote.Name = "lblLookUpNote";
        lblLookUpNote.Size = new Size(74, 13);
        lblLookUpNote.TabIndex = 12;
        lblLookUpNote.Text = "Look Up Note";
        // 
        // lblUserDescription
        // 
        lblUserDescription.AutoSize = true;
        lblUserDescription.Location = new Point(14, 100);
        lblUserDescription.Name = "lblUserDescription";
        lblUserDescription.Size = new Size(85, 13);
        lblUserDescription.TabIndex = 8;
        lblUserDescription.Text = "User Description";
        // 
        // lblDefaultDescription
        // 
        lblDefaultDescription.AutoSize = true;
        lblDefaultDescription.Location = new Point(14, 126);
        lblDefaultDescription.Name = "lblDefaultDescription";
        lblDefaultDescription.Size = new Size(97, 13);
        lblDefaultDescription.TabIndex = 10;
        lblDefaultDescription.Text = "Default Description";
        // 
        // lblValidationCode
        // 
        lblValidationCode.AutoSize = true;
        lblValidationCode.Location = new Point(14, 74);
        lblValidationCode.Name = "lblValidationCode";
        lblValidationCode.Size = new Size(81, 13);
        lblValidationCode.TabIndex = 6;
        lblValidationCode.Text = "Validation Code";
        // 
        // lblUserDisplayCode
        // 
        lblUserDisplayCode.AutoSize = true;
        lblUserDisplayCode.Location = new Point(14, 48);
        lblUserDisplayCode.Name = "lblUserDisplayCode";
        lblUserDisplayCode.Size = new Size(94, 13);
        lblUserDisplayCode.TabIndex = 4;
        lblUserDisplayCode.Text = "User Display Code";
        // 
        // openFileDialog1
        // 
        openFileDialog1.FileName = "openFileDialog1";
        // 
        // printDialog1
        // 
        printDialog1.UseEXDialog = true;
        // 
        // mibAutoLaunchSave
        // 
        mibAutoLaunchSave.BackColor = SystemColors.Window;
        mibAutoLaunchSave.InputText = "";
        mibAutoLaunchSave.Location = new Point(119, 356);
        mibAutoLaunchSave.MaintenanceInputProperty = null;
        mibAutoLaunchSave.MaxLength = 0;
        mibAutoLaunchSave.Name = "mibAutoLaunchSave";
        mibAutoLaunchSave.Size = new Size(172, 20);
        mibAutoLaunchSave.TabIndex = 50;
        mibAutoLaunchSave.TagText = "";
        // 
        // lblAutoLauchSave
        // 
        lblAutoLauchSave.AutoSize = true;
        lblAutoLauchSave.Location = new Point(11, 360);
        lblAutoLauchSave.Name = "lblAutoLauchSave";
        lblAutoLauchSave.Size = new Size(105, 13);
        lblAutoLauchSave.TabIndex = 49;
        lblAutoLauchSave.Text = "Auto Execute (Save)";
        // 
        // mibRoleID
        // 
        mibRoleID.BackColor = SystemColors.Window;
        mibRoleID.InputText = "";
        mibRoleID.Location = new Point(119, 382);
        mibRoleID.MaintenanceInputProperty = null;
        mibRoleID.MaxLength = 0;
        mibRoleID.Name = "mibRoleID";
        mibRoleID.Size = new Size(172, 20);
        mibRoleID.TabIndex = 52;
        mibRoleID.TagText = "";
        // 
        // lblRoleID
        // 
        lblRoleID.AutoSize = true;
        lblRoleID.Location = new Point(11, 386);
        lblRoleID.Name = "lblRoleID";
        lblRoleID.Size = new Size(43, 13);
        lblRoleID.TabIndex = 51;
        lblRoleID.Text = "Role ID";
        // 
        // mibInstitution
        // 
        mibInstitution.BackColor = SystemColors.Window;
        mibInstitution.InputText = "";
        mibInstitution.Location = new Point(119, 408);
        mibInstitution.MaintenanceInputProperty = null;
        mibInstitution.MaxLength = 0;
        mibInstitution.Name = "mibInstitution";
        mibInstitution.Size = new Size(172, 20);
        mibInstitution.TabIndex = 54;
        mibInstitution.TagText = "";
        // 
        // lblInstitution
        // 
        lblInstitution.AutoSize = true;
        lblInstitution.Location = new Point(11, 412);
        lblInstitution.Name = "lblInstitution";
        lblInstitution.Size = new Size(92, 13);
        lblInstitution.TabIndex = 53;
        lblInstitution.Text = "Institution Number";
        // 
        // ReportInformation
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(panel2);
        Name = "ReportInformation";
        Size = new Size(574, 468);
        panel2.ResumeLayout(false);
        panel3.ResumeLayout(false);
        panel1.ResumeLayout(false);
        panel1.PerformLayout();
        ResumeLayout(false);
    }
}
