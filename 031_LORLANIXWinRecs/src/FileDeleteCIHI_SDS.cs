/*
 * Builds a maintenance work-area screen that gathers an SDS institution, batch year, batch period,
 * date range and care type, checks them, and hands a list of file-create jobs to the batch
 * messages window. Choosing an institution fills the batch year. A year text of four or more
 * characters derives a default batch period and the batch date bounds, and a new period recomputes
 * those bounds. The bounds are kept in BatchDateFrom and BatchDateTo, while the user may narrow
 * the range in the two date boxes. The host drives the screen through ExecuteAction, where
 * FileCreate runs the job list and Verify runs it in verify-only mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.Common;
using LORLANIX.FileCreate;
using Xceed.Editors;
using Xceed.UI;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs;

/// <summary>
/// Besides its controls, the screen keeps only the injected maintenance elements and the two
/// computed batch bounds as state shared by the handlers below.
/// </summary>
public class FileDeleteCIHI_SDS : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
{
    /// <summary>
    ///     Required designer variable.
    /// </summary>
    private readonly IContainer components = null;

    private Label       lblInstitutionNumber;
    private Label       lblBatchYear;
    private Label       lblBatchPeriod;
    private Label       lblDateTo;
    private Label       lblDateFrom;
    private WinComboBox wcboInstitutionNumber;
    /// <summary>
    /// Drop-down button docked inside the institution combo; winButton1 and winButton3 play the
    /// same role for the batch-period and care-type combos.
    /// </summary>
    private WinButton   winButton2;
    private WinTextBox  wtxtBatchYear;
    private WinComboBox wcboBatchPeriod;
    private WinButton   winButton1;
    /// <summary>
    /// Opens the record-lock report for the selected institution and the entered dates; the sibling
    /// Clear Locks button starts disabled and is enabled only in the constructor.
    /// </summary>
    private WinButton   wbtnCheckLocks;
    private WinButton   wbtnClearLocks;
    private WinComboBox wcboCareType;
    private WinButton   winButton3;
    private Label       lblCareType;

    //***************************************************


    public FileDeleteCIHI_SDS(IMaintenanceElements maintenanceElements)
    {
        // InitializeComponent must run first because Build and the handler wiring below use the
        // controls it creates, including the two date boxes.
        InitializeComponent();
        MaintenanceElements = maintenanceElements;

        Build();

        // Handlers are attached only after Build has filled the combos, so that initial fill does
        // not run the batch-year and batch-period logic.
        wcboInstitutionNumber.SelectedIndexChanged += wcboInstitutionNumber_SelectedIndexChanged;
        wtxtBatchYear.TextBoxArea.TextChanged      += wtxtBatchYear_TextChanged;
        wcboBatchPeriod.SelectedIndexChanged       += wcboBatchPeriod_SelectedIndexChanged;
        wcboCareType.SelectedIndexChanged          += wcboCareType_SelectedIndexChanged;
        wbtnCheckLocks.Click                       += wbtnCheckLocks_Click;
        wbtnClearLocks.Click                       += wbtnClearLocks_Click;

        // Clear Locks stays disabled, as the designer leaves it, unless the user ID is 2 or less
        // or the profile's ClearRecordLock element is "1".
        if (maintenanceElements.CoreController.CoreControlDetail.User.UserID <= 2 ||
            maintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClearRecordLock) ==
            "1"
           )
        {
            wbtnClearLocks.Enabled = true;
        }
    }

    private IMaintenanceElements MaintenanceElements { get; }
    /// <summary>
    /// Batch bounds computed by SetBatchDates; they differ from the date boxes because the user can
    /// edit the boxes, and CheckFileSettings requires the boxes to lie inside these bounds.
    /// </summary>
    private string               BatchDateFrom       { get; set; }
    private string               BatchDateTo         { get; set; }

    private MaintenanceInputBox mibDateTo;
    private MaintenanceInputBox mibDateFrom;

    private void Build()
    {
        VisibleProgressBar = false;
        VisibleMessageView = false;
        VisibleStatusBar   = true;

        // Only FileCreate and Reports are shown on the host toolbar; Find, Execute, Save and
        // Verify are hidden, though ExecuteAction still answers Verify.
        MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Find,       false);
        MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Execute,    false);
        MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Save,       false);
        MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Verify,     false);
        MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.FileCreate, true);
        MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Reports,    true);

        // The institution lookup is filtered by the SDS module number, so only SDS institutions
        // appear.
        cFillWinComboBox.Execute(wcboInstitutionNumber,
                                 cGetLookUpTable.Execute("INST_LookUp", ((int)eModuleType.SDS).ToString(),
                                                         MaintenanceElements.CoreController
                                                        ), false, true, 60, false);
        cFillWinComboBox.Execute(wcboBatchPeriod, cGetLookUpList.Execute("BatchPeriod", ""), false, true, 40, false);
        cFillWinComboBox.Execute(wcboCareType,    cGetLookUpList.Execute("SDSCareType", ""), false, true, 40, false);

        // Both date boxes are built as date inputs, which gives their InputText the form checked
        // later by IsDate.
        mibDateFrom.Build(MaintenanceElements.CoreController.CoreControlDetail,
                          new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
        mibDateTo.Build(MaintenanceElements.CoreController.CoreControlDetail,
                        new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
    }

    /// <summary>
    /// Writes the selected institution's current batch year into the year box and returns true only
    /// when the text actually changed. The institution handler uses a false result to run
    /// SetBatchPeriod itself, because the year's TextChanged handler will not run for an unchanged
    /// year.
    /// </summary>
    private bool SetBatchYear()
    {
        string batchYear = cGetFileCreateBatchYear.Execute(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber));

        if (wtxtBatchYear.TextBoxArea.Text != batchYear)
        {
            wtxtBatchYear.TextBoxArea.Text = cGetFileCreateBatchYear.Execute(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber));
            return true;
        }

        return false;
    }

    private void SetBatchPeriod()
    {
        // A year text that does not parse to a positive-or-nonzero integer clears the period and
        // returns before the combo's enabled state is touched.
        if (cCommonMethods.ParseInteger(wtxtBatchYear.TextBoxArea.Text) == 0)
        {
            cSetWinComboBoxValue.Execute(wcboBatchPeriod, "", false);
            return;
        }

        // The period combo is editable only when the institution's display value starts with "8";
        // otherwise the derived default below is the value used.
        if (cCommonMethods.Left(cGetWinComboBoxValue.Execute(wcboInstitutionNumber), 1) != "8")
        {
            wcboBatchPeriod.Enabled = false;
        }
        else
        {
            wcboBatchPeriod.Enabled = true;
        }

        string batchPeriod = "";

        switch (CheckFiscalYear())
        {
            // selected batch year is after the current batch year
            case 1:
                // For a future year the period stays empty, so it is cleared by the final
                // assignment.
                cShowMessageWindow.Execute(eMessageType.Error, "The selected batch year is after the current batch year");
                break;
            // selected batch year is before current year, set the batch to the last period of the year
            case -1:
                // For a past year the period becomes the last one of that year: "13" when the
                // profile's province element is "BC" or "9", otherwise "12".
                if (MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber)
                                       == "BC" ||
                    MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber)
                                       == "9"
                   )
                {
                    batchPeriod = "13";
                }
                else
                {
                    batchPeriod = "12";
                }

                break;
            // current batch year is the same, set the batch to the previous batch period
            case 0:
                // Same year: the default is one before the institution's current batch period,
                // zero-padded to two digits; for example, a current period of "05" gives x = 5,
                // then 4, then "04".
                int x = cCommonMethods.ParseInteger(cGetFileCreateBatchPeriod.Execute(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber)));

                if (x > 1)
                {
                    x--;
                    batchPeriod = x.ToString().PadLeft(2, '0');
                }
                else
                {
                    // A current period of 1 or less, including one that fails to parse, cannot be
                    // stepped back, so the combo is opened for the user and the period is cleared.
                    cShowMessageWindow.Execute(eMessageType.Error,
                                               "The system can not determine the current batch period. Please select the last batch period run for the fiscal year"
                                              );
                    wcboBatchPeriod.Enabled = true;
                }

                break;
        }

        cSetWinComboBoxValue.Execute(wcboBatchPeriod, batchPeriod, false);
    }

    private void SetCareType()
    {
        cSetWinComboBoxValue.Execute(wcboCareType, "A", false);
    }

    /// <summary>
    /// Derives the batch bounds from the province profile element, year text and selected period
    /// through cFileCreateBatchDates, then copies them both into the stored bounds and into the
    /// date boxes.
    /// </summary>
    private void SetBatchDates()
    {
        cFileCreateBatchDates batchDates = new(
                                               MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement
                                                .ProvinceNumber),
                                               wtxtBatchYear.TextBoxArea.Text,
                                               cGetWinComboBoxValue.Execute(wcboBatchPeriod)
                                              );

        batchDates.SetCorrectionPeriodDates();

        BatchDateTo     = batchDates.BatchDateTo;
        mibDateTo.InputText = batchDates.BatchDateTo;

        BatchDateFrom     = batchDates.BatchDateFrom;
        mibDateFrom.InputText = batchDates.BatchDateFrom;
    }

    // Returns:
    //  1 if the current batch year is prior
    //  0 if the current batch year is same
    // -1 if the current bacth year is past
    private int CheckFiscalYear()
    {
        int batchYear        = cCommonMethods.ParseInteger(wtxtBatchYear.TextBoxArea.Text);
        int currentBatchYear = cCommonMethods.ParseInteger(cGetFileCreateBatchYear.Execute(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber)));

        if (batchYear == 0 || currentBatchYear == 0 || batchYear == currentBatchYear)
        {
            return 0;
        }
        else if (batchYear < currentBatchYear)
        {
            return -1;
        }
        else if (batchYear > currentBatchYear)
        {
            return 1;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Runs three checks in order and stops at the first failure after showing an error: all fields
    /// present with valid dates, the entered range inside the computed bounds, and From not after
    /// To.
    /// </summary>
    private bool CheckFileSettings()
    {
        if (cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber) <= 0 ||
            wtxtBatchYear.Text.Length == 0                             ||
            cGetWinComboBoxValue.Execute(wcboBatchPeriod).Length      == 0 ||
            !cCommonMethods.IsDate(mibDateFrom.InputText)              ||
            !cCommonMethods.IsDate(mibDateTo.InputText)
           )
        {
            cShowMessageWindow.Execute(eMessageType.Error,
                                       "Cannot create CIHI SDS deletion file without Institution Number, Batch Year, or Batch Period"
                                      );
            return false;
        }

        // Empty stored bounds, as after a year of fewer than four characters, fail here even when
        // the date boxes hold valid dates.
        if (!cCommonMethods.IsDate(BatchDateFrom) ||
            !cCommonMethods.IsDate(BatchDateTo)   ||
            cCommonMethods.DateDiffCompare(mibDateFrom.InputText, BatchDateFrom) > 0   ||
            cCommonMethods.DateDiffCompare(BatchDateTo, mibDateTo.InputText)     > 0
           )
        {
            cShowMessageWindow.Execute(eMessageType.Error, "The selected date range must be within the batch year and period");
            return false;
        }

        if (cCommonMethods.DateDiffCompare(mibDateTo.InputText, mibDateFrom.InputText) > 0)
        {
            cShowMessageWindow.Execute(eMessageType.Error, "The Date From must be prior or equal to Date To");
            return false;
        }

        return true;
    }

    /// <summary>
    /// Returns null when validation fails; otherwise a job list for the SDS work-area type holding
    /// the SDS delete job and, for province element "6" or "MB", a MADE delete job as well.
    /// </summary>
    private cFileCreates GetFileCreates(bool batchVerifyOnly)
    {
        IFileSettings fileSettings = GetFileSettings(batchVerifyOnly);

        if (fileSettings == null)
        {
            return null;
        }

        cFileCreates fileCreates = new(
                                       MaintenanceElements.CoreController,
                                       new cMaintenanceSettings(eMaintenanceWorkAreaType.FileSDS_CIHI_Delete, fileSettings),
                                       eModuleType.SDS,
                                       true
                                      );

        // add SDS 
        fileCreates.Include(GetFileCreateSDS(fileSettings));

        // add MADE if required
        string profileValue = MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber);

        if (profileValue == "6" || profileValue == "MB")
        {
            fileCreates.Include(GetFileCreateMADE(fileSettings));
        }

        return fileCreates;
    }

    private IFileSettings GetFileSettings(bool batchVerifyOnly)
    {
        if (!CheckFileSettings())
        {
            return null;
        }

        IFileSettings fileSettings = new cFileSettings();

        // The verify flag is stored as the text of the bool, so the verify path and the create
        // path differ only in this value.
        fileSettings[eFileSetting.BatchVerifyOnly] = batchVerifyOnly.ToString();
        fileSettings[eFileSetting.ModuleID]                     = ((int)eModuleType.SDS).ToString();
        fileSettings[eFileSetting.InstitutionSystem]     = cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber).ToString();
        fileSettings[eFileSetting.InstitutionDisplay] = cGetWinComboBoxValue.Execute(wcboInstitutionNumber);
        fileSettings[eFileSetting.BatchYear] = wtxtBatchYear.Text;
        fileSettings[eFileSetting.BatchPeriod] = cGetWinComboBoxValue.Execute(wcboBatchPeriod);
        fileSettings[eFileSetting.DateFrom] = mibDateFrom.InputText;
        fileSettings[eFileSetting.DateTo]     = mibDateTo.InputText;
        fileSettings[eFileSetting.CareType] = cGetWinComboBoxValue.Execute(wcboCareType);

        // ProcessOffs is written only for care type "D-C19"; for any other care type the setting
        // is left unset.
        if (fileSettings[eFileSetting.CareType] == "D-C19")
        {
            fileSettings[eFileSetting.ProcessOffs] = true.ToString();
        }

        return fileSettings;
    }

    private cFileCreate GetFileCreateSDS(IFileSettings fileSettings)
    {
        fileSettings[eFileSetting.FileCreateType] = ((int)eFileCreateType.SDS_CIHI_Delete).ToString();
        return new cFileCreate(MaintenanceElements.CoreController, fileSettings);
    }

    private cFileCreate GetFileCreateMADE(IFileSettings fileSettings)
    {
        fileSettings[eFileSetting.FileCreateType] = ((int)eFileCreateType.MADE_SDS_Delete).ToString();
        return new cFileCreate(MaintenanceElements.CoreController, fileSettings);
    }

    /// <summary>
    /// Verify-only run: on a successful launch the work area is terminated and true is returned to
    /// the host.
    /// </summary>
    private bool Verify()
    {
        // this should never happen!
        if (!cCheckLogInStatus.GetInstance().Execute())
        {
            return false;
        }

        // GetFileCreates may return null after a failed validation, and that value is passed on to
        // the launcher as is.
        if (cLaunchBatchMessagesToolWindow.Execute(true, GetFileCreates(true)))
        {
            MaintenanceElements.Terminate();
            return true;
        }

        return false;
    }

    /// <summary>
    /// Same flow as Verify but with the verify flag false, and nothing is reported back to the
    /// host.
    /// </summary>
    private void Execute()
    {
        // this should never happen!
        if (!cCheckLogInStatus.GetInstance().Execute())
        {
            return;
        }

        if (cLaunchBatchMessagesToolWindow.Execute(false, GetFileCreates(false)))
        {
            MaintenanceElements.Terminate();
        }
    }

    #region IMaintenanceWorkAreaType Implementation

    /// <summary>
    /// Restores institution, year, period and both dates from saved settings; care type is not
    /// restored and a null argument does nothing.
    /// </summary>
    public override void FillMaintenanceSettings(IMaintenanceSettings maintenanceSettings)
    {
        if (maintenanceSettings == null)
        {
            return;
        }

        cSetWinComboBoxValue.Execute(wcboInstitutionNumber, maintenanceSettings[eMaintenanceSetting.InstitutionDisplay], false);
        wtxtBatchYear.Text  = maintenanceSettings[eMaintenanceSetting.BatchYear];
        cSetWinComboBoxValue.Execute(wcboBatchPeriod, maintenanceSettings[eMaintenanceSetting.BatchPeriod], false);
        mibDateFrom.InputText = maintenanceSettings[eMaintenanceSetting.DateFrom];
        mibDateTo.InputText   = maintenanceSettings[eMaintenanceSetting.DateTo];
    }

    /// <summary>
    /// Release and Keep report true, Verify reports its own result, and every other action,
    /// including FileCreate, reports false.
    /// </summary>
    public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
    {
        switch (maintenanceAction)
        {
            case eMaintenanceAction.Release:
                return true;
            case eMaintenanceAction.Keep:
                return true;
            case eMaintenanceAction.Print:
                // The report selector receives the institution record ID, turned to a string and
                // parsed back to a long, plus its display text.
                cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null,
                                            cCommonMethods.ParseLong(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber).ToString()),
                                            cGetWinComboBoxValue.Execute(wcboInstitutionNumber), "File", null);
                break;
            case eMaintenanceAction.Verify:
                return Verify();
            case eMaintenanceAction.FileCreate:
                Execute();
                break;
            case eMaintenanceAction.Reports:
                break;
            case eMaintenanceAction.Execute:
                break;
        }

        return false;
    }

    #endregion

    //***************************************************************

    protected override bool ProcessKeyPreview(ref Message m)
    {
        // allow the TAB key to process for enter
        if (m.Msg == 0x100 && m.WParam.ToInt32() == 13)
        {
            // Moves focus to the next control, as a Tab press would, before the base class handles
            // the message.
            ProcessTabKey(true);
        }

        return base.ProcessKeyPreview(ref m);
    }

    /// <summary>
    /// The year is checked before SetBatchYear changes it. When the year was rewritten, its
    /// TextChanged handler derives the period and dates; when it was not and a positive year was
    /// already present, the period is derived here. The care type is reset to "A" on every
    /// institution change.
    /// </summary>
    private void wcboInstitutionNumber_SelectedIndexChanged(object sender, EventArgs e)
    {
        bool prevBatchYearExists = cCommonMethods.ParseInteger(wtxtBatchYear.Text) > 0;

        if (!SetBatchYear() && prevBatchYearExists)
        {
            SetBatchPeriod();
        }

        SetCareType();
    }

    private void wtxtBatchYear_TextChanged(object sender, EventArgs e)
    {
        // Fewer than four characters counts as an incomplete year, so the bounds and date boxes
        // are cleared rather than computed from a partial value.
        if (wtxtBatchYear.TextBoxArea.Text.Length >= 4)
        {
            SetBatchPeriod();
            // Dates are computed after the period so they use the newly chosen period.
            SetBatchDates();
        }
        else
        {
            BatchDateTo  = "";
            mibDateTo.InputText = "";
            BatchDateFrom = "";
            mibDateFrom.InputText = "";
        }
    }

    private void wcboBatchPeriod_SelectedIndexChanged(object sender, EventArgs e)
    {
        // A new period moves the bounds and overwrites any dates the user typed.
        SetBatchDates();
    }

    private void wcboCareType_SelectedIndexChanged(object sender, EventArgs e) { }

    /// <summary>
    /// The lock report uses the date boxes as entered, without running CheckFileSettings.
    /// </summary>
    private void wbtnCheckLocks_Click(object sender, EventArgs e)
    {
        cShowReportRecordLock.Execute(MaintenanceElements.CoreController, cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber),
                                      mibDateFrom.InputText, mibDateTo.InputText, false);
    }

    private void wbtnClearLocks_Click(object sender, EventArgs e)
    {
        // Clearing locks uses the same institution and entered dates as the lock report, also
        // without validation.
        cClearRecordLockExcute.Execute(MaintenanceElements.CoreController, cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber),
                                       mibDateFrom.InputText, mibDateTo.InputText);
    }

    /// <summary>
    ///     Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Disposes the designer container when disposing managed resources, then lets the base
        // control release the rest.
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    ///     Required method for Designer support - do not modify
    ///     the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new(typeof(FileDeleteCIHI_SDS));
        lblInstitutionNumber = new Label();
        lblBatchYear         = new Label();
        lblBatchPeriod       = new Label();
        lblDateTo            = new Label();
        lblDateFrom          = new Label();
        wcboInstitutionNumber = new WinComboBox();
        winButton2  = new WinButton();
        wtxtBatchYear  = new WinTextBox();
        wcboBatchPeriod = new WinComboBox();
        winButton1      = new WinButton();
        wbtnCheckLocks  = new WinButton();
        wbtnClearLocks  = new WinButton();
        wcboCareType    = new WinComboBox();
        winButton3    = new WinButton();
        lblCareType   = new Label();
        mibDateTo = new MaintenanceInputBox();
        mibDateFrom = new MaintenanceInputBox();
        ((System.ComponentModel.ISupportInitialize)wcboInstitutionNumber).BeginInit();
        ((System.ComponentModel.ISupportInitialize)wcboInstitutionNumber.DropDownControl).BeginInit();
        ((Control)wcboInstitutionNumber).SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)wtxtBatchYear).BeginInit();
        ((System.ComponentModel.ISupportInitialize)wcboBatchPeriod).BeginInit();
        ((System.ComponentModel.ISupportInitialize)wcboBatchPeriod.DropDownControl).BeginInit();
        ((Control)wcboBatchPeriod).SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)wcboCareType).BeginInit();
        ((System.ComponentModel.ISupportInitialize)wcboCareType.DropDownControl).BeginInit();
        ((Control)wcboCareType).SuspendLayout();
        SuspendLayout();
        // 
        // lblInstitutionNumber
        // 
        lblInstitutionNumber.AutoSize = true;
        lblInstitutionNumber.Location = new Point(15, 31);
        lblInstitutionNumber.Margin   = new Padding(4, 0, 4, 0);
        lblInstitutionNumber.Name     = "lblInstitutionNumber";
        lblInstitutionNumber.Size     = new Size(139, 20);
        lblInstitutionNumber.TabIndex = 0;
        lblInstitutionNumber.Text     = "Institution Number";
        // 
        // lblBatchYear
        // 
        lblBatchYear.AutoSize = true;
        lblBatchYear.Location = new Point(15, 80);
        lblBatchYear.Margin   = new Padding(4, 0, 4, 0);
        lblBatchYear.Name     = "lblBatchYear";
        lblBatchYear.Size     = new Size(89, 20);
        lblBatchYear.TabIndex = 2;
        lblBatchYear.Text     = "Batch Year";
        // 
        // lblBatchPeriod
        // 
        lblBatchPeriod.AutoSize = true;
        lblBatchPeriod.Location = new Point(15, 129);
        lblBatchPeriod.Margin   = new Padding(4, 0, 4, 0);
        lblBatchPeriod.Name     = "lblBatchPeriod";
        lblBatchPeriod.Size     = new Size(212, 20);
        lblBatchPeriod.TabIndex = 4;
        lblBatchPeriod.Text     = "Batch Period Last Submitted";
        // 
        // lblDateTo
        // 
        lblDateTo.AutoSize = true;
        lblDateTo.Location = new Point(15, 228);
        lblDateTo.Margin   = new Padding(4, 0, 4, 0);
        lblDateTo.Name     = "lblDateTo";
        lblDateTo.Size     = new Size(66, 20);
        lblDateTo.TabIndex = 8;
        lblDateTo.Text     = "Date To";
        // 
        // lblDateFrom
        // 
        lblDateFrom.AutoSize = true;
        lblDateFrom.Location = new Point(15, 178);
        lblDateFrom.Margin   = new Padding(4, 0, 4, 0);
        lblDateFrom.Name     = "lblDateFrom";
        lblDateFrom.Size     = new Size(85, 20);
        lblDateFrom.TabIndex = 6;
        lblDateFrom.Text     = "Date From";
        // 
        // wcboInstitutionNumber
        // 
        wcboInstitutionNumber.BorderStyle = EnhancedBorderStyle.FixedSingle;
        wcboInstitutionNumber.Columns.AddRange(new[]
        {
            new ColumnInfo("Column1", typeof(string), 100, -1, ColumnSortDirection.None, true)
        });
        ((Control)wcboInstitutionNumber).Controls.Add(winButton2);
        wcboInstitutionNumber.DropDownButton      = winButton2;
        ((Control)wcboInstitutionNumber.DropDownControl).TabIndex = 0;
        ((Control)wcboInstitutionNumber).Location = new Point(236, 25);
        ((Control)wcboInstitutionNumber).Margin   = new Padding(4, 5, 4, 5);
        ((Control)wcboInstitutionNumber).Name     = "wcboInstitutionNumber";
        ((Control)wcboInstitutionNumber).Size     = new Size(392, 30);
        ((Control)wcboInstitutionNumber).TabIndex = 1;
        ((Control)wcboInstitutionNumber.TextBoxArea).Margin = new Padding(4, 5, 4, 5);
        ((Control)wcboInstitutionNumber.TextBoxArea).Name   = "";
        ((Control)wcboInstitutionNumber.TextBoxArea).TabIndex = 0;
        // 
        // winButton2
        // 
        ((Control)winButton2).BackColor = SystemColors.Control;
        winButton2.ButtonType = new ButtonType(ButtonBackgroundImageType.Frameless, ButtonImageType.DownArrow);
        winButton2.CanSelect    = false;
        ((Control)winButton2).CausesValidation   = false;
        winButton2.Dock                          = DockStyle.Right;
        ((Control)winButton2).ForeColor          = SystemColors.ControlText;
        ((Control)winButton2).Location           = new Point(364, 0);
        ((Control)winButton2).Margin             = new Padding(4, 5, 4, 5);
        ((Control)winButton2).Name               = "winButton2";
        ((Control)winButton2).Size               = new Size(26, 28);
        ((Control)winButton2).TabIndex           = 1;
        // 
        // wtxtBatchYear
        // 
        wtxtBatchYear.BorderStyle = EnhancedBorderStyle.FixedSingle;
        wtxtBatchYear.DropDownButton                             = null;
        ((Control)wtxtBatchYear).Location                        = new Point(236, 74);
        ((Control)wtxtBatchYear).Margin                          = new Padding(4, 5, 4, 5);
        ((Control)wtxtBatchYear).Name                            = "wtxtBatchYear";
        ((Control)wtxtBatchYear).Size                            = new Size(62, 30);
        ((Control)wtxtBatchYear).TabIndex                        = 3;
        ((Control)wtxtBatchYear.TextBoxArea).Margin = new Padding(4, 5, 4, 5);
        ((Control)wtxtBatchYear.TextBoxArea).Name   = "";
        ((Control)wtxtBatchYear.TextBoxArea).TabIndex = 0;
        // 
        // wcboBatchPeriod
        // 
        wcboBatchPeriod.BorderStyle = EnhancedBorderStyle.FixedSingle;
        wcboBatchPeriod.Columns.AddRange(new[]
        {
            new ColumnInfo("Column1", typeof(string), 100, -1, ColumnSortDirection.None, true)
        });
        ((Control)wcboBatchPeriod).Controls.Add(winButton1);
        wcboBatchPeriod.DropDownButton  = winButton1;
        ((Control)wcboBatchPeriod.DropDownControl).TabIndex = 0;
        ((Control)wcboBatchPeriod).Location = new Point(236, 123);
        ((Control)wcboBatchPeriod).Margin   = new Padding(4, 5, 4, 5);
        ((Control)wcboBatchPeriod).Name     = "wcboBatchPeriod";
        ((Control)wcboBatchPeriod).Size     = new Size(392, 30);
        ((Control)wcboBatchPeriod).TabIndex = 5;
        ((Control)wcboBatchPeriod.TextBoxArea).Margin = new Padding(4, 5, 4, 5);
        ((Control)wcboBatchPeriod.TextBoxArea).Name   = "";
        ((Control)wcboBatchPeriod.TextBoxArea).TabIndex = 0;
        // 
        // winButton1
        // 
        ((Control)winButton1).BackColor = SystemColors.Control;
        winButton1.ButtonType = new ButtonType(ButtonBackgroundImageType.Frameless, ButtonImageType.DownArrow);
        winButton1.CanSelect    = false;
        ((Control)winButton1).CausesValidation   = false;
        winButton1.Dock                          = DockStyle.Right;
        ((Control)winButton1).ForeColor          = SystemColors.ControlText;
        ((Control)winButton1).Location           = new Point(364, 0);
        ((Control)winButton1).Margin             = new Padding(4, 5, 4, 5);
        ((Control)winButton1).Name               = "winButton1";
        ((Control)winButton1).Size               = new Size(26, 28);
        ((Control)winButton1).TabIndex           = 1;
        // 
        // wbtnCheckLocks
        // 
        wbtnCheckLocks.FlatStyle = FlatStyle.Flat;
        ((Control)wbtnCheckLocks).Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        wbtnCheckLocks.Image       = (Image)resources.GetObject("wbtnCheckLocks.Image");
        wbtnCheckLocks.ImageAlign  = ContentAlignment.MiddleLeft;
        ((Control)wbtnCheckLocks).Location = new Point(236, 311);
        ((Control)wbtnCheckLocks).Margin   = new Padding(4, 5, 4, 5);
        wbtnCheckLocks.Margins             = new Xceed.Editors.Margins(5, 15, 0, 0);
        ((Control)wbtnCheckLocks).Name     = "wbtnCheckLocks";
        ((Control)wbtnCheckLocks).Size     = new Size(196, 62);
        ((Control)wbtnCheckLocks).TabIndex = 12;
        ((Control)wbtnCheckLocks).Text     = "Check Locks";
        wbtnCheckLocks.TextAlign = ContentAlignment.BottomLeft;
        // 
        // wbtnClearLocks
        // 
        ((Control)wbtnClearLocks).Enabled = false;
        wbtnClearLocks.FlatStyle          = FlatStyle.Flat;
        ((Control)wbtnClearLocks).Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        wbtnClearLocks.Image       = (Image)resources.GetObject("wbtnClearLocks.Image");
        wbtnClearLocks.ImageAlign  = ContentAlignment.MiddleLeft;
        ((Control)wbtnClearLocks).Location = new Point(440, 310);
        ((Control)wbtnClearLocks).Margin   = new Padding(4, 5, 4, 5);
        wbtnClearLocks.Margins             = new Xceed.Editors.Margins(7, 20, 0, 0);
        ((Control)wbtnClearLocks).Name     = "wbtnClearLocks";
        ((Control)wbtnClearLocks).Size     = new Size(196, 62);
        ((Control)wbtnClearLocks).TabIndex = 13;
        ((Control)wbtnClearLocks).Text     = "Clear Locks";
        wbtnClearLocks.TextAlign = ContentAlignment.BottomLeft;
        // 
        // wcboCareType
        // 
        wcboCareType.BorderStyle = EnhancedBorderStyle.FixedSingle;
        wcboCareType.Columns.AddRange(new[]
        {
            new ColumnInfo("Column1", typeof(string), 100, -1, ColumnSortDirection.None, true)
        });
        ((Control)wcboCareType).Controls.Add(winButton3);
        wcboCareType.DropDownButton              = winButton3;
        ((Control)wcboCareType.DropDownControl).TabIndex = 0;
        ((Control)wcboCareType).Location         = new Point(235, 271);
        ((Control)wcboCareType).Margin           = new Padding(4, 5, 4, 5);
        ((Control)wcboCareType).Name             = "wcboCareType";
        ((Control)wcboCareType).Size             = new Size(392, 30);
        ((Control)wcboCareType).TabIndex         = 11;
        ((Control)wcboCareType.TextBoxArea).Margin = new Padding(4, 5, 4, 5);
        ((Control)wcboCareType.TextBoxArea).Name   = "";
        ((Control)wcboCareType.TextBoxArea).TabIndex = 0;
        // 
        // winButton3
        // 
        ((Control)winButton3).BackColor = SystemColors.Control;
        winButton3.ButtonType           = new ButtonType(ButtonBackgroundImageType.Frameless, ButtonImageType.DownArrow);
        winButton3.CanSelect    = false;
        ((Control)winButton3).CausesValidation   = false;
        winButton3.Dock                          = DockStyle.Right;
        ((Control)winButton3).ForeColor          = SystemColors.ControlText;
        ((Control)winButton3).Location           = new Point(364, 0);
        ((Control)winButton3).Margin             = new Padding(4, 5, 4, 5);
        ((Control)winButton3).Name               = "winButton3";
        ((Control)winButton3).Size               = new Size(26, 28);
        ((Control)winButton3).TabIndex           = 1;
        // 
        // lblCareType
        // 
        lblCareType.AutoSize = true;
        lblCareType.Location = new Point(16, 277);
        lblCareType.Margin   = new Padding(4, 0, 4, 0);
        lblCareType.Name     = "lblCareType";
        lblCareType.Size     = new Size(81, 20);
        lblCareType.TabIndex = 10;
        lblCareType.Text     = "Care Type";
        // 
        // mibDateTo
        // 
        ((Control)mibDateTo).BackColor = SystemColors.Window;
        mibDateTo.InputText   = "";
        ((Control)mibDateTo).Location  = new Point(236, 220);
        mibDateTo.MaintenanceInputProperty = null;
        ((Control)mibDateTo).Margin    = new Padding(6, 8, 6, 8);
        mibDateTo.MaxLength             = 0;
        ((Control)mibDateTo).Name       = "mibDateTo";
        ((Control)mibDateTo).Size       = new Size(144, 31);
        ((Control)mibDateTo).TabIndex   = 9;
        mibDateTo.TagText = "";
        // 
        // mibDateFrom
        // 
        ((Control)mibDateFrom).BackColor = SystemColors.Window;
        mibDateFrom.InputText   = "";
        ((Control)mibDateFrom).Location  = new Point(236, 172);
        mibDateFrom.MaintenanceInputProperty = null;
        ((Control)mibDateFrom).Margin    = new Padding(6, 8, 6, 8);
        mibDateFrom.MaxLength             = 0;
        ((Control)mibDateFrom).Name       = "mibDateFrom";
        ((Control)mibDateFrom).Size       = new Size(144, 31);
        ((Control)mibDateFrom).TabIndex   = 7;
        mibDateFrom.TagText = "";
        // 
        // FileDeleteCIHI_SDS
        // 
        AutoScaleDimensions = new SizeF(9F, 20F);
        AutoScaleMode       = AutoScaleMode.Font;
        Controls.Add(mibDateTo);
        Controls.Add(mibDateFrom);
        Controls.Add(wcboCareType);
        Controls.Add(lblCareType);
        Controls.Add(wbtnClearLocks);
        Controls.Add(wbtnCheckLocks);
        Controls.Add(wcboBatchPeriod);
        Controls.Add(wtxtBatchYear);
        Controls.Add(wcboInstitutionNumber);
        Controls.Add(lblDateTo);
        Controls.Add(lblDateFrom);
        Controls.Add(lblBatchPeriod);
        Controls.Add(lblBatchYear);
        Controls.Add(lblInstitutionNumber);
        Margin = new Padding(4, 5, 4, 5);
        Name   = "FileDeleteCIHI_SDS";
        Size   = new Size(653, 411);
        ((System.ComponentModel.ISupportInitialize)wcboInstitutionNumber.DropDownControl).EndInit();
        ((System.ComponentModel.ISupportInitialize)wcboInstitutionNumber).EndInit();
        ((Control)wcboInstitutionNumber).ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)wtxtBatchYear).EndInit();
        ((System.ComponentModel.ISupportInitialize)wcboBatchPeriod.DropDownControl).EndInit();
        ((System.ComponentModel.ISupportInitialize)wcboBatchPeriod).EndInit();
        ((Control)wcboBatchPeriod).ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)wcboCareType.DropDownControl).EndInit();
        ((System.ComponentModel.ISupportInitialize)wcboCareType).EndInit();
        ((Control)wcboCareType).ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }
    #endregion
}
