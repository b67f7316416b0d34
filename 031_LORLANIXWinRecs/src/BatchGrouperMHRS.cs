/*
 * A WinForms work area that collects an institution, a visit date range and an optional valid-only
 * flag, then runs a batch grouper over the matching records. Editing Date From adjusts it past the
 * profile's lock down date and derives the fiscal batch year from it; changing the institution
 * resets the form. Execute validates the dates and required fields, copies the inputs into the
 * shared settings object, builds the record list SQL from them, and runs the grouper. Progress and
 * count events from the grouper update the label and progress bar.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs;

public class BatchGrouperMHRS : MaintenanceWorkAreaUserControl,IMaintenanceWorkAreaType
{
	/// <summary>
	/// Created once in the constructor and refilled by FillBatchSettings on every Execute before
	/// being handed to the grouper.
	/// </summary>
	private cBatchGrouperSettings settings;
    private IContainer components;

    #region Form Controls
    private System.Windows.Forms.Label lblDateTo;
    private System.Windows.Forms.Label lblDateFrom;
    private System.Windows.Forms.Label lblBatchYear;
    private System.Windows.Forms.Label lblInstitutionNumber;
    private System.Windows.Forms.Label lblOnlyValid;
    private MaintenanceInputBox mibInstitutionNumber;
    private MaintenanceInputBox mibBatchYear;
    private MaintenanceInputBox mibOnlyValid;
    private MaintenanceInputBox mibFlagForCorrection;
    private System.Windows.Forms.Label lblFlagChanged;
    private Xceed.Editors.WinButton btnCheckLocks;
    private Xceed.Editors.WinButton btnClearLocks;
    private MaintenanceInputBox mibPurgeOptimizedAfter;
    private MaintenanceInputBox mibStoreOptimizedData;
    private System.Windows.Forms.Label lblStoreOptimized;
    private System.Windows.Forms.Label lblPurgeOptimizedAfter;
    private MaintenanceInputBox mibDateTo;
    private MaintenanceInputBox mibDateFrom;
    #endregion


    #region Constructors and Destructors
    public BatchGrouperMHRS(IMaintenanceElements maintenanceElements)
	{
		InitializeComponent();

		MaintenanceElements = maintenanceElements;
		BatchRecordCount = 0;

		Build();

		// Handlers are attached only after Build has run, so none of the setup done in Build goes
		// through them.
		mibInstitutionNumber.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
		mibDateFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
		mibDateTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
		mibBatchYear.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
		mibOnlyValid.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

		mibInstitutionNumber.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibInstitutionNumber_MaintenanceInputValueChanged_EventHandler);
		mibDateFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibDateFrom_MaintenanceInputValueChanged_EventHandler);
		mibDateTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibDateTo_MaintenanceInputValueChanged_EventHandler);
		mibBatchYear.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
		mibOnlyValid.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);

		btnCheckLocks.Click += new EventHandler(btnCheckLocks_Click);
		btnClearLocks.Click += new EventHandler(btnClearLocks_Click);

        // Only system administrator can clear the locks.
        if (maintenanceElements.CoreController.CoreControlDetail.User.UserID <= 2L)
        {
            btnClearLocks.Enabled = true;
        }

        settings = new cBatchGrouperSettings();
	}
    #endregion


    #region Properties
    private IMaintenanceElements MaintenanceElements
	{
		get;
		set;
	}

	/// <summary>
	/// Holds the total record count reported by the grouper's count event; the progress and
	/// completion labels read it, and ResetControls sets it back to zero.
	/// </summary>
	private int BatchRecordCount
	{
		get;
		set;
	}
    #endregion


    #region Methods
    private void Build()
	{
		VisibleProgressBar = true;
		VisibleMessageView = false;
		VisibleStatusBar = true;

		MaintenanceElements.MaintenanceWorkType.UpdateLabel(MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.StrBatchAH5895]);
		OnMaintenanceProgressUpdateValue(0);

		// The institution combo's filter joins a fixed FilterLink clause with whatever text the
		// user-profile helper returns for the current user.
		mibInstitutionNumber.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserCodeDescription, 50, "INST_LookUp", "", " FilterLink = '300000'" + cGetInstitutionByUserProfileLink.Execute(MaintenanceElements.CoreController.CoreControlDetail.User) +" "));
		mibDateFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
		mibDateTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
		mibBatchYear.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
		// Batch year is never typed in; SetBatchYear fills it from Date From.
		mibBatchYear.EnableControl(false);
		mibOnlyValid.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
		mibFlagForCorrection.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
		mibStoreOptimizedData.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
		mibPurgeOptimizedAfter.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserDescription, 30, "LU_Maintenance", "PurgeOptimize", ""));

		EnableControls(true);
		mibInstitutionNumber.Select();
		mibInstitutionNumber.Focus();
	}

	/// <summary>
	/// Derives a fiscal year that starts in April: a Date From in January to March belongs to the
	/// previous year. For example, 2015/02/10 gives 2014 and 2015/05/01 gives 2015. If
	/// CheckFiscalYear refuses the year, both dates are cleared and focus returns to Date From.
	/// </summary>
	private void SetBatchYear()
	{
		string tempBatchYear = "";

		if (cCommonMethods.IsDate(mibDateFrom.InputText))
		{
			int year = cCommonMethods.ParseDateTime(mibDateFrom.InputText).Year;
			if (cCommonMethods.ParseDateTime(mibDateFrom.InputText).Month < 4)
			{
				year--;
			}
			tempBatchYear = year.ToString();
			if ( CheckFiscalYear(tempBatchYear))
			{
				mibBatchYear.InputText = tempBatchYear;
			}

			else
			{
				mibDateFrom.InputText = "";
				mibDateTo.InputText = "";
				this.ActiveControl = mibDateFrom;
					
			}
		}
	}

	/// <summary>
	/// Shows an error and returns false when DateDiffCompare returns -1, which the message ties to
	/// Date From falling after Date To.
	/// </summary>
	private bool CheckDateFrom()
	{
		if (cCommonMethods.DateDiffCompare(mibDateFrom.InputText, mibDateTo.InputText) == -1)
		{
			cShowMessageWindow.Execute(eMessageType.Error, "The batch Date From is after the batch Date To");
			return false;
		}

		return true;
	}

	/// <summary>
	/// Checks only Date To, and only when both dates parse, against the window from April 1 of the
	/// batch year to March 31 of the next. With batch year 2014 the window is 2014/04/01 to
	/// 2015/03/31. A positive compare against the start means Date To is before it, and a negative
	/// compare against the end means it is after it.
	/// </summary>
	private bool CheckDateTo()
	{
		if (cCommonMethods.IsDate(mibDateFrom.InputText) && cCommonMethods.IsDate(mibDateTo.InputText))
		{
			string yearStart = mibBatchYear.InputText + "/04/01";
			string yearEnd = (cCommonMethods.ParseInteger(mibBatchYear.InputText) + 1).ToString() + "/03/31";

			if (cCommonMethods.DateDiffCompare(mibDateTo.InputText, yearStart) > 0 || cCommonMethods.DateDiffCompare(mibDateTo.InputText, yearEnd) < 0)
			{
				cShowMessageWindow.Execute(eMessageType.Error, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.BatchGroupBadDate]);
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// The Tag values "From" and "To" set in the designer decide which field is checked. Nothing
	/// happens when the profile has no valid lock down date or the field holds no valid date.
	/// </summary>
	private void CheckLockDownDate(MaintenanceInputBox mibDate)
	{
		string lockDate = MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.LockDownDate);

		if (cCommonMethods.IsDate(lockDate) == false) { return; }

		System.DateTime dateTimeValue = Convert.ToDateTime(lockDate);

		if (cCommonMethods.IsDate(mibDate.InputText))
		{
			if (mibDate.Tag.ToString() == "From")
			{
				// A compare result of 1 or 0 means the date is on or before the lock down date.
				// The field is then moved to the following day in yyyy/MM/dd form, so only later
				// records are covered.
				if (cCommonMethods.DateDiffCompare(mibDateFrom.InputText, lockDate) == 1 || cCommonMethods.DateDiffCompare(mibDateFrom.InputText, lockDate) == 0)
				{
					cShowMessageWindow.Execute(eMessageType.Information, "The Date From is prior to the lock down date for this instiution. Only records afer this date will be affected.");
					mibDateFrom.InputText = dateTimeValue.AddDays(1).ToString("yyyy/MM/dd");
				}
			}

			if (mibDate.Tag.ToString() == "To")
			{
				if (cCommonMethods.DateDiffCompare(mibDateTo.InputText, lockDate) == 1 || cCommonMethods.DateDiffCompare(mibDateTo.InputText, lockDate) == 0)
				{
					cShowMessageWindow.Execute(eMessageType.Information, "The Date To is prior to the lock down date for this instiution. Only records afer this date will be affected.");
					mibDateTo.InputText = dateTimeValue.AddDays(1).ToString("yyyy/MM/dd");
				}
			}
		}
	}

	private bool CheckFiscalYear(string batchYear)
	{
		// Years up to and including 2013 are refused. A Date From of 2014/03/31 gives 2013 and
		// fails; 2014/04/01 gives 2014 and passes.
		if (cCommonMethods.ParseInteger(batchYear) <= 2013)
		{
			cShowMessageWindow.Execute(eMessageType.Error, "The Batch Grouper is not available for abstracts coded prior to 2013");
			return false;
		}

		return true;
	}

	private bool CheckFileSettings()
	{
		// The institution must parse to a positive number and both dates must be valid dates;
		// otherwise one combined missing-fields message is shown.
		if (cCommonMethods.ParseLong(mibInstitutionNumber.InputText) <= 0 || cCommonMethods.IsDate(mibDateFrom.InputText) == false || cCommonMethods.IsDate(mibDateTo.InputText) == false)
		{
			cShowMessageWindow.Execute(eMessageType.Error, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.BatchGroupMissingFields]);
			return false;
		}

		return true;
	}

	/// <summary>
	/// Runs when the institution changes. It clears the shared maintenance elements, the record
	/// count and every date and option field, then puts focus on Date From.
	/// </summary>
	private void ResetControls()
	{
		MaintenanceElements.Clear();
		BatchRecordCount = 0;

		mibBatchYear.InputText = "";
		mibDateFrom.InputText = "";
		mibDateTo.InputText = "";
		mibOnlyValid.InputText = "0";
        mibStoreOptimizedData.InputText = "";
        mibPurgeOptimizedAfter.Text = "";
        mibFlagForCorrection.InputText = "0";
        mibDateFrom.Select();
		mibDateFrom.Focus();
	}

	/// <summary>
	/// Only the date and valid-only inputs follow the flag. The store, purge and
	/// flag-for-correction inputs are disabled whatever value is passed.
	/// </summary>
	private void EnableControls(bool enable)
	{
		mibDateFrom.EnableControl(enable);
		mibDateTo.EnableControl(enable);
		mibOnlyValid.EnableControl(enable);
        mibStoreOptimizedData.EnableControl(false);
        mibPurgeOptimizedAfter.EnableControl(false);
        mibFlagForCorrection.EnableControl(false);
	}

	/// <summary>
	/// The SQL entry must be built after the institution, date and IsValid entries, because
	/// GetBatchRecordListSQL reads those keys back from the settings.
	/// </summary>
	private void FillBatchSettings()
	{
		settings[eBatchGrouperSetting.ModuleID] = 100000.ToString();
        settings[eBatchGrouperSetting.InstitutionSystem] = mibInstitutionNumber.InputText;
        settings[eBatchGrouperSetting.InstitutionDisplay] = mibInstitutionNumber.DisplayText;
        settings[eBatchGrouperSetting.BatchYear] = mibBatchYear.InputText;
		settings[eBatchGrouperSetting.DateFrom] = mibDateFrom.InputText;
		settings[eBatchGrouperSetting.DateTo] = mibDateTo.InputText;
		// Stores the check box's display text; GetBatchRecordListSQL later turns it into a boolean
		// with ParseBoolean.
		settings[eBatchGrouperSetting.IsValid] = mibOnlyValid.DisplayText;
		settings[eBatchGrouperSetting.FlagForCorrection] = "";
        settings[eBatchGrouperSetting.BatchRecordListSQL] = GetBatchRecordListSQL(settings);
        settings[eBatchGrouperSetting.StoreOptimizedData] = "";
        settings[eBatchGrouperSetting.PurgeOptimizedDataAfter] = "0";
    }

	private string GetExpiryDate()
	{
		return "0";
	}

	/// <summary>
	/// Selects record and app IDs for one institution whose visit date lies between the two dates,
	/// skipping profile and deleted records, where a null flag counts as 0. The institution is put
	/// in as a parsed number, so non-numeric text cannot reach the SQL, and the dates pass through
	/// FormatVarchar. The valid-status clause is added only when the valid-only setting parses as
	/// true.
	/// </summary>
	private string GetBatchRecordListSQL(cBatchGrouperSettings settings)
	{
		StringBuilder sql = new StringBuilder();

        sql.AppendLine("select r.RecordID, r.AppID from VH_Record r with (nolock) inner join VH_Visit v  with (nolock) on r.RecordID = v.RecordID inner join VH_Status s  with (nolock) on r.RecordID = s.RecordID ");
        sql.AppendLine($"where v.InstitutionNumber = {cCommonMethods.ParseLong(settings[eBatchGrouperSetting.InstitutionSystem])} ");
		sql.AppendLine("and (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 300000 ");
		sql.AppendLine("and (r.IsDelete is null or r.IsDelete = 0) ");
        sql.AppendLine($"and v.VisitDate between {cCommonMethods.FormatVarchar(settings[eBatchGrouperSetting.DateFrom])} and {cCommonMethods.FormatVarchar(settings[eBatchGrouperSetting.DateTo])}");

        if (cCommonMethods.ParseBoolean(settings[eBatchGrouperSetting.IsValid]))
        {
            sql.AppendLine(" and (s.IsValid = '312701' or s.IsValid = '312702') ");
        }

		return sql.ToString();
	}

	private void Execute()
	{
		// Date checks run before the required-field check. An error from CheckDateFrom skips
		// CheckDateTo, so only one message is shown.
		if (CheckDateFrom() == false || CheckDateTo() == false)
		{
			return;
		}

		if (CheckFileSettings() == false)
		{
			return;
		}

		IModule grouperModule = MaintenanceElements.CoreController.GetModule(eModuleOwner.FileCreateBatch, eModuleID.CurrentMHRSA);
		// The module keeps this flag set for the whole run and has it cleared before it is closed
		// below.
		grouperModule.IsBatchVerify = true;
		FillBatchSettings();

		IBatchGrouper batchGrouper = new cBatchGrouper(MaintenanceElements.CoreController, grouperModule, settings);
		batchGrouper.UpdateGrouperProgressCount += new UpdateGrouperProgressCountHandler(batchGrouper_UpdateGrouperProgressCount);
		batchGrouper.UpdateGrouperProgress += new UpdateGrouperProgressHandler(batchGrouper_UpdateGrouperProgress);

		MaintenanceElements.MaintenanceWorkType.UpdateLabel(MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.StrBatchAH5136]);
		// The completion label uses BatchRecordCount, which the count event has set during this
		// call.
		batchGrouper.Execute();

		MaintenanceElements.MaintenanceWorkType.UpdateLabel(string.Concat(MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.StrBatchAH5134], BatchRecordCount, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.StrBatchAH5135]));

		grouperModule.IsBatchVerify = false;
		MaintenanceElements.CoreController.CloseModule(grouperModule);

		// Removing a newly created delegate works because delegates compare equal when they have
		// the same target and method, so the handlers attached above are detached.
		batchGrouper.UpdateGrouperProgressCount -= new UpdateGrouperProgressCountHandler(batchGrouper_UpdateGrouperProgressCount);
		batchGrouper.UpdateGrouperProgress -= new UpdateGrouperProgressHandler(batchGrouper_UpdateGrouperProgress);
    }
    #endregion


    #region IMaintenanceWorkAreaType Members
    /// <summary>
    /// Execute runs the batch but returns false. Keep, Release and Verify return true without doing
    /// anything, and any other action returns false.
    /// </summary>
    public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
	{
		switch (maintenanceAction)
		{
			case eMaintenanceAction.Execute:
				Execute();
				break;

			case eMaintenanceAction.Keep:
				return true;

			case eMaintenanceAction.Release:
				return true;

			case eMaintenanceAction.Verify:
				return true;
		}

		return false;
	}
    #endregion

    protected override bool ProcessKeyPreview(ref Message m)
    {
        // Message 256 is the Win32 key-down message. Enter moves focus to the next control as Tab
        // would, and the key is still passed on to the base class.
        if (m.Msg == 256 & m.WParam.ToInt32() == (int)Keys.Return)
        {
            this.ProcessTabKey(true);
            return base.ProcessKeyPreview(ref m);
        }
        return base.ProcessKeyPreview(ref m);
    }


    #region Event Handlers
    private void mibInstitutionNumber_MaintenanceInputValueChanged_EventHandler(string value)
	{
		ResetControls();
	}

	private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
	{
		OnMaintenanceFieldFocus(maintenanceInputBox);
	}

	private void MaintenanceInputValueChanged_EventHandler(string value)
	{
		IsUpdated = false;
    }

	/// <summary>
	/// The lock down adjustment runs before SetBatchYear, so the batch year comes from the adjusted
	/// Date From.
	/// </summary>
	private void mibDateFrom_MaintenanceInputValueChanged_EventHandler(string value)
	{
		IsUpdated = false;

		if (cCommonMethods.IsDate(value))
		{
            CheckLockDownDate(mibDateFrom);
            SetBatchYear();
        }
    }

	private void mibDateTo_MaintenanceInputValueChanged_EventHandler(string value)
	{
		IsUpdated = false;

        if (cCommonMethods.IsDate(value))
		{
			CheckLockDownDate(mibDateTo);
		}
	}

	/// <summary>
	/// Called with the total number of records. It sets the progress bar maximum and keeps the
	/// total for the labels.
	/// </summary>
	private void batchGrouper_UpdateGrouperProgressCount(int maximum)
	{
		BatchRecordCount = maximum;
		OnMaintenanceProgressUpdateMaximum(maximum);
	}

	private void batchGrouper_UpdateGrouperProgress(int value)
	{
		// Builds a "value ... of total" label from two string resources, the current value and the
		// stored total.
		MaintenanceElements.MaintenanceWorkType.UpdateLabel(string.Concat(MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.StrBatchAH5132], value, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.StrBatchAH5133], BatchRecordCount));
		OnMaintenanceProgressUpdateValue(value);
	}

	private void btnCheckLocks_Click(object sender, EventArgs e)
    {
		// Reports locks for the institution and date range exactly as typed; the dates are not
		// checked first.
		cShowReportRecordLock.Execute(MaintenanceElements.CoreController, cCommonMethods.ParseLong(mibInstitutionNumber.InputText), mibDateFrom.InputText, mibDateTo.InputText,false);
    }

	private void btnClearLocks_Click(object sender, EventArgs e)
	{
		// The institution is parsed as an int here, whereas the lock report above parses it as a
		// long.
		cClearRecordLockExcute.Execute(MaintenanceElements.CoreController, cCommonMethods.ParseInteger(mibInstitutionNumber.InputText), mibDateFrom.InputText, mibDateTo.InputText);
    }
    #endregion

    #region Dispose
    /// <summary>
    /// Disposes the designer component container only on an explicit dispose, then hands off to the
    /// base class.
    /// </summary>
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
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchGrouperVALREFEN));
            lblDateTo = new System.Windows.Forms.Label();
            lblDateFrom = new System.Windows.Forms.Label();
            lblBatchYear = new System.Windows.Forms.Label();
            lblInstitutionNumber = new System.Windows.Forms.Label();
            lblOnlyValid = new System.Windows.Forms.Label();
            mibInstitutionNumber = new MaintenanceInputBox();
            mibBatchYear = new MaintenanceInputBox();
            mibOnlyValid = new MaintenanceInputBox();
            mibFlagForCorrection = new MaintenanceInputBox();
            lblFlagChanged = new System.Windows.Forms.Label();
            mibStoreOptimizedData = new MaintenanceInputBox();
            lblStoreOptimized = new System.Windows.Forms.Label();
            lblPurgeOptimizedAfter = new System.Windows.Forms.Label();
            btnCheckLocks = new Xceed.Editors.WinButton();
            btnClearLocks = new Xceed.Editors.WinButton();
            mibPurgeOptimizedAfter = new MaintenanceInputBox();
            mibDateTo = new MaintenanceInputBox();
            mibDateFrom = new MaintenanceInputBox();
            SuspendLayout();
            // 
            // lblDateTo
            // 
            lblDateTo.AutoSize = true;
            lblDateTo.Location = new System.Drawing.Point(10, 72);
            lblDateTo.Name = "lblDateTo";
            lblDateTo.Size = new System.Drawing.Size(46, 13);
            lblDateTo.TabIndex = 4;
            lblDateTo.Text = "Date To";
            // 
            // lblDateFrom
            // 
            lblDateFrom.AutoSize = true;
            lblDateFrom.Location = new System.Drawing.Point(10, 46);
            lblDateFrom.Name = "lblDateFrom";
            lblDateFrom.Size = new System.Drawing.Size(56, 13);
            lblDateFrom.TabIndex = 2;
            lblDateFrom.Text = "Date From";
            // 
            // lblBatchYear
            // 
            lblBatchYear.AutoSize = true;
            lblBatchYear.Location = new System.Drawing.Point(10, 98);
            lblBatchYear.Name = "lblBatchYear";
            lblBatchYear.Size = new System.Drawing.Size(60, 13);
            lblBatchYear.TabIndex = 6;
            lblBatchYear.Text = "Batch Year";
            // 
            // lblInstitutionNumber
            // 
            lblInstitutionNumber.AutoSize = true;
            lblInstitutionNumber.Location = new System.Drawing.Point(10, 20);
            lblInstitutionNumber.Name = "lblInstitutionNumber";
            lblInstitutionNumber.Size = new System.Drawing.Size(92, 13);
            lblInstitutionNumber.TabIndex = 0;
            lblInstitutionNumber.Text = "Institution Number";
            // 
            // lblOnlyValid
            // 
            lblOnlyValid.AutoSize = true;
            lblOnlyValid.Location = new System.Drawing.Point(10, 124);
            lblOnlyValid.Name = "lblOnlyValid";
            lblOnlyValid.Size = new System.Drawing.Size(101, 13);
            lblOnlyValid.TabIndex = 8;
            lblOnlyValid.Text = "Only Valid Abstracts";
            // 
            // mibInstitutionNumber
            // 
            mibInstitutionNumber.BackColor = System.Drawing.SystemColors.Window;
            mibInstitutionNumber.InputText = "";
            mibInstitutionNumber.Location = new System.Drawing.Point(127, 16);
            mibInstitutionNumber.MaintenanceInputProperty = null;
            mibInstitutionNumber.MaxLength = 0;
            mibInstitutionNumber.Name = "mibInstitutionNumber";
            mibInstitutionNumber.Size = new System.Drawing.Size(241, 20);
            mibInstitutionNumber.TabIndex = 1;
            mibInstitutionNumber.TagText = "";
            // 
            // mibBatchYear
            // 
            mibBatchYear.BackColor = System.Drawing.SystemColors.Window;
            mibBatchYear.InputText = "";
            mibBatchYear.Location = new System.Drawing.Point(127, 94);
            mibBatchYear.MaintenanceInputProperty = null;
            mibBatchYear.MaxLength = 0;
            mibBatchYear.Name = "mibBatchYear";
            mibBatchYear.Size = new System.Drawing.Size(133, 20);
            mibBatchYear.TabIndex = 7;
            mibBatchYear.TagText = "";
            // 
            // mibOnlyValid
            // 
            mibOnlyValid.BackColor = System.Drawing.SystemColors.Window;
            mibOnlyValid.InputText = "";
            mibOnlyValid.Location = new System.Drawing.Point(127, 120);
            mibOnlyValid.MaintenanceInputProperty = null;
            mibOnlyValid.MaxLength = 0;
            mibOnlyValid.Name = "mibOnlyValid";
            mibOnlyValid.Size = new System.Drawing.Size(15, 20);
            mibOnlyValid.TabIndex = 9;
            mibOnlyValid.TagText = "";
            // 
            // mibFlagForCorrection
            // 
            mibFlagForCorrection.BackColor = System.Drawing.SystemColors.Window;
            mibFlagForCorrection.InputText = "";
            mibFlagForCorrection.Location = new System.Drawing.Point(202, 145);
            mibFlagForCorrection.MaintenanceInputProperty = null;
            mibFlagForCorrection.MaxLength = 0;
            mibFlagForCorrection.Name = "mibFlagForCorrection";
            mibFlagForCorrection.Size = new System.Drawing.Size(15, 20);
            mibFlagForCorrection.TabIndex = 11;
            mibFlagForCorrection.TagText = "";
            mibFlagForCorrection.Visible = false;
            // 
            // lblFlagChanged
            // 
            lblFlagChanged.AutoSize = true;
            lblFlagChanged.Location = new System.Drawing.Point(10, 150);
            lblFlagChanged.Name = "lblFlagChanged";
            lblFlagChanged.Size = new System.Drawing.Size(182, 13);
            lblFlagChanged.TabIndex = 10;
            lblFlagChanged.Text = "Flag Changed Records for Correction";
            lblFlagChanged.Visible = false;
            // 
            // mibStoreOptimizedData
            // 
            mibStoreOptimizedData.BackColor = System.Drawing.SystemColors.Window;
            mibStoreOptimizedData.InputText = "";
            mibStoreOptimizedData.Location = new System.Drawing.Point(127, 172);
            mibStoreOptimizedData.MaintenanceInputProperty = null;
            mibStoreOptimizedData.MaxLength = 0;
            mibStoreOptimizedData.Name = "mibStoreOptimizedData";
            mibStoreOptimizedData.Size = new System.Drawing.Size(15, 20);
            mibStoreOptimizedData.TabIndex = 13;
            mibStoreOptimizedData.TagText = "";
            mibStoreOptimizedData.Visible = false;
            // 
            // lblStoreOptimized
            // 
            lblStoreOptimized.AutoSize = true;
            lblStoreOptimized.Location = new System.Drawing.Point(10, 176);
            lblStoreOptimized.Name = "lblStoreOptimized";
            lblStoreOptimized.Size = new System.Drawing.Size(107, 13);
            lblStoreOptimized.TabIndex = 12;
            lblStoreOptimized.Text = "Store Optimized Data";
            lblStoreOptimized.Visible = false;
            // 
            // lblPurgeOptimizedAfter
            // 
            lblPurgeOptimizedAfter.AutoSize = true;
            lblPurgeOptimizedAfter.Location = new System.Drawing.Point(13, 201);
            lblPurgeOptimizedAfter.Name = "lblPurgeOptimizedAfter";
            lblPurgeOptimizedAfter.Size = new System.Drawing.Size(137, 13);
            lblPurgeOptimizedAfter.TabIndex = 14;
            lblPurgeOptimizedAfter.Text = "Clear Optimized Data After: ";
            lblPurgeOptimizedAfter.Visible = false;
            // 
            // btnCheckLocks
            // 
            btnCheckLocks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCheckLocks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnCheckLocks.Image = (System.Drawing.Image)resources.GetObject("btnCheckLocks.Image");
            btnCheckLocks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCheckLocks.Location = new System.Drawing.Point(300, 60);
            btnCheckLocks.Margins = new Xceed.Editors.Margins(5, 15, 0, 0);
            btnCheckLocks.Name = "btnCheckLocks";
            btnCheckLocks.Size = new System.Drawing.Size(131, 40);
            btnCheckLocks.TabIndex = 16;
            btnCheckLocks.Text = "Check Locks";
            btnCheckLocks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnClearLocks
            // 
            btnClearLocks.Enabled = false;
            btnClearLocks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnClearLocks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnClearLocks.Image = (System.Drawing.Image)resources.GetObject("btnClearLocks.Image");
            btnClearLocks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnClearLocks.Location = new System.Drawing.Point(300, 105);
            btnClearLocks.Margins = new Xceed.Editors.Margins(7, 20, 0, 0);
            btnClearLocks.Name = "btnClearLocks";
            btnClearLocks.Size = new System.Drawing.Size(131, 40);
            btnClearLocks.TabIndex = 17;
            btnClearLocks.Text = "Clear Locks";
            btnClearLocks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mibPurgeOptimizedAfter
            // 
            mibPurgeOptimizedAfter.BackColor = System.Drawing.SystemColors.Window;
            mibPurgeOptimizedAfter.InputText = "";
            mibPurgeOptimizedAfter.Location = new System.Drawing.Point(155, 197);
            mibPurgeOptimizedAfter.MaintenanceInputProperty = null;
            mibPurgeOptimizedAfter.MaxLength = 0;
            mibPurgeOptimizedAfter.Name = "mibPurgeOptimizedAfter";
            mibPurgeOptimizedAfter.Size = new System.Drawing.Size(177, 20);
            mibPurgeOptimizedAfter.TabIndex = 15;
            mibPurgeOptimizedAfter.TagText = "";
            mibPurgeOptimizedAfter.Visible = false;
            // 
            // mibDateTo
            // 
            mibDateTo.BackColor = System.Drawing.SystemColors.Window;
            mibDateTo.InputText = "";
            mibDateTo.Location = new System.Drawing.Point(127, 68);
            mibDateTo.MaintenanceInputProperty = null;
            mibDateTo.MaxLength = 0;
            mibDateTo.Name = "mibDateTo";
            mibDateTo.Size = new System.Drawing.Size(133, 20);
            mibDateTo.TabIndex = 5;
            mibDateTo.Tag = "To";
            mibDateTo.TagText = "";
            // 
            // mibDateFrom
            // 
            mibDateFrom.BackColor = System.Drawing.SystemColors.Window;
            mibDateFrom.InputText = "";
            mibDateFrom.Location = new System.Drawing.Point(127, 42);
            mibDateFrom.MaintenanceInputProperty = null;
            mibDateFrom.MaxLength = 0;
            mibDateFrom.Name = "mibDateFrom";
            mibDateFrom.Size = new System.Drawing.Size(133, 20);
            mibDateFrom.TabIndex = 3;
            mibDateFrom.Tag = "From";
            mibDateFrom.TagText = "";
            // 
            // BatchGrouperVALREFEN
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(mibDateTo);
            Controls.Add(mibDateFrom);
            Controls.Add(mibPurgeOptimizedAfter);
            Controls.Add(btnClearLocks);
            Controls.Add(btnCheckLocks);
            Controls.Add(lblPurgeOptimizedAfter);
            Controls.Add(mibStoreOptimizedData);
            Controls.Add(lblStoreOptimized);
            Controls.Add(mibFlagForCorrection);
            Controls.Add(lblFlagChanged);
            Controls.Add(mibOnlyValid);
            Controls.Add(mibBatchYear);
            Controls.Add(mibInstitutionNumber);
            Controls.Add(lblOnlyValid);
            Controls.Add(lblDateTo);
            Controls.Add(lblDateFrom);
            Controls.Add(lblBatchYear);
            Controls.Add(lblInstitutionNumber);
            Name = "BatchGrouperVALREFEN";
            Size = new System.Drawing.Size(435, 230);
            ResumeLayout(false);
            PerformLayout();
	}
    #endregion
    #endregion
}
