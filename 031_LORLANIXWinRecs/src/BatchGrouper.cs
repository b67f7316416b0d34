/*
 * Runs a batch grouping pass over one institution's records whose discharge date falls in a chosen
 * range. The user picks an institution first, then the dates. Each date is moved past the
 * profile's lock down date when needed, and Date From also sets a fiscal batch year that starts on
 * April 1. When the host calls ExecuteAction with Execute, the dates and required fields are
 * checked and the shared settings object is filled, including a record-selection query. A
 * cBatchGrouper then runs against a grouper module and reports its record count and progress back
 * to the progress bar and label. Changing the institution clears everything entered after it.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	public class BatchGrouper : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
		/// <summary>
		/// Filled by FillBatchSettings just before each run and passed to cBatchGrouper. It is
		/// created once in the constructor, so each run sets the same keys again on the same
		/// object.
		/// </summary>
		cBatchGrouperSettings settings;
		private System.Windows.Forms.Label lblDateTo;
		private System.Windows.Forms.Label lblDateFrom;
		private System.Windows.Forms.Label lblBatchYear;
		private System.Windows.Forms.Label lblInstitutionNumber;
		private System.Windows.Forms.Label lblOnlyValid;
		private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibInstitutionNumber;
		private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibBatchYear;
		private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibOnlyValid;
		private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibFlagForCorrection;
		private System.Windows.Forms.Label lblFlagChanged;
		private MaintenanceInputBox mibStoreOptimizedData;
		private System.Windows.Forms.Label lblStoreOptimized;
		private System.Windows.Forms.Label lblPurgeOptimizedAfter;
		private Xceed.Editors.WinButton btnCheckLocks;
		private Xceed.Editors.WinButton btnClearLocks;
		private MaintenanceInputBox mibPurgeOptimizedAfter;
		private MaintenanceInputBox mibDateTo;
		private MaintenanceInputBox mibDateFrom;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Order matters here. MaintenanceElements must be assigned before Build, which reads it.
		/// Build also runs before the value-changed subscriptions below, so no value it sets is
		/// reported through them.
		/// </summary>
		public BatchGrouper(IMaintenanceElements maintenanceElements)
		{
			// This call is required by the Windows Form Designer.
			this.InitializeComponent();

			this.MaintenanceElements = maintenanceElements;
			this.BatchRecordCount = 0;

			this.Build();

			this.mibInstitutionNumber.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibDateFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibDateTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibBatchYear.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibOnlyValid.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);

			this.mibInstitutionNumber.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibInstitutionNumber_MaintenanceInputValueChanged_EventHandler);
			this.mibDateFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibDateFrom_MaintenanceInputValueChanged_EventHandler);
			this.mibDateTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibDateTo_MaintenanceInputValueChanged_EventHandler);
			this.mibBatchYear.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
			this.mibOnlyValid.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
			this.mibFlagForCorrection.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
			this.mibStoreOptimizedData.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
			this.mibPurgeOptimizedAfter.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);

			this.btnCheckLocks.Click += this.btnCheckLocks_Click;
			this.btnClearLocks.Click += this.btnClearLocks_Click;

			// Clear Locks starts disabled in the designer and is enabled only when the current
			// user's ID is 2 or lower.
			if (maintenanceElements.CoreController.CoreControlDetail.User.UserID <= 2)
			{
				this.btnClearLocks.Enabled = true;
			}

			// The flag-for-correction label and checkbox are hidden in the designer and are shown
			// here for every user.
			this.lblFlagChanged.Visible = true;
			this.mibFlagForCorrection.Visible = true;

			this.settings = new cBatchGrouperSettings();
		}

		private IMaintenanceElements MaintenanceElements { get; set; }
		/// <summary>
		/// Holds the total reported by the batch run's count event. The per-record progress label
		/// and the completion label read it, and ResetControls sets it back to 0.
		/// </summary>
		private int BatchRecordCount { get; set; }

		#region Classic VFP Methods
		/// <summary>
		/// Sets up the progress bar and status label, builds each input box with its data type,
		/// applies the profile defaults and leaves focus on the institution combo.
		/// </summary>
		private void Build()
		{
			this.VisibleProgressBar = true;
			this.VisibleMessageView = false;
			this.VisibleStatusBar = true;

			this.MaintenanceElements.MaintenanceWorkType.UpdateLabel(this.MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.NoBatchPeriodRecords]);
			this.OnMaintenanceProgressUpdateValue(0);

			// The institution lookup filter joins a fixed link clause with a clause that
			// cGetInstitutionByUserProfileLink builds from the current user.
			this.mibInstitutionNumber.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserCodeDescription, 50, "INST_LookUp", "", " FilterLink = '10000'" + cGetInstitutionByUserProfileLink.Execute(this.MaintenanceElements.CoreController.CoreControlDetail.User)));
			this.mibDateFrom.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
			this.mibDateTo.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
			this.mibBatchYear.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			// Batch year is read-only on screen; SetBatchYear is the only code here that writes
			// it, deriving it from Date From.
			this.mibBatchYear.EnableControl(false);
			this.mibOnlyValid.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			this.mibFlagForCorrection.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			this.mibStoreOptimizedData.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			this.mibPurgeOptimizedAfter.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserDescription, 30, "LU_Maintenance", "PurgeOptimize", ""));
			this.mibPurgeOptimizedAfter.Visible = false;
			// The store checkbox takes the profile default. The visibility handler is then called
			// directly, because its subscription is added only after Build, so the purge field
			// shows or hides to match.
			this.mibStoreOptimizedData.InputText = this.MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.StoreOptimizeData);
			this.MaintenanceInputValueChanged_EventHandler(this.mibStoreOptimizedData.InputText);
			// EnableControls does not touch the institution combo or the batch year, so they keep
			// their own state.
			this.EnableControls(true);

			this.mibInstitutionNumber.Select();
			this.mibInstitutionNumber.Focus();
		}

		/// <summary>
		/// Derives a fiscal year that starts in April: January to March belong to the previous
		/// year. For example, 2015/02/10 gives 2014 and 2015/04/01 gives 2015. If CheckFiscalYear
		/// rejects the year, both dates are cleared and focus returns to Date From, while batch
		/// year keeps its old value. A Date From that is not a date changes nothing.
		/// </summary>
		private void SetBatchYear()
		{
			string year = "";

			if (cCommonMethods.IsDate(this.mibDateFrom.InputText))
			{
				int fiscalYear = cCommonMethods.ParseDateTime(this.mibDateFrom.InputText).Year;
				if (cCommonMethods.ParseDateTime(this.mibDateFrom.InputText).Month < 4)
				{
					fiscalYear -= 1;
				}

				year = fiscalYear.ToString();
				if (this.CheckFiscalYear(year))
				{
					this.mibBatchYear.InputText = year;
				}
				else
				{
					this.mibDateFrom.InputText = "";
					this.mibDateTo.InputText = "";
					this.ActiveControl = this.mibDateFrom;
				}
			}
		}

		private bool CheckDateFrom()
		{
			// A result of -1 from comparing From with To is the case reported as From being after
			// To.
			if (cCommonMethods.DateDiffCompare(this.mibDateFrom.InputText, this.mibDateTo.InputText) == -1)
			{
				cShowMessageWindow.Execute(eMessageType.Error, "The batch Date From is after the batch Date To");
				return false;
			}
			return true;
		}

		/// <summary>
		/// Checks Date To against the fiscal window of the batch year; for 2014 that window is
		/// 2014/04/01 to 2015/03/31. The check runs only when both dates parse. Otherwise it
		/// passes, and CheckFileSettings reports the missing dates afterwards.
		/// </summary>
		private bool CheckDateTo()
		{
			if (cCommonMethods.IsDate(this.mibDateFrom.InputText) && cCommonMethods.IsDate(this.mibDateTo.InputText))
			{
				string startOfFiscalYear = this.mibBatchYear.InputText + "/04/01";
				string endOfFiscalYear = (cCommonMethods.ParseInteger(this.mibBatchYear.InputText) + 1).ToString() + "/03/31";

				// A positive result against the start date or a negative result against the end
				// date means Date To lies outside the window.
				if (cCommonMethods.DateDiffCompare(this.mibDateTo.InputText, startOfFiscalYear) > 0 || cCommonMethods.DateDiffCompare(this.mibDateTo.InputText, endOfFiscalYear) < 0)
				{
					cShowMessageWindow.Execute(eMessageType.Error, this.MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.BatchGroupBadDate]);
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Compares the given date box with the profile's lock down date. When the profile has no
		/// valid date, it returns at once and nothing changes.
		/// </summary>
		private void CheckLockDownDate(MaintenanceInputBox mibDate)
		{
			string lockDownDate = this.MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.LockDownDate);

			if (!cCommonMethods.IsDate(lockDownDate))
			{
				return;
			}

			DateTime lockDate = Convert.ToDateTime(lockDownDate);

			if (cCommonMethods.IsDate(mibDate.InputText))
			{
				// The designer sets Tag to "From" or "To" on the two date boxes, and that tag
				// decides which box is checked and rewritten.
				if (mibDate.Tag.ToString() == "From")
				{
					// A result of 1 or 0 means the date is on or before the lock down date, so it
					// is replaced by the following day. For example, with a lock down date of
					// 2015/06/30, an entry of 2015/06/15 becomes 2015/07/01.
					if (cCommonMethods.DateDiffCompare(this.mibDateFrom.InputText, lockDownDate) == 1 || cCommonMethods.DateDiffCompare(this.mibDateFrom.InputText, lockDownDate) == 0)
					{
						cShowMessageWindow.Execute(eMessageType.Information, "The Date From is prior to the lock down date for this instiution. Only records afer this date will be affected.");
						this.mibDateFrom.InputText = lockDate.AddDays(1).ToString("yyyy/MM/dd");
					}
				}

				if (mibDate.Tag.ToString() == "To")
				{
					if (cCommonMethods.DateDiffCompare(this.mibDateTo.InputText, lockDownDate) == 1 || cCommonMethods.DateDiffCompare(this.mibDateTo.InputText, lockDownDate) == 0)
					{
						cShowMessageWindow.Execute(eMessageType.Information, "The Date To is prior to the lock down date for this instiution. Only records afer this date will be affected.");
						this.mibDateTo.InputText = lockDate.AddDays(1).ToString("yyyy/MM/dd");
					}
				}
			}
		}

		/// <summary>
		/// Any year of 2013 or earlier is rejected with a message; 2014 is the first year that
		/// passes.
		/// </summary>
		private bool CheckFiscalYear(string batchYear)
		{
			if (cCommonMethods.ParseInteger(batchYear) <= 2013)
			{
				cShowMessageWindow.Execute(eMessageType.Error, "The Batch Grouper is not available for abstracts coded prior to 2013");
				return false;
			}
			return true;
		}

		/// <summary>
		/// The institution must parse to a number above zero and both dates must parse; any failure
		/// shows a single missing-fields message.
		/// </summary>
		private bool CheckFileSettings()
		{
			if (cCommonMethods.ParseLong(this.mibInstitutionNumber.InputText) <= 0
				|| !cCommonMethods.IsDate(this.mibDateFrom.InputText)
				|| !cCommonMethods.IsDate(this.mibDateTo.InputText))
			{
				cShowMessageWindow.Execute(eMessageType.Error, this.MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.BatchGroupMissingFields]);
				return false;
			}

			// A purge period is required only while Store Optimized Data is checked.
			if (cCommonMethods.ParseBoolean(this.mibStoreOptimizedData.InputText) && this.mibPurgeOptimizedAfter.InputText == "")
			{
				cShowMessageWindow.Execute(eMessageType.Error, "Please enter the number of months you wish to purge data after");
				return false;
			}

			return true;
		}

		/// <summary>
		/// Clears the host elements and every field that depends on the institution, but keeps the
		/// institution itself, then moves focus to Date From.
		/// </summary>
		private void ResetControls()
		{
			this.MaintenanceElements.Clear();
			this.BatchRecordCount = 0;
			this.mibBatchYear.InputText = "";
			this.mibDateFrom.InputText = "";
			this.mibDateTo.InputText = "";
			this.mibOnlyValid.InputText = "0";
			this.mibStoreOptimizedData.InputText = this.MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.StoreOptimizeData);
			this.mibPurgeOptimizedAfter.Text = "";
			this.mibFlagForCorrection.InputText = "0";
			this.mibDateFrom.Select();
			this.mibDateFrom.Focus();
		}

		private void EnableControls(bool enable)
		{
			this.mibDateFrom.EnableControl(enable);
			this.mibDateTo.EnableControl(enable);
			this.mibOnlyValid.EnableControl(enable);
			this.mibStoreOptimizedData.EnableControl(enable);
			this.mibPurgeOptimizedAfter.EnableControl(enable);
			this.mibFlagForCorrection.EnableControl(enable);
		}

		/// <summary>
		/// The record-list query is built from the settings object itself. InstitutionSystem,
		/// DateFrom, DateTo and IsValid must therefore be stored before the BatchRecordListSQL line
		/// runs.
		/// </summary>
		private void FillBatchSettings()
		{

			this.settings[eBatchGrouperSetting.ModuleID] = 10000.ToString();
			this.settings[eBatchGrouperSetting.InstitutionSystem] = this.mibInstitutionNumber.InputText;
			this.settings[eBatchGrouperSetting.InstitutionDisplay] = this.mibInstitutionNumber.DisplayText;
			this.settings[eBatchGrouperSetting.BatchYear] = this.mibBatchYear.InputText;
			this.settings[eBatchGrouperSetting.DateFrom] = this.mibDateFrom.InputText;
			this.settings[eBatchGrouperSetting.DateTo] = this.mibDateTo.InputText;
			// IsValid stores the checkbox's DisplayText, which GetBatchRecordListSQL later reads
			// with ParseBoolean.
			this.settings[eBatchGrouperSetting.IsValid] = this.mibOnlyValid.DisplayText;
			this.settings[eBatchGrouperSetting.FlagForCorrection] = this.mibFlagForCorrection.InputText;
			this.settings[eBatchGrouperSetting.BatchRecordListSQL] = this.GetBatchRecordListSQL(this.settings);
			this.settings[eBatchGrouperSetting.StoreOptimizedData] = this.mibStoreOptimizedData.InputText;
			this.settings[eBatchGrouperSetting.PurgeOptimizedDataAfter] = this.GetExpiryDate();
		}

		/// <summary>
		/// Returns "0" when storing is off. Otherwise it returns today plus a fixed number of days
		/// for the chosen period, formatted yyyy/MM/dd; for example, "3 Months" gives today plus 90
		/// days.
		/// </summary>
		private string GetExpiryDate()
		{
			if (this.mibStoreOptimizedData.DisplayText == "0")
			{
				return "0";
			}

			DateTime currentDate = DateTime.Now;
			DateTime returnDate = currentDate;

			// A period text that matches no case leaves returnDate at today's date.
			switch (this.mibPurgeOptimizedAfter.DisplayText.ToString())
			{
				case "1 Month":
					returnDate = currentDate.AddDays(30);
					break;
				case "3 Months":
					returnDate = currentDate.AddDays(90);
					break;
				case "6 Months":
					returnDate = currentDate.AddDays(183);
					break;
				case "1 Year":
					returnDate = currentDate.AddDays(365);
					break;
			}


			return returnDate.ToString("yyyy/MM/dd");
		}

		/// <summary>
		/// Builds the query that selects record and app IDs for the run: records that are not
		/// profiles and not deleted, of the given app type, belonging to the institution, with a
		/// discharge date between From and To.
		/// </summary>
		private string GetBatchRecordListSQL(cBatchGrouperSettings settings)
		{
			StringBuilder SQL = new StringBuilder();
			SQL.Append(" select r.RecordID, r.AppID from VH_Record r with (nolock) inner join VH_Visit v  with (nolock) on r.RecordID = v.RecordID inner join VH_Status s  with (nolock) on r.RecordID = s.RecordID where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 10000 ");
			SQL.Append(" and (r.IsDelete is null or r.IsDelete = 0) and v.InstitutionNumber = ");
			// The institution goes through ParseLong, so only its numeric form is placed in the
			// text; the dates are added through FormatVarchar.
			SQL.Append(cCommonMethods.ParseLong(settings[eBatchGrouperSetting.InstitutionSystem]).ToString());
			SQL.Append(" and v.DischargeDate between ");
			SQL.Append(cCommonMethods.FormatVarchar(settings[eBatchGrouperSetting.DateFrom]));
			SQL.Append(" and ");
			SQL.Append(cCommonMethods.FormatVarchar(settings[eBatchGrouperSetting.DateTo]));

			// With Only Valid checked, the query keeps just the two listed IsValid codes;
			// unchecked, every status is selected.
			if (cCommonMethods.ParseBoolean(settings[eBatchGrouperSetting.IsValid]))
			{
				SQL.Append(" and (s.IsValid = '2061' or s.IsValid = '2062') ");
			}

			return SQL.ToString();
		}
		/// <summary>
		/// Validates the dates and then the required fields, stopping at the first failure. It then
		/// runs the grouper synchronously and updates the label before and after the run.
		/// </summary>
		private void Execute()
		{
			if (!this.CheckDateFrom() || !this.CheckDateTo())
			{
				return;
			}

			if (!this.CheckFileSettings())
			{
				return;
			}

			IModule module = this.MaintenanceElements.CoreController.GetModule(eModuleOwner.Grouper, eModuleID.CurrentDAD);
			// The module is flagged for batch verify only for this run; the flag is cleared before
			// the module is closed.
			module.IsBatchVerify = true;
			this.FillBatchSettings();

			IBatchGrouper batchGrouper = new cBatchGrouper(this.MaintenanceElements.CoreController, module, settings);
			batchGrouper.UpdateGrouperProgressCount += new UpdateGrouperProgressCountHandler(this.batchGrouper_UpdateGrouperProgressCount);
			batchGrouper.UpdateGrouperProgress += new UpdateGrouperProgressHandler(this.batchGrouper_UpdateGrouperProgress);

			this.MaintenanceElements.MaintenanceWorkType.UpdateLabel(this.MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.GroupingBatch]);
			batchGrouper.Execute();
			// BatchRecordCount here is the value the count event reported during the run.
			this.MaintenanceElements.MaintenanceWorkType.UpdateLabel(this.MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.AbsGroupingCompleted1] + this.BatchRecordCount.ToString() + this.MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.AbsGroupingCompleted2]);

			module.IsBatchVerify = false;
			this.MaintenanceElements.CoreController.CloseModule(module);
			// Removing the handlers with new delegate instances works because delegates compare
			// equal by target and method.
			batchGrouper.UpdateGrouperProgressCount -= new UpdateGrouperProgressCountHandler(this.batchGrouper_UpdateGrouperProgressCount);
			batchGrouper.UpdateGrouperProgress -= new UpdateGrouperProgressHandler(this.batchGrouper_UpdateGrouperProgress);
		}

		#endregion

		#region IMaintenanceWorkAreaType Members

		/// <summary>
		/// Release, Keep and Verify report success without doing anything. Execute runs the batch
		/// and then returns false, as does any other action.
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
					this.Execute();
					break;
			}

			return false;
		}
		#endregion
		/// <summary>
		/// Turns Enter into a move to the next control, and the key is still passed to the base
		/// handling.
		/// </summary>
		protected override bool ProcessKeyPreview(ref Message m)
		{
			if (m.Msg == 0x100  /*WM_KEYDOWN*/)
			{
				if ((int)m.WParam == (int)Keys.Enter)
				{
					this.ProcessTabKey(true);
					return base.ProcessKeyPreview(ref m);
				}
			}

			return base.ProcessKeyPreview(ref m);
		}

		#region MaintenanceInputBox Event Handlers
		/// <summary>
		/// Changing the institution invalidates the dates and options chosen for it, so they are
		/// all reset.
		/// </summary>
		private void mibInstitutionNumber_MaintenanceInputValueChanged_EventHandler(string value)
		{
			this.ResetControls();
		}
		private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
		{
			this.OnMaintenanceFieldFocus(maintenanceInputBox);
		}

		/// <summary>
		/// Shared by most input boxes. It clears IsUpdated and shows the purge label and combo only
		/// while the store checkbox's DisplayText parses as true.
		/// </summary>
		private void MaintenanceInputValueChanged_EventHandler(string value)
		{
			this.IsUpdated = false;

			this.lblPurgeOptimizedAfter.Visible = cCommonMethods.ParseBoolean(this.mibStoreOptimizedData.DisplayText);
			this.mibPurgeOptimizedAfter.Visible = cCommonMethods.ParseBoolean(this.mibStoreOptimizedData.DisplayText);
		}
		/// <summary>
		/// The lock down check runs first, so the batch year is derived from the date after any
		/// adjustment.
		/// </summary>
		private void mibDateFrom_MaintenanceInputValueChanged_EventHandler(string value)
		{
			this.IsUpdated = false;

			if (cCommonMethods.IsDate(value))
			{
				this.CheckLockDownDate(this.mibDateFrom);
				this.SetBatchYear();
			}
		}
		private void mibDateTo_MaintenanceInputValueChanged_EventHandler(string value)
		{
			this.IsUpdated = false;

			if (cCommonMethods.IsDate(value))
			{
				this.CheckLockDownDate(this.mibDateTo);
			}
		}
		#endregion

		#region BatchGrouper events
		/// <summary>
		/// Receives the total record count at the start of the run; it becomes the progress bar
		/// maximum and the divisor shown in the label.
		/// </summary>
		private void batchGrouper_UpdateGrouperProgressCount(int maximum)
		{
			this.BatchRecordCount = maximum;
			this.OnMaintenanceProgressUpdateMaximum(maximum);
		}
		/// <summary>
		/// Shows the current position out of BatchRecordCount and advances the progress bar to
		/// match.
		/// </summary>
		private void batchGrouper_UpdateGrouperProgress(int value)
		{
			this.MaintenanceElements.MaintenanceWorkType.UpdateLabel(this.MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.GroupingAbstract1] + value.ToString() + this.MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.GroupingAbstract2] + this.BatchRecordCount.ToString());
			this.OnMaintenanceProgressUpdateValue(value);
		}
		#endregion
		/// <summary>
		/// Opens the record lock report for the institution and date text as currently entered.
		/// </summary>
		private void btnCheckLocks_Click(System.Object sender, System.EventArgs e)
		{
			cShowReportRecordLock.Execute(this.MaintenanceElements.CoreController, cCommonMethods.ParseLong(this.mibInstitutionNumber.InputText), this.mibDateFrom.InputText, this.mibDateTo.InputText, false);
		}

		/// <summary>
		/// Clears record locks for the institution and date text as currently entered; only users
		/// who passed the constructor's ID check can reach it.
		/// </summary>
		private void btnClearLocks_Click(object sender, System.EventArgs e)
		{
			cClearRecordLockExcute.Execute(this.MaintenanceElements.CoreController, cCommonMethods.ParseInteger(this.mibInstitutionNumber.InputText), this.mibDateFrom.InputText, this.mibDateTo.InputText);
		}
		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Designer layout. The Tag values "From" and "To" on the date boxes are what
		/// CheckLockDownDate reads.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchGrouper));
			this.lblDateTo = new System.Windows.Forms.Label();
			this.lblDateFrom = new System.Windows.Forms.Label();
			this.lblBatchYear = new System.Windows.Forms.Label();
			this.lblInstitutionNumber = new System.Windows.Forms.Label();
			this.lblOnlyValid = new System.Windows.Forms.Label();
			this.mibInstitutionNumber = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.mibBatchYear = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.mibOnlyValid = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.mibFlagForCorrection = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.lblFlagChanged = new System.Windows.Forms.Label();
			this.mibStoreOptimizedData = new MaintenanceInputBox();
			this.lblStoreOptimized = new System.Windows.Forms.Label();
			this.lblPurgeOptimizedAfter = new System.Windows.Forms.Label();
			this.btnCheckLocks = new Xceed.Editors.WinButton();
			this.btnClearLocks = new Xceed.Editors.WinButton();
			this.mibPurgeOptimizedAfter = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.mibDateTo = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.mibDateFrom = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.SuspendLayout();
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
			// lblDateFrom
			// 
			this.lblDateFrom.AutoSize = true;
			this.lblDateFrom.Location = new System.Drawing.Point(10, 46);
			this.lblDateFrom.Name = "lblDateFrom";
			this.lblDateFrom.Size = new System.Drawing.Size(56, 13);
			this.lblDateFrom.TabIndex = 2;
			this.lblDateFrom.Text = "Date From";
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
			// lblInstitutionNumber
			// 
			this.lblInstitutionNumber.AutoSize = true;
			this.lblInstitutionNumber.Location = new System.Drawing.Point(10, 20);
			this.lblInstitutionNumber.Name = "lblInstitutionNumber";
			this.lblInstitutionNumber.Size = new System.Drawing.Size(92, 13);
			this.lblInstitutionNumber.TabIndex = 0;
			this.lblInstitutionNumber.Text = "Institution Number";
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
			// mibInstitutionNumber
			// 
			this.mibInstitutionNumber.BackColor = System.Drawing.SystemColors.Window;
			this.mibInstitutionNumber.InputText = "";
			this.mibInstitutionNumber.Location = new System.Drawing.Point(127, 16);
			this.mibInstitutionNumber.MaintenanceInputProperty = null;
			this.mibInstitutionNumber.MaxLength = 0;
			this.mibInstitutionNumber.Name = "mibInstitutionNumber";
			this.mibInstitutionNumber.Size = new System.Drawing.Size(241, 20);
			this.mibInstitutionNumber.TabIndex = 1;
			this.mibInstitutionNumber.TagText = "";
			//
			// mibBatchYear
			// 
			this.mibBatchYear.BackColor = System.Drawing.SystemColors.Window;
			this.mibBatchYear.InputText = "";
			this.mibBatchYear.Location = new System.Drawing.Point(127, 94);
			this.mibBatchYear.MaintenanceInputProperty = null;
			this.mibBatchYear.MaxLength = 0;
			this.mibBatchYear.Name = "mibBatchYear";
			this.mibBatchYear.Size = new System.Drawing.Size(133, 20);
			this.mibBatchYear.TabIndex = 7;
			this.mibBatchYear.TagText = "";
			//
			// mibOnlyValid
			// 
			this.mibOnlyValid.BackColor = System.Drawing.SystemColors.Window;
			this.mibOnlyValid.InputText = "";
			this.mibOnlyValid.Location = new System.Drawing.Point(127, 120);
			this.mibOnlyValid.MaintenanceInputProperty = null;
			this.mibOnlyValid.MaxLength = 0;
			this.mibOnlyValid.Name = "mibOnlyValid";
			this.mibOnlyValid.Size = new System.Drawing.Size(15, 20);
			this.mibOnlyValid.TabIndex = 9;
			this.mibOnlyValid.TagText = "";
			// 
			// mibFlagForCorrection
			// 
			this.mibFlagForCorrection.BackColor = System.Drawing.SystemColors.Window;
			this.mibFlagForCorrection.InputText = "";
			this.mibFlagForCorrection.Location = new System.Drawing.Point(202, 145);
			this.mibFlagForCorrection.MaintenanceInputProperty = null;
			this.mibFlagForCorrection.MaxLength = 0;
			this.mibFlagForCorrection.Name = "mibFlagForCorrection";
			this.mibFlagForCorrection.Size = new System.Drawing.Size(15, 20);
			this.mibFlagForCorrection.TabIndex = 11;
			this.mibFlagForCorrection.TagText = "";
			this.mibFlagForCorrection.Visible = false;
			// 
			// lblFlagChanged
			// 
			this.lblFlagChanged.AutoSize = true;
			this.lblFlagChanged.Location = new System.Drawing.Point(10, 150);
			this.lblFlagChanged.Name = "lblFlagChanged";
			this.lblFlagChanged.Size = new System.Drawing.Size(182, 13);
			this.lblFlagChanged.TabIndex = 10;
			this.lblFlagChanged.Text = "Flag Changed Records for Correction";
			this.lblFlagChanged.Visible = false;
			// 
			// mibStoreOptimizedData
			// 
			this.mibStoreOptimizedData.BackColor = System.Drawing.SystemColors.Window;
			this.mibStoreOptimizedData.InputText = "";
			this.mibStoreOptimizedData.Location = new System.Drawing.Point(127, 172);
			this.mibStoreOptimizedData.MaintenanceInputProperty = null;
			this.mibStoreOptimizedData.MaxLength = 0;
			this.mibStoreOptimizedData.Name = "mibStoreOptimizedData";
			this.mibStoreOptimizedData.Size = new System.Drawing.Size(15, 20);
			this.mibStoreOptimizedData.TabIndex = 13;
			this.mibStoreOptimizedData.TagText = "";
			// 
			// lblStoreOptimized
			// 
			this.lblStoreOptimized.AutoSize = true;
			this.lblStoreOptimized.Location = new System.Drawing.Point(10, 176);
			this.lblStoreOptimized.Name = "lblStoreOptimized";
			this.lblStoreOptimized.Size = new System.Drawing.Size(107, 13);
			this.lblStoreOptimized.TabIndex = 12;
			this.lblStoreOptimized.Text = "Store Optimized Data";
			// 
			// lblPurgeOptimizedAfter
			// 
			this.lblPurgeOptimizedAfter.AutoSize = true;
			this.lblPurgeOptimizedAfter.Location = new System.Drawing.Point(41, 202);
			this.lblPurgeOptimizedAfter.Name = "lblPurgeOptimizedAfter";
			this.lblPurgeOptimizedAfter.Size = new System.Drawing.Size(137, 13);
			this.lblPurgeOptimizedAfter.TabIndex = 14;
			this.lblPurgeOptimizedAfter.Text = "Clear Optimized Data After: ";
			this.lblPurgeOptimizedAfter.Visible = false;
			// 
			// btnCheckLocks
			// 
			this.btnCheckLocks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCheckLocks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCheckLocks.Image = (System.Drawing.Image)resources.GetObject("btnCheckLocks.Image");
			this.btnCheckLocks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCheckLocks.Location = new System.Drawing.Point(300, 60);
			this.btnCheckLocks.Margins = new Xceed.Editors.Margins(5, 15, 0, 0);
			this.btnCheckLocks.Name = "btnCheckLocks";
			this.btnCheckLocks.Size = new System.Drawing.Size(131, 40);
			this.btnCheckLocks.TabIndex = 16;
			this.btnCheckLocks.Text = "Check Locks";
			this.btnCheckLocks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnClearLocks
			// 
			this.btnClearLocks.Enabled = false;
			this.btnClearLocks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClearLocks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClearLocks.Image = (System.Drawing.Image)resources.GetObject("btnClearLocks.Image");
			this.btnClearLocks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnClearLocks.Location = new System.Drawing.Point(300, 105);
			this.btnClearLocks.Margins = new Xceed.Editors.Margins(7,20,0,0);
			this.btnClearLocks.Name = "btnClearLocks";
			this.btnClearLocks.Size = new System.Drawing.Size(131, 40);
			this.btnClearLocks.TabIndex = 17;
			this.btnClearLocks.Text = "Clear Locks";
			this.btnClearLocks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mibPurgeOptimizedAfter
			// 
			this.mibPurgeOptimizedAfter.BackColor = System.Drawing.SystemColors.Window;
			this.mibPurgeOptimizedAfter.InputText = "";
			this.mibPurgeOptimizedAfter.Location = new System.Drawing.Point(183, 198);
			this.mibPurgeOptimizedAfter.MaintenanceInputProperty = null;
			this.mibPurgeOptimizedAfter.MaxLength = 0;
			this.mibPurgeOptimizedAfter.Name = "mibPurgeOptimizedAfter";
			this.mibPurgeOptimizedAfter.Size = new System.Drawing.Size(177, 20);
			this.mibPurgeOptimizedAfter.TabIndex = 15;
			this.mibPurgeOptimizedAfter.TagText = "";
			// 
			// mibDateTo
			// 
			this.mibDateTo.BackColor = System.Drawing.SystemColors.Window;
			this.mibDateTo.InputText = "";
			this.mibDateTo.Location = new System.Drawing.Point(127, 68);
			this.mibDateTo.MaintenanceInputProperty = null;
			this.mibDateTo.MaxLength = 0;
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
			this.mibDateFrom.MaxLength = 0;
			this.mibDateFrom.Name = "mibDateFrom";
			this.mibDateFrom.Size = new System.Drawing.Size(133, 20);
			this.mibDateFrom.TabIndex = 3;
			this.mibDateFrom.Tag = "From";
			this.mibDateFrom.TagText = "";
			// 
			// BatchGrouper
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.mibDateTo);
			this.Controls.Add(this.mibDateFrom);
			this.Controls.Add(this.mibPurgeOptimizedAfter);
			this.Controls.Add(this.btnClearLocks);
			this.Controls.Add(this.btnCheckLocks);
			this.Controls.Add(this.lblPurgeOptimizedAfter);
			this.Controls.Add(this.mibStoreOptimizedData);
			this.Controls.Add(this.lblStoreOptimized);
			this.Controls.Add(this.mibFlagForCorrection);
			this.Controls.Add(this.lblFlagChanged);
			this.Controls.Add(this.mibOnlyValid);
			this.Controls.Add(this.mibBatchYear);
			this.Controls.Add(this.mibInstitutionNumber);
			this.Controls.Add(this.lblOnlyValid);
			this.Controls.Add(this.lblDateTo);
			this.Controls.Add(this.lblDateFrom);
			this.Controls.Add(this.lblBatchYear);
			this.Controls.Add(this.lblInstitutionNumber);
			this.Name = "BatchGrouper";
			this.Size = new System.Drawing.Size(435, 230);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
