/*
 * Runs the batch grouper over the abstracts of one institution whose discharge dates fall in a
 * chosen range. The user picks an institution and a Date From; a fiscal batch year starting April
 * 1 is derived from Date From. Date edits are pushed past the profile's lock-down date, and
 * changing the institution clears the form. On the Execute action the inputs are validated and
 * copied, together with a record-list SQL query, into a settings object that is handed to a batch
 * grouper, whose progress events drive the progress bar and status label. Side buttons report or
 * clear record locks for the same institution and date range.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Tools;
using LORLANIX.DynamicLoad;
using LORLANIX.Utils.Logging;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// The host drives this panel through ExecuteAction. Per-run state lives in the settings field
	/// and in BatchRecordCount, and both are reused from run to run.
	/// </summary>
	public class BatchGrouperSDS : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
		#region Declaration

		/// <summary>
		/// Created once in the constructor and refilled by FillBatchSettings on every run, so
		/// values from a previous run are overwritten rather than accumulated.
		/// </summary>
		private cBatchGrouperSettings settings;

		#endregion


		public BatchGrouperSDS(IMaintenanceElements maintenanceElements)
		{
			InitializeComponent();

			MaintenanceElements = maintenanceElements;

			// BatchRecordCount is reset before Build so the status label starts from zero until a
			// grouper run reports its record count.
			BatchRecordCount = 0;

			Build();

			// Handlers are attached only after Build has configured every input.
			// mibFlagForCorrection gets a value-changed handler but no focus handler.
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
			mibFlagForCorrection.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);

			btnCheckLocks.Click += new EventHandler(btnCheckLocks_Click);
			btnClearLocks.Click += new EventHandler(btnClearLocks_Click);
			// Clear Locks starts disabled in the designer and is enabled here only for users whose
			// ID is 2 or less.
			if (maintenanceElements.CoreController.CoreControlDetail.User.UserID <= 2)
			{
				btnClearLocks.Enabled = true;
			}

			// The flag label and checkbox are hidden in the designer and made visible here, so
			// every instance shows them.
			lblFlagChanged.Visible = true;
			mibFlagForCorrection.Visible = true;
			settings = new cBatchGrouperSettings();
		}

		#region Properties

		private IMaintenanceElements MaintenanceElements { get; set; }

		private int BatchRecordCount { get; set; }

		#endregion

		#region Methods
		private void Build()
		{
			VisibleProgressBar = true;
			VisibleMessageView = false;
			VisibleStatusBar = true;

			MaintenanceElements.MaintenanceWorkType.UpdateLabel(MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.StatusBarReady]);
			OnMaintenanceProgressUpdateValue(0);

			// The institution combo is filtered by a module link plus a clause produced for the
			// current user's profile, which limits the choices to the institutions that clause
			// allows.
			mibInstitutionNumber.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserCodeDescription, 50, "INST_LookUp", "", " FilterLink = '20000'" + cGetInstitutionByUserProfileLink.Execute(MaintenanceElements.CoreController.CoreControlDetail.User) + " "));
			mibDateFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
			mibDateTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
			mibBatchYear.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			// Batch Year is read-only because SetBatchYear always derives it from Date From.
			mibBatchYear.EnableControl(false);
			mibOnlyValid.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibFlagForCorrection.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));

			mibInstitutionNumber.Select();
			mibInstitutionNumber.Focus();
		}

		/// <summary>
		/// Derives the fiscal year from Date From: 2015/02/10 has month 2, which is before April,
		/// so it becomes 2014, while 2015/06/01 stays 2015. If CheckFiscalYear rejects the year,
		/// both dates are cleared and focus returns to Date From, leaving Batch Year unchanged.
		/// </summary>
		private void SetBatchYear()
		{
			string batchYear = "";

			if (cCommonMethods.IsDate(mibDateFrom.InputText) == true)
			{
				int fiscalYear = cCommonMethods.ParseDateTime(mibDateFrom.InputText).Year;
				if (cCommonMethods.ParseDateTime(mibDateFrom.InputText).Month < 4)  //fiscalYear starts Apr 1 - if month is Jan, Feb or Mar it belongs to prior year
				{
					fiscalYear = (fiscalYear - 1);
				}
				batchYear = fiscalYear.ToString();

				if (CheckFiscalYear(batchYear) == true)
				{
					mibBatchYear.InputText = batchYear;
				}
				else
				{
					mibDateFrom.InputText = "";
					mibDateTo.InputText = "";
					this.ActiveControl = this.mibDateFrom;
				}
			}
		}

		/// <summary>
		/// DateDiffCompare returns -1 when its first date is later than its second. So this check
		/// rejects only a Date From after Date To, and equal dates pass.
		/// </summary>
		private bool CheckDateFrom()
		{
			if (cCommonMethods.DateDiffCompare(mibDateFrom.InputText, mibDateTo.InputText) == -1)
			{
				cShowMessageWindow.Execute(eMessageType.Information, "The batch Date From is after the batch Date To");
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true when either date is missing, leaving that case to CheckFileSettings.
		/// Otherwise Date To must lie inside the batch year's April 1 to March 31 window: for batch
		/// year 2014, that is 2014/04/01 to 2015/03/31. Date From is not tested against the window
		/// here.
		/// </summary>
		private bool CheckDateTo()
		{
			if (cCommonMethods.IsDate(mibDateFrom.InputText) == false ||
				cCommonMethods.IsDate(mibDateTo.InputText) == false)
			{
				return true;
			}
			string beginDate = mibBatchYear.InputText + "/04/01";
			string endDate = (cCommonMethods.ParseInteger(mibBatchYear.InputText) + 1) + "/03/31";
			if (cCommonMethods.DateDiffCompare(mibDateTo.InputText, beginDate) > 0 ||
				cCommonMethods.DateDiffCompare(mibDateTo.InputText, endDate) < 0)
			{
				cShowMessageWindow.Execute(eMessageType.Information, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.BatchGroupBadDate]);
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// With the same sign convention as CheckDateFrom, a result of 1 or 0 means the entered
		/// date is on or before the lock-down date. The date is then replaced by the day after it;
		/// for a lock-down date of 2016/03/31, both fields become 2016/04/01. Nothing happens if
		/// the profile holds no valid date. The field's Tag, set in the designer, picks the branch.
		/// </summary>
		private void CheckLockDownDate(MaintenanceInputBox mibDate)
		{
			string strLockDate;
			strLockDate = MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.LockDownDate);

			if (!cCommonMethods.IsDate(strLockDate))
			{
				return;
			}
			System.DateTime curDate = System.Convert.ToDateTime(strLockDate);

			if (cCommonMethods.IsDate(mibDate.InputText))
			{
				if (mibDate.Tag.ToString() == "From")
				{
					if (cCommonMethods.DateDiffCompare(mibDateFrom.InputText, strLockDate) == 1 || cCommonMethods.DateDiffCompare(mibDateFrom.InputText, strLockDate) == 0)
					{
						cShowMessageWindow.Execute(eMessageType.Warning, "The Date From is prior to the lock down date for this instiution. Only records afer this date will be affected.");
						mibDateFrom.InputText = curDate.AddDays(1).ToString("yyyy/MM/dd");
					}
				}
				if (mibDate.Tag.ToString() == "To")
				{
					if (cCommonMethods.DateDiffCompare(mibDateTo.InputText, strLockDate) == 1 || cCommonMethods.DateDiffCompare(mibDateTo.InputText, strLockDate) == 0)
					{
						cShowMessageWindow.Execute(eMessageType.Warning, "The Date To is prior to the lock down date for this instiution. Only records afer this date will be affected.");
						mibDateTo.InputText = curDate.AddDays(1).ToString("yyyy/MM/dd");
					}
				}
			}
		}

		/// <summary>
		/// Years up to and including 2013 are refused, so a Date From of 2014/03/15, which maps to
		/// fiscal 2013, is rejected.
		/// </summary>
		private bool CheckFiscalYear(string batchYear)
		{
			if (cCommonMethods.ParseInteger(batchYear) <= 2013)  //batch grouper is not available for abstracts coded prior to 2013
			{
				cShowMessageWindow.Execute(eMessageType.Information, "The Batch Grouper is not available for abstracts coded prior to 2013");
				return false;
			}
			return true;
		}

		/// <summary>
		/// An institution value that parses to zero or less counts as missing, just as an
		/// unparsable date does.
		/// </summary>
		private bool CheckFileSettings()
		{
			if (cCommonMethods.ParseLong(mibInstitutionNumber.InputText) <= 0 ||
				cCommonMethods.IsDate(mibDateFrom.InputText) == false ||
				cCommonMethods.IsDate(mibDateTo.InputText) == false)
			{
				cShowMessageWindow.Execute(eMessageType.Information, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.BatchGroupMissingFields]);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Clears every dependent field and returns the checkboxes to "0". This is called whenever
		/// the institution changes, so a range entered for one institution is never reused for
		/// another.
		/// </summary>
		private void ResetControls()
		{
			MaintenanceElements.Clear();
			BatchRecordCount = 0;
			mibBatchYear.InputText = "";
			mibDateFrom.InputText = "";
			mibDateTo.InputText = "";
			mibOnlyValid.InputText = "0";
			mibFlagForCorrection.InputText = "0";
			mibDateFrom.Select();
			mibDateFrom.Focus();
		}

		/// <summary>
		/// BatchRecordListSQL is filled last because GetBatchRecordListSQL reads the institution,
		/// dates and IsValid entries already stored in settings. IsValid takes the checkbox's
		/// display text, whereas FlagForCorrection takes its input text.
		/// </summary>
		private void FillBatchSettings()
		{
			settings[eBatchGrouperSetting.ModuleID] = 20000.ToString();
			settings[eBatchGrouperSetting.InstitutionSystem] = mibInstitutionNumber.InputText;
			settings[eBatchGrouperSetting.InstitutionDisplay] = mibInstitutionNumber.DisplayText;
			settings[eBatchGrouperSetting.BatchYear] = mibBatchYear.InputText;
			settings[eBatchGrouperSetting.DateFrom] = mibDateFrom.InputText;
			settings[eBatchGrouperSetting.DateTo] = mibDateTo.InputText;
			settings[eBatchGrouperSetting.IsValid] = mibOnlyValid.DisplayText;
			settings[eBatchGrouperSetting.FlagForCorrection] = mibFlagForCorrection.InputText;
			settings[eBatchGrouperSetting.BatchRecordListSQL] = GetBatchRecordListSQL(settings);
		}

		/// <summary>
		/// Selects records joined to their visit and status rows, excluding profile and deleted
		/// records, where a null flag counts as not set. It keeps only the given institution and
		/// discharge dates between Date From and Date To; SQL BETWEEN includes both ends. The
		/// institution is embedded as a parsed number and the dates through FormatVarchar.
		/// </summary>
		private string GetBatchRecordListSQL(cBatchGrouperSettings settings)
		{
			StringBuilder sql = new StringBuilder();
			sql.Append(" select r.RecordID, r.AppID from VH_Record r inner join VH_Visit v on r.RecordID = v.RecordID inner join VH_Status s on r.RecordID = s.RecordID " +
						"where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 20000 " + " and (r.IsDelete is null or r.IsDelete = 0) " +
						"and v.InstitutionNumber = " + cCommonMethods.ParseLong(settings[eBatchGrouperSetting.InstitutionSystem]) +
					" and v.DischargeDate between " + cCommonMethods.FormatVarchar(settings[eBatchGrouperSetting.DateFrom]) +
					" and " + cCommonMethods.FormatVarchar(settings[eBatchGrouperSetting.DateTo]));

			// The extra status filter is added only when IsValid parses as true; otherwise
			// abstracts of any status are included.
			if (cCommonMethods.ParseBoolean(settings[eBatchGrouperSetting.IsValid]) == true)
			{
				sql.Append(" and (s.IsValid = '16061' or s.IsValid = '16062')");  //sets the query using the settings from the form (dates, valid or not and institution)
			}
			return sql.ToString();
		}

		/// <summary>
		/// Range checks run before the missing-field check, so bad dates are reported first.
		/// </summary>
		private void Execute()
		{
			if (CheckDateFrom() == false ||
				CheckDateTo() == false)
			{
				return;
			}

			if (CheckFileSettings() == false)
			{
				return;
			}

			IModule module = MaintenanceElements.CoreController.GetModule(eModuleOwner.Grouper, eModuleID.CurrentSDS);
			// IsBatchVerify stays true only for the duration of the grouper run and is cleared
			// again before the module is closed.
			module.IsBatchVerify = true;

			FillBatchSettings();

			// Both progress handlers are attached before Execute, because the count event sets
			// BatchRecordCount, which the completion label reads straight afterwards.
			IBatchGrouper batchGrouper = new cBatchGrouper(MaintenanceElements.CoreController, module, settings);
			batchGrouper.UpdateGrouperProgressCount += new UpdateGrouperProgressCountHandler(batchGrouper_UpdateGrouperProgressCount);
			batchGrouper.UpdateGrouperProgress += new UpdateGrouperProgressHandler(batchGrouper_UpdateGrouperProgress);
			MaintenanceElements.MaintenanceWorkType.UpdateLabel(MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.StatusBarCreating]);
			batchGrouper.Execute();
			MaintenanceElements.MaintenanceWorkType.UpdateLabel(MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.StatusBarCreated1] + BatchRecordCount.ToString() + MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.StatusBarCreated2]);
			module.IsBatchVerify = false;

			MaintenanceElements.CoreController.CloseModule(module);
			// Removing a newly created delegate detaches the earlier one, because C# delegates
			// compare equal when their target and method match.
			batchGrouper.UpdateGrouperProgressCount -= new UpdateGrouperProgressCountHandler(batchGrouper_UpdateGrouperProgressCount);
			batchGrouper.UpdateGrouperProgress -= new UpdateGrouperProgressHandler(batchGrouper_UpdateGrouperProgress);
		}

		#endregion

		#region MaintenanceWorkAreaType

		/// <summary>
		/// Release, Keep and Verify need no work and return true. Execute runs the batch and
		/// returns false, as do any other actions.
		/// </summary>
		public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
		{
			switch (maintenanceAction)
			{
				case eMaintenanceAction.Release:
					return true;
				case eMaintenanceAction.Keep:
					return true;
				case eMaintenanceAction.Verify:
					return true;
				case eMaintenanceAction.Execute:
					Execute();
					return false;
			}
			return false;
		}

		/// <summary>
		/// Handled Return Key press and causes the cursor to go to the next field
		/// </summary>
		/// <param name="m"></param>
		/// <returns></returns>
		protected override bool ProcessKeyPreview(ref Message m)
		{
			// 0x100 is the Win32 WM_KEYDOWN message and 13 is the Enter key code, so Enter moves
			// focus to the next tab stop. The message is still passed on to the base class.
			if ((m.Msg == 0x100) && ((int)m.WParam == 13))
			{
				this.ProcessTabKey(true);
			}
			return base.ProcessKeyPreview(ref m);
		}

		#endregion

		

		#region EventHandlers

		/// <summary>
		/// A new institution invalidates the dates and batch year, so the whole form is reset.
		/// </summary>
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
		/// Only a valid date triggers the lock-down adjustment and then the batch-year derivation.
		/// The year is therefore computed from the date as it stands after any adjustment.
		/// </summary>
		private void mibDateFrom_MaintenanceInputValueChanged_EventHandler(string value)
		{
			IsUpdated = false;
			if (cCommonMethods.IsDate(value) == true)
			{
				CheckLockDownDate(mibDateFrom);
				SetBatchYear();
			}
		}

		private void mibDateTo_MaintenanceInputValueChanged_EventHandler(string value)
		{
			IsUpdated = false;
			if (cCommonMethods.IsDate(value) == true)
			{
				CheckLockDownDate(mibDateTo);
			}
		}
		/// <summary>
		/// Stores the total record count for the status labels and sets it as the progress bar
		/// maximum.
		/// </summary>
		private void batchGrouper_UpdateGrouperProgressCount(int maximum)
		{
			BatchRecordCount = maximum;
			OnMaintenanceProgressUpdateMaximum(maximum);
		}

		/// <summary>
		/// Builds the label from two resource strings placed around the current value, followed by
		/// the stored total count.
		/// </summary>
		private void batchGrouper_UpdateGrouperProgress(int value)
		{
			MaintenanceElements.MaintenanceWorkType.UpdateLabel(MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.StatusBarClosing1] + (value.ToString() + MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.StatusBarClosing2] + BatchRecordCount.ToString()));
			OnMaintenanceProgressUpdateValue(value);
		}

		private void btnCheckLocks_Click(object sender, EventArgs e)
		{
			// Uses the current form values as they are; nothing here checks that an institution or
			// valid dates were entered.
			cShowReportRecordLock.Execute(MaintenanceElements.CoreController, cCommonMethods.ParseLong(mibInstitutionNumber.InputText), mibDateFrom.InputText, mibDateTo.InputText, false);
		}

		private void btnClearLocks_Click(object sender, EventArgs e)
		{
			cClearRecordLockExcute.Execute(MaintenanceElements.CoreController, cCommonMethods.ParseInteger(mibInstitutionNumber.InputText), mibDateFrom.InputText, mibDateTo.InputText);
		}

		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Standard designer disposal: the components container exists only when the designer
			// created components that need it.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;

		#region Build Code

		private MaintenanceInputBox mibOnlyValid;
		private MaintenanceInputBox mibBatchYear;
		private MaintenanceInputBox mibDateTo;
		/// <summary>
		/// Its designer Tag of "From" (and "To" on mibDateTo) is what CheckLockDownDate compares
		/// against, so changing either Tag disables that field's lock-down adjustment.
		/// </summary>
		private MaintenanceInputBox mibDateFrom;
		private MaintenanceInputBox mibInstitutionNumber;
		private System.Windows.Forms.Label lblOnlyValid;
		private System.Windows.Forms.Label lblInstitutionNumber;
		private System.Windows.Forms.Label lblBatchYear;
		private System.Windows.Forms.Label lblDateFrom;
		private System.Windows.Forms.Label lblDateTo;
		private Xceed.Editors.WinButton btnClearLocks;
		private Xceed.Editors.WinButton btnCheckLocks;
		private MaintenanceInputBox mibFlagForCorrection;
		private System.Windows.Forms.Label lblFlagChanged;

		#endregion

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchGrouperSDS));
			this.mibOnlyValid = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.mibBatchYear = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.mibDateTo = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.mibDateFrom = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.mibInstitutionNumber = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.lblOnlyValid = new System.Windows.Forms.Label();
			this.lblInstitutionNumber = new System.Windows.Forms.Label();
			this.lblBatchYear = new System.Windows.Forms.Label();
			this.lblDateFrom = new System.Windows.Forms.Label();
			this.lblDateTo = new System.Windows.Forms.Label();
			this.btnClearLocks = new Xceed.Editors.WinButton();
			this.btnCheckLocks = new Xceed.Editors.WinButton();
			this.mibFlagForCorrection = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.lblFlagChanged = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// mibOnlyValid
			// 
			this.mibOnlyValid.BackColor = System.Drawing.SystemColors.Window;
			this.mibOnlyValid.InputText = "";
			this.mibOnlyValid.Location = new System.Drawing.Point(127, 120);
			this.mibOnlyValid.MaintenanceInputProperty = null;
			this.mibOnlyValid.Name = "mibOnlyValid";
			this.mibOnlyValid.Size = new System.Drawing.Size(15, 20);
			this.mibOnlyValid.TabIndex = 9;
			this.mibOnlyValid.TagText = "";
			// 
			// mibBatchYear
			// 
			this.mibBatchYear.BackColor = System.Drawing.SystemColors.Window;
			this.mibBatchYear.InputText = "";
			this.mibBatchYear.Location = new System.Drawing.Point(127, 94);
			this.mibBatchYear.MaintenanceInputProperty = null;
			this.mibBatchYear.Name = "mibBatchYear";
			this.mibBatchYear.Size = new System.Drawing.Size(133, 20);
			this.mibBatchYear.TabIndex = 7;
			this.mibBatchYear.TagText = "";
			// 
			// mibDateTo
			// 
			this.mibDateTo.BackColor = System.Drawing.SystemColors.Window;
			this.mibDateTo.InputText = "";
			this.mibDateTo.Location = new System.Drawing.Point(127, 68);
			this.mibDateTo.MaintenanceInputProperty = null;
			this.mibDateTo.Name = "mibDateTo";
			this.mibDateTo.Size = new System.Drawing.Size(133, 20);
			this.mibDateTo.TabIndex = 5;
			this.mibDateTo.Tag = "To";
			this.mibDateTo.TagText = "";
			// 
			// mibDateFrom
			// 
			this.mibDateFrom.BackColor = System.Drawing.SystemColors.Window;
			this.mibDateFrom.InputText = "";
			this.mibDateFrom.Location = new System.Drawing.Point(127, 42);
			this.mibDateFrom.MaintenanceInputProperty = null;
			this.mibDateFrom.Name = "mibDateFrom";
			this.mibDateFrom.Size = new System.Drawing.Size(133, 20);
			this.mibDateFrom.TabIndex = 3;
			this.mibDateFrom.Tag = "From";
			this.mibDateFrom.TagText = "";
			// 
			// mibInstitutionNumber
			// 
			this.mibInstitutionNumber.BackColor = System.Drawing.SystemColors.Window;
			this.mibInstitutionNumber.InputText = "";
			this.mibInstitutionNumber.Location = new System.Drawing.Point(127, 16);
			this.mibInstitutionNumber.MaintenanceInputProperty = null;
			this.mibInstitutionNumber.Name = "mibInstitutionNumber";
			this.mibInstitutionNumber.Size = new System.Drawing.Size(244, 20);
			this.mibInstitutionNumber.TabIndex = 1;
			this.mibInstitutionNumber.TagText = "";
			// 
			// lblOnlyValid
			// 
			this.lblOnlyValid.AutoSize = true;
			this.lblOnlyValid.Location = new System.Drawing.Point(10, 124);
			this.lblOnlyValid.Name = "lblOnlyValid";
			this.lblOnlyValid.Size = new System.Drawing.Size(101, 13);
			this.lblOnlyValid.TabIndex = 8;
			this.lblOnlyValid.Text = "Only Valid Abstracts";
			// 
			// lblInstitutionNumber
			// 
			this.lblInstitutionNumber.AutoSize = true;
			this.lblInstitutionNumber.Location = new System.Drawing.Point(10, 20);
			this.lblInstitutionNumber.Name = "lblInstitutionNumber";
			this.lblInstitutionNumber.Size = new System.Drawing.Size(92, 13);
			this.lblInstitutionNumber.TabIndex = 0;
			this.lblInstitutionNumber.Text = "Institution Number";
			// 
			// lblBatchYear
			// 
			this.lblBatchYear.AutoSize = true;
			this.lblBatchYear.Location = new System.Drawing.Point(10, 98);
			this.lblBatchYear.Name = "lblBatchYear";
			this.lblBatchYear.Size = new System.Drawing.Size(60, 13);
			this.lblBatchYear.TabIndex = 6;
			this.lblBatchYear.Text = "Batch Year";
			// 
			// lblDateFrom
			// 
			this.lblDateFrom.AutoSize = true;
			this.lblDateFrom.Location = new System.Drawing.Point(10, 46);
			this.lblDateFrom.Name = "lblDateFrom";
			this.lblDateFrom.Size = new System.Drawing.Size(56, 13);
			this.lblDateFrom.TabIndex = 2;
			this.lblDateFrom.Text = "Date From";
			// 
			// lblDateTo
			// 
			this.lblDateTo.AutoSize = true;
			this.lblDateTo.Location = new System.Drawing.Point(10, 72);
			this.lblDateTo.Name = "lblDateTo";
			this.lblDateTo.Size = new System.Drawing.Size(46, 13);
			this.lblDateTo.TabIndex = 4;
			this.lblDateTo.Text = "Date To";
			// 
			// btnClearLocks
			// 
			this.btnClearLocks.Enabled = false;
			this.btnClearLocks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClearLocks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClearLocks.Image = ((System.Drawing.Image)(resources.GetObject("btnClearLocks.Image")));
			this.btnClearLocks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnClearLocks.Location = new System.Drawing.Point(300, 105);
			this.btnClearLocks.Margins = new Xceed.Editors.Margins(7, 20, 0, 0);
			this.btnClearLocks.Name = "btnClearLocks";
			this.btnClearLocks.Size = new System.Drawing.Size(131, 40);
			this.btnClearLocks.TabIndex = 25;
			this.btnClearLocks.Text = "Clear Locks";
			this.btnClearLocks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnCheckLocks
			// 
			this.btnCheckLocks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCheckLocks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCheckLocks.Image = ((System.Drawing.Image)(resources.GetObject("btnCheckLocks.Image")));
			this.btnCheckLocks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCheckLocks.Location = new System.Drawing.Point(300, 60);
			this.btnCheckLocks.Margins = new Xceed.Editors.Margins(5, 15, 0, 0);
			this.btnCheckLocks.Name = "btnCheckLocks";
			this.btnCheckLocks.Size = new System.Drawing.Size(131, 40);
			this.btnCheckLocks.TabIndex = 24;
			this.btnCheckLocks.Text = "Check Locks";
			this.btnCheckLocks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mibFlagForCorrection
			// 
			this.mibFlagForCorrection.BackColor = System.Drawing.SystemColors.Window;
			this.mibFlagForCorrection.InputText = "";
			this.mibFlagForCorrection.Location = new System.Drawing.Point(202, 146);
			this.mibFlagForCorrection.MaintenanceInputProperty = null;
			this.mibFlagForCorrection.Name = "mibFlagForCorrection";
			this.mibFlagForCorrection.Size = new System.Drawing.Size(15, 20);
			this.mibFlagForCorrection.TabIndex = 27;
			this.mibFlagForCorrection.TagText = "";
			this.mibFlagForCorrection.Visible = false;
			// 
			// lblFlagChanged
			// 
			this.lblFlagChanged.AutoSize = true;
			this.lblFlagChanged.Location = new System.Drawing.Point(10, 150);
			this.lblFlagChanged.Name = "lblFlagChanged";
			this.lblFlagChanged.Size = new System.Drawing.Size(182, 13);
			this.lblFlagChanged.TabIndex = 26;
			this.lblFlagChanged.Text = "Flag Changed Records for Correction";
			this.lblFlagChanged.Visible = false;
			// 
			// BatchGrouperSDS
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.mibFlagForCorrection);
			this.Controls.Add(this.lblFlagChanged);
			this.Controls.Add(this.btnClearLocks);
			this.Controls.Add(this.btnCheckLocks);
			this.Controls.Add(this.mibOnlyValid);
			this.Controls.Add(this.mibBatchYear);
			this.Controls.Add(this.mibDateTo);
			this.Controls.Add(this.mibDateFrom);
			this.Controls.Add(this.mibInstitutionNumber);
			this.Controls.Add(this.lblOnlyValid);
			this.Controls.Add(this.lblDateTo);
			this.Controls.Add(this.lblDateFrom);
			this.Controls.Add(this.lblBatchYear);
			this.Controls.Add(this.lblInstitutionNumber);
			this.Name = "BatchGrouperSDS";
			this.Size = new System.Drawing.Size(435, 185);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}

}
