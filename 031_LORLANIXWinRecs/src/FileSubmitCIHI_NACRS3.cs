/*
 * A WinForms maintenance work area collects an institution, batch year, batch period, date range,
 * care type and edit library, checks them, and hands a set of file-create jobs to a batch messages
 * tool window to verify or create a level 3 NACRS submission file. The constructor builds the
 * layout, stores the host's elements, fills the lookups in Build and only then wires the change
 * handlers. Choosing an institution fills in the year, period and care type. A year or period
 * change recomputes the period bounds (BatchDateFrom/BatchDateTo) that the user's dates are later
 * checked against. Toolbar actions go through GetFileCreates, GetFileSettings and
 * CheckFileSettings, and a null or false result at any step stops the action.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.BatchInterchange;
using LORLANIX.Common;
using LORLANIX.FileCreate;
using LORLANIX.Tools;
using LORLANIX.Utility;
using LORLANIX.DataAccess;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs;

/// <summary>
/// The host drives the control through the overrides FillMaintenanceSettings, ExecuteMenu and
/// ExecuteAction; all other members are private helpers or event handlers.
/// </summary>
public class FileSubmitCIHI_NACRS3 : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
{
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Label lblInstitutionNumber;
    private System.Windows.Forms.Label lblBatchYear;
    private System.Windows.Forms.Label lblBatchPeriod;
    private System.Windows.Forms.Label lblDateTo;
    private System.Windows.Forms.Label lblDateFrom;
    private Xceed.Editors.WinComboBox wcboInstitutionNumber;
    private Xceed.Editors.WinButton winButton2;
    private Xceed.Editors.WinTextBox wtxtBatchYear;
    private Xceed.Editors.WinCheckBox wchkCompleteReVerify;
    private System.Windows.Forms.Label lblCompleteReverify;
    private Xceed.Editors.WinComboBox wcboBatchPeriod;
    private Xceed.Editors.WinButton winButton1;
    private Xceed.Editors.WinComboBox wcboCareType;
    private Xceed.Editors.WinButton winButton3;
    private System.Windows.Forms.Label lblCareType;
    private Xceed.Editors.WinButton wbtnCheckLocks;
    private Xceed.Editors.WinButton wbtnClearLocks;
    private Xceed.Editors.WinComboBox wcboEditLibrary;
    private Xceed.Editors.WinButton winButton4;
    private System.Windows.Forms.Label lblEditLibrary;
    private MaintenanceInputBox mibDateTo;
    private MaintenanceInputBox mibDateFrom;

    /// <summary>
    /// MaintenanceElements must be set before Build, which reads it. Handlers are attached after
    /// Build, so filling the combos and the default edit library selection there do not run the
    /// cascades below.
    /// </summary>
    public FileSubmitCIHI_NACRS3(IMaintenanceElements maintenanceElements)
    {
        InitializeComponent();

        MaintenanceElements = maintenanceElements;

        Build();

        wcboInstitutionNumber.SelectedIndexChanged += wcboInstitutionNumber_SelectedIndexChanged;
        wtxtBatchYear.TextBoxArea.TextChanged += wtxtBatchYear_TextChanged;
        wcboBatchPeriod.SelectedIndexChanged += wcboBatchPeriod_SelectedIndexChanged;
        wcboEditLibrary.SelectedIndexChanged += wcboEditLibrary_SelectedIndexChanged;
        wchkCompleteReVerify.CheckedChanged += wchkCompleteReVerify_CheckedChanged;
        wbtnCheckLocks.Click += wbtnCheckLocks_Click;
        wbtnClearLocks.Click += wbtnClearLocks_Click;

        // Clear Locks is disabled by the designer and is enabled here only for user IDs of 2 or
        // below, or when the ClearRecordLock profile element is "1".
        if (maintenanceElements.CoreController.CoreControlDetail.User.UserID <= 2 ||
            maintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClearRecordLock) == "1") wbtnClearLocks.Enabled = true;
    }

    #region Private Properties
    /// <summary>
    /// Held for the lifetime of the control and used by every action, menu and lock button.
    /// </summary>
    private IMaintenanceElements MaintenanceElements { get; set; }
    /// <summary>
    /// Period bounds set by SetBatchDates, kept apart from the editable date boxes so
    /// CheckFileSettings can require the user's range to fall inside them; they are also sent as
    /// PeriodDateFrom/PeriodDateTo.
    /// </summary>
    private string BatchDateFrom { get; set; }
    private string BatchDateTo { get; set; }
    #endregion

    private void Build() // Must be done before param settings get filled!
    {
        this.VisibleProgressBar = false;
        this.VisibleMessageView = false;
        this.VisibleStatusBar = true;

        // The FileReSetStatus menu handled in ExecuteMenu is offered only to users flagged
        // IsLORLANIXCoder.
        if (MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder) MaintenanceElements.MaintenanceWorkType.ShowMenuItem(eMaintenanceMenu.FileReSetStatus, true);
        // Only Verify, FileCreate and Reports stay on the toolbar for this work area.
        MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Find, false);
        MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Execute, false);
        MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Save, false);
        MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Verify, true);
        MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.FileCreate, true);
        MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Reports, true);

        // The institution lookup is filtered by the NACRS module id, passed as its integer text.
        cFillWinComboBox.Execute(wcboInstitutionNumber, cGetLookUpTable.Execute("INST_LookUp", ((int)eModuleType.NACRS).ToString(), MaintenanceElements.CoreController), false, true, 70);
        cFillWinComboBox.Execute(wcboBatchPeriod, cGetLookUpList.Execute("BatchPeriod", ""), false, true, 40);
        cFillWinComboBox.Execute(wcboCareType, cGetLookUpList.Execute("AmCareType", ""), false, true, 40);
        cFillWinComboBox.Execute(wcboEditLibrary, cGetLookUpList.Execute("EditLibrary", ""), false, true, 40);
        wcboEditLibrary.SelectedIndex = 2;     //CIHI

        // ToUpper makes the check case-insensitive, so "y" also allows edit library selection; any
        // other value locks the combo on its default.
        if (MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessEditsEngine).ToUpper() != "Y")
            wcboEditLibrary.Enabled = false;

        mibDateFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
        mibDateTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
    }

    private void SetBatchYear()
    {
        // The year comes from the selected institution's record id, so it changes whenever the
        // institution does.
        wtxtBatchYear.TextBoxArea.Text = cGetFileCreateBatchYear.Execute(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber));
    }

    private void SetBatchPeriod()
    {
        // The period is looked up from the same institution record id; passing false matches the
        // other combo setters here.
        cSetWinComboBoxValue.Execute(wcboBatchPeriod, cGetFileCreateBatchPeriod.Execute(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber)), false);
    }

    private void SetCareType()
    {
        // Care type is reset to "B" on every institution change, replacing any earlier choice.
        cSetWinComboBoxValue.Execute(wcboCareType, "B", false);
    }

    /// <summary>
    /// Combines the province number from the profile with the year text and period value. It writes
    /// both the bound properties and the visible date boxes, so any dates the user typed are
    /// replaced each time this runs.
    /// </summary>
    private void SetBatchDates()
    {
        cFileCreateBatchDates fileCreateBatchDates = new cFileCreateBatchDates(MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber), wtxtBatchYear.TextBoxArea.Text, cGetWinComboBoxValue.Execute(wcboBatchPeriod));
        fileCreateBatchDates.SetBatchPeriodDates();
        BatchDateTo = fileCreateBatchDates.BatchDateTo;
        mibDateTo.InputText = fileCreateBatchDates.BatchDateTo;
        BatchDateFrom = fileCreateBatchDates.BatchDateFrom;
        mibDateFrom.InputText = fileCreateBatchDates.BatchDateFrom;
    }

    /// <summary>
    /// Checks run in order and stop at the first failure with a warning: required fields and valid
    /// dates, an edit library, user dates inside the period bounds, then From not after To. The
    /// last step may ask the user to confirm.
    /// </summary>
    private bool CheckFileSettings()
    {
        if (cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber) <= 0 || wtxtBatchYear.Text.Length == 0 || cGetWinComboBoxValue.Execute(wcboBatchPeriod).Length == 0 ||
            !cCommonMethods.IsDate(mibDateFrom.InputText) || !cCommonMethods.IsDate(mibDateTo.InputText))
        {
            cShowMessageWindow.Execute(eMessageType.Warning, "Cannot create CIHI NACRS submission file without Institution Number, Batch Year, or Batch Period");
            return false;
        }
        if (cGetWinComboBoxValue.Execute(wcboEditLibrary).Length == 0)
        {
            cShowMessageWindow.Execute(eMessageType.Warning, "Please select the Edit Library you wish to use");
            return false;
        }
        if (!cCommonMethods.IsDate(BatchDateFrom) || !cCommonMethods.IsDate(BatchDateTo) || 
            cCommonMethods.DateDiffCompare(mibDateFrom.InputText, BatchDateFrom) > 0 || cCommonMethods.DateDiffCompare(BatchDateTo, mibDateTo.InputText) > 0)
        {
            cShowMessageWindow.Execute(eMessageType.Warning, "The selected date range must be within the batch year and period");
            return false;
        }
        if (cCommonMethods.DateDiffCompare(mibDateTo.InputText, mibDateFrom.InputText) > 0)
        {
            cShowMessageWindow.Execute(eMessageType.Warning, "The Date From must be prior or equal to Date To");
            return false;
        }
        //To prevent receiving out_of_range exceptions from CIHI
        if (cCheckHasSubmitNACRS1_FC.Execute(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber), BatchDateFrom, BatchDateTo))
        {
            string reportingLevelCode = cSelectInstitutionElement.Execute(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber), "NFI_ReportingLevelCode");
            if (reportingLevelCode == "D" && cShowMessageWindow.Execute(eMessageType.Question, "CIHI will not allow a Level 1 submission after a Level 3(ED) file has been sent. " + 
                                                                                    "There are still level 1 abstracts that have not been submitted. Do you want to proceed with the Level 3 " + 
                                                                                    "submission File creation?") == eMessageResponse.NO)
            { return false; }
            if (reportingLevelCode == "E" && cShowMessageWindow.Execute(eMessageType.Question, "CIHI will not allow a Level 2 submission after a Level 3(ED) file has been sent. " +
                                                                                    "There are still level 2 abstracts that have not been submitted. Do you want to proceed with the Level 3 " + 
                                                                                    "submission File creation?") == eMessageResponse.NO)
            { return false; }
        }
        return true;
    }

    /// <summary>
    /// Returns null when validation fails. Otherwise it always includes the NACRS job (type "139")
    /// and adds the CJRR job (type "159") only when the year is 2022 or later and the institution
    /// has UseWorkSheetCJRR "1". For example, year "2021" yields only the NACRS job.
    /// </summary>
    private cFileCreates GetFileCreates(bool batchVerifyOnly)
    {
        IFileSettings fileSettings = GetFileSettings(batchVerifyOnly);
        if (fileSettings == null) return null;

        cFileCreates fileCreates = new cFileCreates(MaintenanceElements.CoreController,
            new cMaintenanceSettings(eMaintenanceWorkAreaType.FileNACRS3_CIHI_Submit, fileSettings), eModuleType.NACRS, true);

        // Both jobs are built from the same settings instance, and each getter writes its
        // FileCreateType into it just before constructing its cFileCreate.
        fileCreates.Include(GetFileCreateNACRS(fileSettings));

        if (cCommonMethods.ParseInteger(fileSettings[eFileSetting.BatchYear]) >= 2022 &&
            cSelectInstitutionElement.Execute(cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]), "UseWorkSheetCJRR") == "1")
            fileCreates.Include(GetFileCreateCJRR(fileSettings));

        return fileCreates;
    }

    /// <summary>
    /// Validates first and returns null on failure, so callers need only test for null.
    /// </summary>
    private IFileSettings GetFileSettings(bool batchVerifyOnly)
    {
        if (!CheckFileSettings()) return null; 
        cFileSettings fileSettings = new cFileSettings();
        fileSettings[eFileSetting.TransferControlPerformanceData] = true.ToString();
        fileSettings[eFileSetting.ModuleID] = ((int)eModuleType.NACRS).ToString();
        fileSettings[eFileSetting.EditLibrary] = ((int)cGetEditLibraryValue.Execute(wcboEditLibrary)).ToString();
        fileSettings[eFileSetting.BatchVerifyOnly] = batchVerifyOnly.ToString();
        // The checkbox is stored in its numeric text form, not as true/false.
        fileSettings[eFileSetting.CompleteReVerify] = cGetWinCheckBoxValueNumeric.Execute(wchkCompleteReVerify);
        // InstitutionSystem holds the record id and InstitutionDisplay holds the shown text;
        // GetFileCreates parses the id back to look up UseWorkSheetCJRR.
        fileSettings[eFileSetting.InstitutionSystem] = cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber).ToString();
        fileSettings[eFileSetting.InstitutionDisplay] = cGetWinComboBoxValue.Execute(wcboInstitutionNumber);
        fileSettings[eFileSetting.BatchYear] = wtxtBatchYear.Text;
        fileSettings[eFileSetting.BatchPeriod] = cGetWinComboBoxValue.Execute(wcboBatchPeriod);
        fileSettings[eFileSetting.DateFrom] = mibDateFrom.InputText;
        fileSettings[eFileSetting.DateTo] = mibDateTo.InputText;
        fileSettings[eFileSetting.PeriodDateFrom] = BatchDateFrom;
        fileSettings[eFileSetting.PeriodDateTo] = BatchDateTo;
        fileSettings[eFileSetting.CareType] = cGetWinComboBoxValue.Execute(wcboCareType);
        // ForSubmission "3" and CreateFile "0" are fixed for this work area; only BatchVerifyOnly
        // differs between Verify and FileCreate.
        fileSettings[eFileSetting.ForSubmission] = "3";
        fileSettings[eFileSetting.CreateFile] = "0";
        return fileSettings;
    }

    private cFileCreate GetFileCreateNACRS(IFileSettings fileSettings)
    {
        fileSettings[eFileSetting.FileCreateType] = "139";
        return new cFileCreate(MaintenanceElements.CoreController, fileSettings);
    }

    private cFileCreate GetFileCreateCJRR(IFileSettings fileSettings)
    {
        fileSettings[eFileSetting.FileCreateType] = "159";
        return new cFileCreate(MaintenanceElements.CoreController, fileSettings);
    }

    /// <summary>
    /// Stops early if the login check fails. Otherwise it runs the jobs in verify-only mode, and
    /// when the tool window reports success it closes the work area and returns true to
    /// ExecuteAction.
    /// </summary>
    private bool Verify()
    {
        if (!cCheckLogInStatus.GetInstance().Execute()) { return false; }

        if (cLaunchBatchMessagesToolWindow.Execute(true, GetFileCreates(true)))
        {
            MaintenanceElements.Terminate();
            return true;
        }
        return false;
    }

    /// <summary>
    /// Same flow as Verify but with batchVerifyOnly false; ExecuteAction still returns false after
    /// it.
    /// </summary>
    private void Execute()
    {
        if (!cCheckLogInStatus.GetInstance().Execute()) { return; }

        if (cLaunchBatchMessagesToolWindow.Execute(false, GetFileCreates(false)))
            MaintenanceElements.Terminate();
    }

    /// <summary>
    /// A null settings object is ignored. Dates are assigned last so that, if the combo and year
    /// assignments raise the handlers wired in the constructor, the recomputed period dates do not
    /// replace the saved ones.
    /// </summary>
    public override void FillMaintenanceSettings(IMaintenanceSettings maintenanceSettings)
    {
        if (maintenanceSettings == null) return;

        // An edit library value that cannot be parsed falls back to enum value 0.
        cSetEditLibraryValue.Execute(wcboEditLibrary, (eEditLibrary)cCommonMethods.ParseEnum(typeof(eEditLibrary), maintenanceSettings[eMaintenanceSetting.EditLibrary], 0));
        cSetWinCheckBoxValue.Execute(wchkCompleteReVerify, maintenanceSettings[eMaintenanceSetting.CompleteReVerify]);
        cSetWinComboBoxValue.Execute(wcboInstitutionNumber, maintenanceSettings[eMaintenanceSetting.InstitutionDisplay], false);
        wtxtBatchYear.Text = maintenanceSettings[eMaintenanceSetting.BatchYear];
        cSetWinComboBoxValue.Execute(wcboBatchPeriod, maintenanceSettings[eMaintenanceSetting.BatchPeriod], false);
        mibDateFrom.InputText = maintenanceSettings[eMaintenanceSetting.DateFrom];
        mibDateTo.InputText = maintenanceSettings[eMaintenanceSetting.DateTo];
    }

    public override bool ExecuteMenu(eMaintenanceMenu maintenanceMenu)
    {
        switch (maintenanceMenu)
        {
            case eMaintenanceMenu.FileReSetStatus:
                // Reset uses the same validation and settings as file creation, so it needs a
                // complete, valid form.
                IFileSettings fileSettings = GetFileSettings(false);
                if (fileSettings == null) return false;

                if (cCheckReSetFileSubmitCIHI_NACRS3.Execute(fileSettings))
                {
                    cReSetFileSubmitCIHI_NACRS3.Execute(fileSettings);
                    cShowMessageWindow.Execute(eMessageType.Error, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.FileResetComplete]);
                }
                // Returns true once this menu is handled, even when the reset check declines;
                // false only when the settings are invalid or for other menus.
                return true;
        }
        return false;
    }

    public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
    {
        switch (maintenanceAction)
        {
            // Release and Keep are accepted without any work.
            case eMaintenanceAction.Release:
            case eMaintenanceAction.Keep:
                return true;
            case eMaintenanceAction.Print:
                // Opens report selection for the selected institution, with its record id parsed
                // back to a long.
                cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, cCommonMethods.ParseLong(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber).ToString()), cGetWinComboBoxValue.Execute(wcboInstitutionNumber), "File", null);
                break;
            case eMaintenanceAction.Verify:
                return Verify();
            case eMaintenanceAction.FileCreate:
                Execute();
                break;
            case eMaintenanceAction.Reports:
            // Reports and Execute reach the shared false return without doing anything here.
            case eMaintenanceAction.Execute:
                break;
        }
        return false;

    }

    protected override bool ProcessKeyPreview(ref Message m)
    {
        // 256 is the Win32 WM_KEYDOWN message and 13 is Keys.Enter, so Enter moves focus to the
        // next control like Tab does; the key is still passed on to the base afterwards.
        if (m.Msg == 256 && (int)((Keys)m.WParam) == 13)
        {
            this.ProcessTabKey(true);
        }
        return base.ProcessKeyPreview(ref m);
    }

    /// <summary>
    /// The order matters: the year is set first so that its TextChanged handler recomputes the
    /// period bounds before the period and care type are set.
    /// </summary>
    private void wcboInstitutionNumber_SelectedIndexChanged(object sender, EventArgs e)
    {
        SetBatchYear();
        SetBatchPeriod();
        SetCareType();
    }

    private void wtxtBatchYear_TextChanged(object sender, EventArgs e)
    {
        // Years shorter than four characters clear both bounds and boxes, so CheckFileSettings
        // fails until a full year is entered. For example, "202" clears them and "2023" computes
        // them.
        if (wtxtBatchYear.TextBoxArea.Text.Length >= 4)
            SetBatchDates();
        else
        {
            BatchDateTo = ""; mibDateTo.InputText = "";
            BatchDateFrom = ""; mibDateFrom.InputText = "";
        }
    }

    private void wcboBatchPeriod_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Recomputes the bounds for the new period with the current year text, replacing the date
        // boxes.
        SetBatchDates();
    }

    private void wchkCompleteReVerify_CheckedChanged(object sender, EventArgs e)
    {

    }

    private void wbtnCheckLocks_Click(object sender, EventArgs e)
    {
        // Reports locks for the selected institution over the dates currently in the boxes, not
        // the period bounds.
        cShowReportRecordLock.Execute(MaintenanceElements.CoreController, cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber), mibDateFrom.InputText, mibDateTo.InputText, false);
    }

    private void wbtnClearLocks_Click(object sender, EventArgs e)
    {
        // Clears locks over the same institution and date range; it can only be clicked when the
        // constructor enabled the button.
        cClearRecordLockExcute.Execute(MaintenanceElements.CoreController, cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber), mibDateFrom.InputText, mibDateTo.InputText);
    }

    private void wcboEditLibrary_SelectedIndexChanged(object sender, EventArgs e)
    {
        // A Custom edit library hides FileCreate so only Verify can run; any other library shows
        // it again.
        if (cGetEditLibraryValue.Execute(wcboEditLibrary) == eEditLibrary.Custom)
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.FileCreate, false);
        else
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.FileCreate, true);
    }   

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary>
    /// Designer layout. The drop-down buttons are docked inside their combos, and Clear Locks
    /// starts disabled until the constructor enables it.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileSubmitCIHI_NACRS3));
        this.lblInstitutionNumber = new System.Windows.Forms.Label();
        this.lblBatchYear = new System.Windows.Forms.Label();
        this.lblBatchPeriod = new System.Windows.Forms.Label();
        this.lblDateTo = new System.Windows.Forms.Label();
        this.lblDateFrom = new System.Windows.Forms.Label();
        this.wcboInstitutionNumber = new Xceed.Editors.WinComboBox();
        this.winButton2 = new Xceed.Editors.WinButton();
        this.wtxtBatchYear = new Xceed.Editors.WinTextBox();
        this.wchkCompleteReVerify = new Xceed.Editors.WinCheckBox();
        this.lblCompleteReverify = new System.Windows.Forms.Label();
        this.wcboBatchPeriod = new Xceed.Editors.WinComboBox();
        this.winButton1 = new Xceed.Editors.WinButton();
        this.wcboCareType = new Xceed.Editors.WinComboBox();
        this.winButton3 = new Xceed.Editors.WinButton();
        this.lblCareType = new System.Windows.Forms.Label();
        this.wbtnCheckLocks = new Xceed.Editors.WinButton();
        this.wbtnClearLocks = new Xceed.Editors.WinButton();
        this.wcboEditLibrary = new Xceed.Editors.WinComboBox();
        this.winButton4 = new Xceed.Editors.WinButton();
        this.lblEditLibrary = new System.Windows.Forms.Label();
        this.mibDateTo = new MaintenanceInputBox();
        this.mibDateFrom = new MaintenanceInputBox();
        ((System.ComponentModel.ISupportInitialize)(this.wcboInstitutionNumber)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.wcboInstitutionNumber.DropDownControl)).BeginInit();
        this.wcboInstitutionNumber.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.wtxtBatchYear)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.wcboBatchPeriod)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.wcboBatchPeriod.DropDownControl)).BeginInit();
        this.wcboBatchPeriod.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.wcboCareType)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.wcboCareType.DropDownControl)).BeginInit();
        this.wcboCareType.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.wcboEditLibrary)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.wcboEditLibrary.DropDownControl)).BeginInit();
        this.wcboEditLibrary.SuspendLayout();
        this.SuspendLayout();
        // 
        // lblInstitutionNumber
        // 
        this.lblInstitutionNumber.AutoSize = true;
        this.lblInstitutionNumber.Location = new System.Drawing.Point(13, 77);
        this.lblInstitutionNumber.Name = "lblInstitutionNumber";
        this.lblInstitutionNumber.Size = new System.Drawing.Size(92, 13);
        this.lblInstitutionNumber.TabIndex = 4;
        this.lblInstitutionNumber.Text = "Institution Number";
        // 
        // lblBatchYear
        // 
        this.lblBatchYear.AutoSize = true;
        this.lblBatchYear.Location = new System.Drawing.Point(13, 108);
        this.lblBatchYear.Name = "lblBatchYear";
        this.lblBatchYear.Size = new System.Drawing.Size(60, 13);
        this.lblBatchYear.TabIndex = 6;
        this.lblBatchYear.Text = "Batch Year";
        // 
        // lblBatchPeriod
        // 
        this.lblBatchPeriod.AutoSize = true;
        this.lblBatchPeriod.Location = new System.Drawing.Point(13, 139);
        this.lblBatchPeriod.Name = "lblBatchPeriod";
        this.lblBatchPeriod.Size = new System.Drawing.Size(68, 13);
        this.lblBatchPeriod.TabIndex = 8;
        this.lblBatchPeriod.Text = "Batch Period";
        // 
        // lblDateTo
        // 
        this.lblDateTo.AutoSize = true;
        this.lblDateTo.Location = new System.Drawing.Point(13, 201);
        this.lblDateTo.Name = "lblDateTo";
        this.lblDateTo.Size = new System.Drawing.Size(46, 13);
        this.lblDateTo.TabIndex = 12;
        this.lblDateTo.Text = "Date To";
        // 
        // lblDateFrom
        // 
        this.lblDateFrom.AutoSize = true;
        this.lblDateFrom.Location = new System.Drawing.Point(13, 170);
        this.lblDateFrom.Name = "lblDateFrom";
        this.lblDateFrom.Size = new System.Drawing.Size(56, 13);
        this.lblDateFrom.TabIndex = 10;
        this.lblDateFrom.Text = "Date From";
        // 
        // wcboInstitutionNumber
        // 
        this.wcboInstitutionNumber.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
        this.wcboInstitutionNumber.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
            new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
        this.wcboInstitutionNumber.Controls.Add(this.winButton2);
        this.wcboInstitutionNumber.DropDownButton = this.winButton2;
        this.wcboInstitutionNumber.DropDownControl.TabIndex = 0;
        this.wcboInstitutionNumber.Location = new System.Drawing.Point(133, 73);
        this.wcboInstitutionNumber.Name = "wcboInstitutionNumber";
        this.wcboInstitutionNumber.Size = new System.Drawing.Size(262, 20);
        this.wcboInstitutionNumber.TabIndex = 5;
        this.wcboInstitutionNumber.TextBoxArea.Name = "";
        this.wcboInstitutionNumber.TextBoxArea.TabIndex = 0;
        // 
        // winButton2
        // 
        this.winButton2.BackColor = System.Drawing.SystemColors.Control;
        this.winButton2.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Combo, Xceed.Editors.ButtonImageType.ScrollDown);
        this.winButton2.CanSelect = false;
        this.winButton2.CausesValidation = false;
        this.winButton2.Dock = System.Windows.Forms.DockStyle.Right;
        this.winButton2.ForeColor = System.Drawing.SystemColors.ControlText;
        this.winButton2.Location = new System.Drawing.Point(243, 0);
        this.winButton2.Name = "winButton2";
        this.winButton2.Size = new System.Drawing.Size(17, 18);
        this.winButton2.TabIndex = 1;
        // 
        // wtxtBatchYear
        // 
        this.wtxtBatchYear.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
        this.wtxtBatchYear.DropDownButton = null;
        this.wtxtBatchYear.Location = new System.Drawing.Point(133, 104);
        this.wtxtBatchYear.Name = "wtxtBatchYear";
        this.wtxtBatchYear.Size = new System.Drawing.Size(42, 20);
        this.wtxtBatchYear.TabIndex = 7;
        this.wtxtBatchYear.TextBoxArea.Name = "";
        this.wtxtBatchYear.TextBoxArea.TabIndex = 0;
        // 
        // wchkCompleteReVerify
        // 
        this.wchkCompleteReVerify.Checked = false;
        this.wchkCompleteReVerify.CheckState = System.Windows.Forms.CheckState.Unchecked;
        this.wchkCompleteReVerify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.wchkCompleteReVerify.Location = new System.Drawing.Point(133, 42);
        this.wchkCompleteReVerify.Name = "wchkCompleteReVerify";
        this.wchkCompleteReVerify.Size = new System.Drawing.Size(15, 20);
        this.wchkCompleteReVerify.TabIndex = 3;
        this.wchkCompleteReVerify.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
        // 
        // lblCompleteReverify
        // 
        this.lblCompleteReverify.AutoSize = true;
        this.lblCompleteReverify.Location = new System.Drawing.Point(13, 46);
        this.lblCompleteReverify.Name = "lblCompleteReverify";
        this.lblCompleteReverify.Size = new System.Drawing.Size(96, 13);
        this.lblCompleteReverify.TabIndex = 2;
        this.lblCompleteReverify.Text = "Complete Re-verify";
        // 
        // wcboBatchPeriod
        // 
        this.wcboBatchPeriod.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
        this.wcboBatchPeriod.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
            new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
        this.wcboBatchPeriod.Controls.Add(this.winButton1);
        this.wcboBatchPeriod.DropDownButton = this.winButton1;
        this.wcboBatchPeriod.DropDownControl.TabIndex = 0;
        this.wcboBatchPeriod.Location = new System.Drawing.Point(133, 135);
        this.wcboBatchPeriod.Name = "wcboBatchPeriod";
        this.wcboBatchPeriod.Size = new System.Drawing.Size(262, 20);
        this.wcboBatchPeriod.TabIndex = 9;
        this.wcboBatchPeriod.TextBoxArea.Name = "";
        this.wcboBatchPeriod.TextBoxArea.TabIndex = 0;
        // 
        // winButton1
        // 
        this.winButton1.BackColor = System.Drawing.SystemColors.Control;
        this.winButton1.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Combo, Xceed.Editors.ButtonImageType.ScrollDown);
        this.winButton1.CanSelect = false;
        this.winButton1.CausesValidation = false;
        this.winButton1.Dock = System.Windows.Forms.DockStyle.Right;
        this.winButton1.ForeColor = System.Drawing.SystemColors.ControlText;
        this.winButton1.Location = new System.Drawing.Point(243, 0);
        this.winButton1.Name = "winButton1";
        this.winButton1.Size = new System.Drawing.Size(17, 18);
        this.winButton1.TabIndex = 1;
        // 
        // wcboCareType
        // 
        this.wcboCareType.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
        this.wcboCareType.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
            new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
        this.wcboCareType.Controls.Add(this.winButton3);
        this.wcboCareType.DropDownButton = this.winButton3;
        this.wcboCareType.DropDownControl.TabIndex = 0;
        this.wcboCareType.Location = new System.Drawing.Point(133, 228);
        this.wcboCareType.Name = "wcboCareType";
        this.wcboCareType.Size = new System.Drawing.Size(262, 20);
        this.wcboCareType.TabIndex = 15;
        this.wcboCareType.TextBoxArea.Name = "";
        this.wcboCareType.TextBoxArea.TabIndex = 0;
        // 
        // winButton3
        // 
        this.winButton3.BackColor = System.Drawing.SystemColors.Control;
        this.winButton3.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Combo, Xceed.Editors.ButtonImageType.ScrollDown);
        this.winButton3.CanSelect = false;
        this.winButton3.CausesValidation = false;
        this.winButton3.Dock = System.Windows.Forms.DockStyle.Right;
        this.winButton3.ForeColor = System.Drawing.SystemColors.ControlText;
        this.winButton3.Location = new System.Drawing.Point(243, 0);
        this.winButton3.Name = "winButton3";
        this.winButton3.Size = new System.Drawing.Size(17, 18);
        this.winButton3.TabIndex = 1;
        // 
        // lblCareType
        // 
        this.lblCareType.AutoSize = true;
        this.lblCareType.Location = new System.Drawing.Point(13, 232);
        this.lblCareType.Name = "lblCareType";
        this.lblCareType.Size = new System.Drawing.Size(56, 13);
        this.lblCareType.TabIndex = 14;
        this.lblCareType.Text = "Care Type";
        // 
        // wbtnCheckLocks
        // 
        this.wbtnCheckLocks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.wbtnCheckLocks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.wbtnCheckLocks.Image = ((System.Drawing.Image)(resources.GetObject("wbtnCheckLocks.Image")));
        this.wbtnCheckLocks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.wbtnCheckLocks.Location = new System.Drawing.Point(132, 254);
        this.wbtnCheckLocks.Margins = new Xceed.Editors.Margins(5, 15, 0, 0);
        this.wbtnCheckLocks.Name = "wbtnCheckLocks";
        this.wbtnCheckLocks.Size = new System.Drawing.Size(131, 40);
        this.wbtnCheckLocks.TabIndex = 16;
        this.wbtnCheckLocks.Text = "Check Locks";
        this.wbtnCheckLocks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // wbtnClearLocks
        // 
        this.wbtnClearLocks.Enabled = false;
        this.wbtnClearLocks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.wbtnClearLocks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.wbtnClearLocks.Image = ((System.Drawing.Image)(resources.GetObject("wbtnClearLocks.Image")));
        this.wbtnClearLocks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.wbtnClearLocks.Location = new System.Drawing.Point(265, 254);
        this.wbtnClearLocks.Margins = new Xceed.Editors.Margins(7, 20, 0, 0);
        this.wbtnClearLocks.Name = "wbtnClearLocks";
        this.wbtnClearLocks.Size = new System.Drawing.Size(131, 40);
        this.wbtnClearLocks.TabIndex = 17;
        this.wbtnClearLocks.Text = "Clear Locks";
        this.wbtnClearLocks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // wcboEditLibrary
        // 
        this.wcboEditLibrary.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
        this.wcboEditLibrary.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
            new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
        this.wcboEditLibrary.Controls.Add(this.winButton4);
        this.wcboEditLibrary.DropDownButton = this.winButton4;
        this.wcboEditLibrary.DropDownControl.TabIndex = 0;
        this.wcboEditLibrary.Location = new System.Drawing.Point(132, 16);
        this.wcboEditLibrary.Name = "wcboEditLibrary";
        this.wcboEditLibrary.Size = new System.Drawing.Size(262, 20);
        this.wcboEditLibrary.TabIndex = 1;
        this.wcboEditLibrary.TextBoxArea.Name = "";
        this.wcboEditLibrary.TextBoxArea.TabIndex = 0;
        // 
        // winButton4
        // 
        this.winButton4.BackColor = System.Drawing.SystemColors.Control;
        this.winButton4.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Combo, Xceed.Editors.ButtonImageType.ScrollDown);
        this.winButton4.CanSelect = false;
        this.winButton4.CausesValidation = false;
        this.winButton4.Dock = System.Windows.Forms.DockStyle.Right;
        this.winButton4.ForeColor = System.Drawing.SystemColors.ControlText;
        this.winButton4.Location = new System.Drawing.Point(243, 0);
        this.winButton4.Name = "winButton4";
        this.winButton4.Size = new System.Drawing.Size(17, 18);
        this.winButton4.TabIndex = 1;
        // 
        // lblEditLibrary
        // 
        this.lblEditLibrary.AutoSize = true;
        this.lblEditLibrary.Location = new System.Drawing.Point(12, 20);
        this.lblEditLibrary.Name = "lblEditLibrary";
        this.lblEditLibrary.Size = new System.Drawing.Size(92, 13);
        this.lblEditLibrary.TabIndex = 0;
        this.lblEditLibrary.Text = "Select Edit Library";
        // 
        // mibDateTo
        // 
        this.mibDateTo.BackColor = System.Drawing.SystemColors.Window;
        this.mibDateTo.InputText = "";
        this.mibDateTo.Location = new System.Drawing.Point(133, 197);
        this.mibDateTo.MaintenanceInputProperty = null;
        this.mibDateTo.Name = "mibDateTo";
        this.mibDateTo.Size = new System.Drawing.Size(96, 20);
        this.mibDateTo.TabIndex = 13;
        this.mibDateTo.TagText = "";
        // 
        // mibDateFrom
        // 
        this.mibDateFrom.BackColor = System.Drawing.SystemColors.Window;
        this.mibDateFrom.InputText = "";
        this.mibDateFrom.Location = new System.Drawing.Point(133, 166);
        this.mibDateFrom.MaintenanceInputProperty = null;
        this.mibDateFrom.Name = "mibDateFrom";
        this.mibDateFrom.Size = new System.Drawing.Size(96, 20);
        this.mibDateFrom.TabIndex = 11;
        this.mibDateFrom.TagText = "";
        // 
        // FileSubmitCIHI_NACRS3
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.mibDateTo);
        this.Controls.Add(this.mibDateFrom);
        this.Controls.Add(this.wcboEditLibrary);
        this.Controls.Add(this.lblEditLibrary);
        this.Controls.Add(this.wbtnClearLocks);
        this.Controls.Add(this.wbtnCheckLocks);
        this.Controls.Add(this.wcboCareType);
        this.Controls.Add(this.lblCareType);
        this.Controls.Add(this.wcboBatchPeriod);
        this.Controls.Add(this.wchkCompleteReVerify);
        this.Controls.Add(this.lblCompleteReverify);
        this.Controls.Add(this.wtxtBatchYear);
        this.Controls.Add(this.wcboInstitutionNumber);
        this.Controls.Add(this.lblDateTo);
        this.Controls.Add(this.lblDateFrom);
        this.Controls.Add(this.lblBatchPeriod);
        this.Controls.Add(this.lblBatchYear);
        this.Controls.Add(this.lblInstitutionNumber);
        this.Name = "FileSubmitCIHI_NACRS3";
        this.Size = new System.Drawing.Size(411, 299);
        ((System.ComponentModel.ISupportInitialize)(this.wcboInstitutionNumber.DropDownControl)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.wcboInstitutionNumber)).EndInit();
        this.wcboInstitutionNumber.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.wtxtBatchYear)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.wcboBatchPeriod.DropDownControl)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.wcboBatchPeriod)).EndInit();
        this.wcboBatchPeriod.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.wcboCareType.DropDownControl)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.wcboCareType)).EndInit();
        this.wcboCareType.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.wcboEditLibrary.DropDownControl)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.wcboEditLibrary)).EndInit();
        this.wcboEditLibrary.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
}
