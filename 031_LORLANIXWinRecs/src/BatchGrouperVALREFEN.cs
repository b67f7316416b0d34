/*
 * A maintenance work area that collects an institution, a date range and a valid-only flag,
 * derives a batch year from the start date, and runs a batch grouper over the matching records.
 * The constructor builds the inputs, wires focus and value-changed handlers, and creates one
 * settings object that every run reuses. Date edits pass through a lock-down adjustment, and Date
 * From also drives the batch year. On the Execute action the date and field checks run in order,
 * the settings are filled (including the SQL text that lists target records), and a grouper runs
 * against a module obtained from the core controller, reporting its total and progress back to the
 * label and progress bar.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Drawing;

using Xceed.Editors;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Batch Grouper Control
	/// </summary>
	public class BatchGrouperVALREFEN : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
		/// <summary>
		/// Created once in the constructor and refilled by FillBatchSettings on each run; the same
		/// instance is handed to cBatchGrouper and read back by GetBatchRecordListSQL.
		/// </summary>
		private cBatchGrouperSettings settings = null;

		/// <summary>
		/// Disposed in Dispose only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblDateTo;
		private System.Windows.Forms.Label lblDateFrom;
		private System.Windows.Forms.Label lblBatchYear;
		private System.Windows.Forms.Label lblInstitutionNumber;
		private System.Windows.Forms.Label lblOnlyValid;
		/// <summary>
		/// Each input box gets its data type and lookup in Build, after InitializeComponent has
		/// created it.
		/// </summary>
		private MaintenanceInputBox		mibInstitutionNumber;
		private MaintenanceInputBox		mibBatchYear;
		private MaintenanceInputBox		mibOnlyValid;
		private MaintenanceInputBox		mibFlagForCorrection;
		private System.Windows.Forms.Label lblFlagChanged;
		private MaintenanceInputBox		mibStoreOptimizedData;
		private System.Windows.Forms.Label lblStoreOptimized;
		private System.Windows.Forms.Label lblPurgeOptimizedAfter;
		private Xceed.Editors.WinButton btnCheckLocks;
		private Xceed.Editors.WinButton btnClearLocks;
		private MaintenanceInputBox mibPurgeOptimizedAfter;
		private MaintenanceInputBox mibDateTo;
		private MaintenanceInputBox mibDateFrom;

		/// <summary>
		/// Constructor
		/// </summary>
		public BatchGrouperVALREFEN(IMaintenanceElements maintenanceElements)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			//
			// New things to add to the UserControl
			//
			MaintenanceElements = maintenanceElements;
			// Holds the total reported by the grouper; it is read by the per-record progress label
			// and the end-of-process label, and ResetControls sets it back to zero.
			this.BatchRecordCount = 0;

			// Initialize UserControl
			Build();

			// Add delegates (event handlers)
			mibInstitutionNumber.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			// Only these five boxes forward focus to the host; the correction, store and purge
			// boxes are not wired.
			mibDateFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			mibDateTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			mibBatchYear.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);		
			mibOnlyValid.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			
			// Add delegates (event handlers)
			mibInstitutionNumber.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibInstitutionNumber_MaintenanceInputValueChanged_EventHandler);
			// Each date box has its own handler so that a lock-down check can run; batch year and
			// only-valid just clear IsUpdated.
			mibDateFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibDateFrom_MaintenanceInputValueChanged_EventHandler);
			mibDateTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibDateTo_MaintenanceInputValueChanged_EventHandler);
			mibBatchYear.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);				
			mibOnlyValid.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);

			btnCheckLocks.Click += new System.EventHandler(btnCheckLocks_Click);
			btnClearLocks.Click += new System.EventHandler(btnClearLocks_Click);
			// Clear Locks starts disabled in InitializeComponent and is enabled here only for user
			// IDs of 2 or less.
			if (maintenanceElements.CoreController.CoreControlDetail.User.UserID <= 2)
			{
				btnClearLocks.Enabled = true;
			}

			settings = new cBatchGrouperSettings();

		}

		/// <summary>
		/// Must be assigned before Build runs, because Build reaches the core controller, string
		/// resources and user through it.
		/// </summary>
		private IMaintenanceElements MaintenanceElements { get; set; }

		/// <summary>
		/// Zero until the grouper raises UpdateGrouperProgressCount during a run.
		/// </summary>
		private Int32 BatchRecordCount { get; set; }

		/// <summary>
		/// Initialize the controls.
		/// </summary>
		private void Build()
		{
			// Shows the progress bar and status bar and hides the message view for this work area.
			VisibleProgressBar = true;
			VisibleMessageView = false;
			VisibleStatusBar = true;

			//
			// Generic settings for all Maintenance objects
			//
			MaintenanceElements.MaintenanceWorkType.UpdateLabel(MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ProgressBar]);
			// Starts the progress bar at zero before any run.
			OnMaintenanceProgressUpdateValue(0);

			// The institution lookup is filtered on FilterLink equal to the numeric value of
			// eModuleType.VALREFEN, with the text returned by cGetInstitutionByUserProfileLink for
			// the current user appended to that filter.
			mibInstitutionNumber.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(
				eMaintenanceInputDataType.ComboSystem,
				eMaintenanceComboDisplay.UserCodeDescription,
				50,
				"INST_LookUp", "", " FilterLink = '" + (int)eModuleType.VALREFEN + "'" + 
				(
				cGetInstitutionByUserProfileLink.Execute(this.MaintenanceElements.CoreController.CoreControlDetail.User)
				) + " "));
			mibDateFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
			mibDateTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
			mibBatchYear.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			// Batch year is read-only because SetBatchYear derives it from Date From.
			mibBatchYear.EnableControl(false);
			mibOnlyValid.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibFlagForCorrection.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibStoreOptimizedData.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			// The purge box uses the PurgeOptimize entries of the LU_Maintenance lookup, although
			// EnableControls keeps it disabled.
			mibPurgeOptimizedAfter.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(
				eMaintenanceInputDataType.ComboSystem,
				eMaintenanceComboDisplay.UserDescription,
				30,
				"LU_Maintenance", "PurgeOptimize", ""));

			// Enable controls
			EnableControls(true);

			// Put focus on the institution number
			this.mibInstitutionNumber.Select();
			// The institution is entered first; changing it later clears the other fields through
			// ResetControls.
			this.mibInstitutionNumber.Focus();
		}

		/// <summary>
		/// Set Batch Year
		/// </summary>
		private void SetBatchYear()
		{
			// The batch year starts on April 1, so a Date From in January to March belongs to the
			// previous year's batch.
			string batchYear = "";

			if (cCommonMethods.IsDate(this.mibDateFrom.InputText))
			{
				int year = cCommonMethods.ParseDateTime(this.mibDateFrom.InputText).Year;
				// Example: 2015/03/15 has month 3, so the year becomes 2014; 2015/04/01 keeps
				// 2015.
				if (cCommonMethods.ParseDateTime(this.mibDateFrom.InputText).Month < 4)
				{
					year--;
				}
				batchYear = year.ToString();

				// If the derived year is refused, the batch year keeps its previous value and both
				// dates are emptied so the user must start again from Date From.
				if (CheckFiscalYear(batchYear))
				{
				this.mibBatchYear.InputText = batchYear;
			}
			else
			{
					// Reset dates
					this.mibDateFrom.InputText = "";
					this.mibDateTo.InputText = "";
					// Puts the cursor back in Date From after both dates have been cleared.
					this.ActiveControl = this.mibDateFrom;

				}  

			}
		}

		/// <summary>
		/// Check Date From
		/// </summary>
		private bool CheckDateFrom()
		{
			// A result of -1 from DateDiffCompare(from, to) is taken as Date From lying after Date
			// To; any other result passes.
			if (cCommonMethods.DateDiffCompare(this.mibDateFrom.InputText, this.mibDateTo.InputText) == -1)
			{
				// User has requested date to be before date from record period
				cShowMessageWindow.Execute(eMessageType.Warning, "The batch Date From is after the batch Date To");

				return false;
			}

			return true;
		}

		/// <summary>
		/// Check Date To
		/// </summary>
		private bool CheckDateTo()
		{
			// Missing or invalid dates pass here; CheckFileSettings, which Execute runs next,
			// reports them.
			if (!cCommonMethods.IsDate(this.mibDateFrom.InputText) || !cCommonMethods.IsDate(this.mibDateTo.InputText))
			{
				return true;
			}

			// The window runs from April 1 of the batch year to March 31 of the next; for batch
			// year 2015 that is 2015/04/01 to 2016/03/31.
			string yearStart = this.mibBatchYear.InputText + "/04/01";
			string yearEnd = (cCommonMethods.ParseInteger(this.mibBatchYear.InputText) + 1).ToString() + "/03/31";

			// Using the same sign convention as CheckDateFrom, a positive result against the start
			// means Date To falls before the window and a negative result against the end means it
			// falls after it.
			if ((cCommonMethods.DateDiffCompare(this.mibDateTo.InputText, yearStart) > 0 ||
			   cCommonMethods.DateDiffCompare(this.mibDateTo.InputText, yearEnd) < 0))
			{
				//wrong date to
				cShowMessageWindow.Execute(eMessageType.Warning, this.MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.BatchGroupBadDate]);

				return false;
			}
			return true;
		}

		/// <summary>
		/// Moves a date that is on or before the profile's lock-down date to the day after it; the
		/// box's Tag ("From" or "To", set in InitializeComponent) decides which date is checked.
		/// </summary>
		private void CheckLockDownDate(MaintenanceInputBox mibDate)
		{
			// Check profile LockDownIndicator
			string lockDownIndicator = this.MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.LockDownDate);
			// With no valid lock-down date in the profile, no adjustment is made.
			if (!cCommonMethods.IsDate(lockDownIndicator))
			{
				return;
			}
			
			// Parsed only after IsDate has accepted the text, and used only to compute the
			// replacement date.
			System.DateTime newLockDownDate = System.Convert.ToDateTime(lockDownIndicator);

			//
			// If Date has changed check that the Date From is not before the lock down date.
			// If date from is prior to lock down date, prompt the user that the date from will be chagned to the lock down date.
			//
			if (cCommonMethods.IsDate(mibDate.InputText))
			{
				if ((string)mibDate.Tag == "From")
				{
					// Check date from
					if (cCommonMethods.DateDiffCompare(this.mibDateFrom.InputText, lockDownIndicator) == 1 || cCommonMethods.DateDiffCompare(this.mibDateFrom.InputText, lockDownIndicator) == 0)
					{
						// Date from must be after the current lock date setting.
						cShowMessageWindow.Execute(eMessageType.Information, "The Date From is prior to the lock down date for this instiution. Only records afer this date will be affected.");

						// Example: with a lock-down date of 2016/06/30, a Date From of 2016/05/01
						// becomes 2016/07/01.
						this.mibDateFrom.InputText = (newLockDownDate.AddDays(1)).ToString("yyyy/MM/dd");
					}
				}

				if ((string)mibDate.Tag == "To")
				{
					// Check date to
					if (cCommonMethods.DateDiffCompare(this.mibDateTo.InputText, lockDownIndicator) == 1 || cCommonMethods.DateDiffCompare(this.mibDateTo.InputText, lockDownIndicator) == 0)
					{
						// Date to must be after the current lock date setting.
						cShowMessageWindow.Execute(eMessageType.Information, "The Date To is prior to the lock down date for this instiution. Only records afer this date will be affected.");

						// Same adjustment for Date To, written in the same yyyy/MM/dd form.
						this.mibDateTo.InputText = (newLockDownDate.AddDays(1)).ToString("yyyy/MM/dd");
					}
				}
			}
		}

		/// <summary>
		/// Check that fiscal year supplied.
		/// </summary>
		private bool CheckFiscalYear(string batchYear)
		{
			// Any year of 2013 or lower, or text that parses to a number no higher than that, is
			// refused with a warning.
			if (cCommonMethods.ParseInteger(batchYear) <= 2013)
			{
				cShowMessageWindow.Execute(eMessageType.Warning, "The Batch Grouper is not available for abstracts coded prior to 2013");

				return false;
			}

			return true;
		}

		/// <summary>
		/// Check File Settings 
		/// </summary>
		private bool CheckFileSettings()
		{
			// The run needs an institution that parses to a positive number and two valid dates.
			if (cCommonMethods.ParseLong(this.mibInstitutionNumber.InputText) <= 0 ||
				!cCommonMethods.IsDate(this.mibDateFrom.InputText) ||
				!cCommonMethods.IsDate(this.mibDateTo.InputText))
			{
				//file settings are empty
				cShowMessageWindow.Execute(eMessageType.Warning, this.MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.BatchGroupMissingFields]);

				return false;
			}

			return true;
		}

		/// <summary>
		/// Clear forms data
		/// </summary>
		private void ResetControls()
		{
			// Clear control values
			this.MaintenanceElements.Clear();
			// Reset counts
			this.BatchRecordCount = 0;

			// Clear form specific values
			this.mibBatchYear.InputText = "";
			// The institution itself is left in place, since this reset runs when the institution
			// changes.
			this.mibDateFrom.InputText = "";
			this.mibDateTo.InputText = "";
			this.mibOnlyValid.InputText = "0"; 
			this.mibStoreOptimizedData.InputText = "";
			this.mibPurgeOptimizedAfter.Text = "";
			// Check boxes are reset to "0" rather than left empty.
			this.mibFlagForCorrection.InputText = "0";

			// After a reset the user continues with Date From.
			this.mibDateFrom.Select();
			this.mibDateFrom.Focus();

		}

		/// <summary>
		/// Enable Controls
		/// </summary>
		private void EnableControls(bool enable) 
		{
			// Only the two dates and the only-valid box follow the enable flag.
			this.mibDateFrom.EnableControl(enable); 
			this.mibDateTo.EnableControl(enable);
			this.mibOnlyValid.EnableControl(enable);
			// These three boxes are always disabled here and are also hidden in
			// InitializeComponent.
			this.mibStoreOptimizedData.EnableControl(false);
			this.mibPurgeOptimizedAfter.EnableControl(false);
			this.mibFlagForCorrection.EnableControl(false);
		}

		/// <summary>
		/// Fill the batch settings
		/// </summary>
		private void FillBatchSettings()
		{
			// The module ID is fixed at 100000 for every run.
			settings[eBatchGrouperSetting.ModuleID] = 100000.ToString();
			settings[eBatchGrouperSetting.InstitutionSystem] = this.mibInstitutionNumber.InputText;
			settings[eBatchGrouperSetting.InstitutionDisplay] = this.mibInstitutionNumber.DisplayText;
			settings[eBatchGrouperSetting.BatchYear] = this.mibBatchYear.InputText;
			settings[eBatchGrouperSetting.DateFrom] = this.mibDateFrom.InputText;
			settings[eBatchGrouperSetting.DateTo] = this.mibDateTo.InputText;
			// The check box's display text is stored, and GetBatchRecordListSQL reads it back with
			// ParseBoolean.
			settings[eBatchGrouperSetting.IsValid] = this.mibOnlyValid.DisplayText;
			settings[eBatchGrouperSetting.FlagForCorrection] = "";
			// Must come after institution, dates and IsValid are filled, because
			// GetBatchRecordListSQL reads them from this same settings object; earlier, it would
			// use the previous run's values.
			settings[eBatchGrouperSetting.BatchRecordListSQL] = GetBatchRecordListSQL(settings);
			settings[eBatchGrouperSetting.StoreOptimizedData] ="";
			settings[eBatchGrouperSetting.PurgeOptimizedDataAfter] = "0";				
		}

		/// <summary>
		/// Returns the text "0".
		/// </summary>
		private string GetExpiryDate()
		{
			return 0.ToString();
		}

		/// <summary>
		/// Builds the SQL text selecting RecordID and AppID of records joined to their visit and
		/// status rows.
		/// </summary>
		private string GetBatchRecordListSQL(cBatchGrouperSettings settings)
		{
			StringBuilder sb= new StringBuilder();

			sb.AppendLine("select r.RecordID, r.AppID from VH_Record r with (nolock) inner join VH_Visit v  with (nolock) on r.RecordID = v.RecordID "
				+ "inner join VH_Status s  with (nolock) on r.RecordID = s.RecordID ");
			// The institution is run through ParseLong, so the clause always holds a plain number.
			sb.AppendLine("where v.InstitutionNumber = " + cCommonMethods.ParseLong(settings[eBatchGrouperSetting.InstitutionSystem]).ToString() + " ");
			// Excludes profile records and keeps only the VALREFEN application type; a null flag
			// counts the same as 0.
			sb.AppendLine("and (r.IsProfile is null or r.IsProfile = 0) " + "and r.AppType = " + (int)eModuleType.VALREFEN + " ");
			sb.AppendLine("and (r.IsDelete is null or r.IsDelete = 0) ");

			// Both dates are formatted with FormatVarchar, and the range includes both ends, as
			// BETWEEN does.
			sb.AppendLine("and v.VisitDate between " + cCommonMethods.FormatVarchar(settings[eBatchGrouperSetting.DateFrom]) + " and " +
				cCommonMethods.FormatVarchar(settings[eBatchGrouperSetting.DateTo]) + "");

			if (cCommonMethods.ParseBoolean(settings[eBatchGrouperSetting.IsValid]))
			{
				// With only-valid set, records are further limited to status codes '9951' or
				// '9952'.
				sb.AppendLine(" and (s.IsValid = '9951' or s.IsValid = '9952') ");
			}

			return sb.ToString();
		}

		/// <summary>
		/// Save the data to the Batch Table
		/// </summary>
		private void Execute()
		{
			// Check Date From and Date To
			if (!CheckDateFrom())
			{
				return;
			}
			// The checks run in this order and each shows its own warning, so the first failure
			// ends the run without touching the module.
			if (!CheckDateTo())
			{
				return;
			}

			// Field presence is checked last, after the two date checks.
			if (!CheckFileSettings())
			{
				return;
			}

			//
			// Open a NEDST module control
			//
			IModule nedst = this.MaintenanceElements.CoreController.GetModule(eModuleOwner.Grouper, (eModuleID)(int)eModuleType.VALREFEN);
			// The module is marked for batch verification only for the length of this run and
			// closed once it completes.
			nedst.IsBatchVerify = true;

			// Fill batch grouper settings
			FillBatchSettings();

            // Handlers are attached before Execute so that the reported total is in
            // BatchRecordCount before progress labels use it.
            IBatchGrouper batchGrouper = new cBatchGrouper(this.MaintenanceElements.CoreController, nedst, settings);
            batchGrouper.UpdateGrouperProgressCount += new UpdateGrouperProgressCountHandler(this.batchGrouper_UpdateGrouperProgressCount);
			batchGrouper.UpdateGrouperProgress += new UpdateGrouperProgressHandler(this.batchGrouper_UpdateGrouperProgress);

			this.MaintenanceElements.MaintenanceWorkType.UpdateLabel(MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.BatchStatus]);
			// The end label written next uses the count last reported by the grouper.
			batchGrouper.Execute();

			// Store end progress message
			this.MaintenanceElements.MaintenanceWorkType.UpdateLabel (this.MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.EndOfProcess_1] + this.BatchRecordCount.ToString () + this.MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.RecordsProcessed_1]);

			// Batch verification is switched off before the module is closed.
			nedst.IsBatchVerify = false;

			this.MaintenanceElements.CoreController.CloseModule(nedst);

            // Removing a new delegate instance works because delegate equality compares target and
            // method.
            batchGrouper.UpdateGrouperProgressCount -= new UpdateGrouperProgressCountHandler(this.batchGrouper_UpdateGrouperProgressCount);
			batchGrouper.UpdateGrouperProgress -= new UpdateGrouperProgressHandler(this.batchGrouper_UpdateGrouperProgress);
		}

		/// <summary>
		/// Perform the requested maintenance action.
		/// </summary>
		/// <param name="maintenanceAction">eMaintenanceAction</param>
		public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
		{
			// Perform action
			switch(maintenanceAction)
			{
				// Release, Keep and Verify need no work here and report true; Execute runs the
				// batch and returns false, as does any other action.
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

		protected override bool ProcessKeyPreview(ref Message m)
		{
			// Captuer key down events
			if (m.Msg == 256) 
			{
				// Enter events
				if ((int)m.WParam == (int)Keys.Enter)
				{
					// Enter moves focus to the next control as Tab does, and the message is still
					// passed on to the base class.
					this.ProcessTabKey(true);
				}
			}

			return base.ProcessKeyPreview (ref m);
			
		}

		/// <summary>
		/// delagate that is triggered on control exist if value has changed. 
		/// This is used to check that any dependant controles have dependable data entered. 
		/// </summary>
		private void mibInstitutionNumber_MaintenanceInputValueChanged_EventHandler(string value)
		{
			// Clear data
			this.ResetControls();

		}

		/// <param name="maintenanceInputBox">The maintenance input box that last had focus and is changing. </param>
		private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
		{
			// Deleagte to parent form
			this.OnMaintenanceFieldFocus(maintenanceInputBox);

		}

		/// <summary>
		/// Shared by batch year and only-valid; any edit marks the work area as not updated.
		/// </summary>
		private void MaintenanceInputValueChanged_EventHandler(string value)
		{
			// Clear data
			this.IsUpdated = false;
		}

		/// <summary>
		/// Put Batch Year on screen 
		/// </summary>
		private void mibDateFrom_MaintenanceInputValueChanged_EventHandler(string value)
		{
			// Clear data
			this.IsUpdated = false;

			// The lock-down check runs first, so the batch year is derived from the adjusted Date
			// From.
			if (cCommonMethods.IsDate(value)) 
			{
				CheckLockDownDate(this.mibDateFrom);
				SetBatchYear();
			}
		}

		private void mibDateTo_MaintenanceInputValueChanged_EventHandler(string value)
		{
			// Clear data
			this.IsUpdated = false;

			// Date To only gets the lock-down check; it does not affect the batch year.
			if (cCommonMethods.IsDate(value)) 
			{
				CheckLockDownDate(this.mibDateTo);
			}
		}

		/// <param name="maximum"></param>
		private void batchGrouper_UpdateGrouperProgressCount(int maximum) 
		{
			// The total becomes both the stored count and the progress bar's maximum.
			this.BatchRecordCount = maximum;

			//
			// Upate the progess bar
			//
			this.OnMaintenanceProgressUpdateMaximum (maximum);
		}

		/// <param name="value"></param>
		private void batchGrouper_UpdateGrouperProgress(int value) 
		{
			//
			// Update form MaintenaceLabel
			this.MaintenanceElements.MaintenanceWorkType.UpdateLabel(this.MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Processing] + value.ToString() + this.MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Of_1] + this.BatchRecordCount.ToString());

			//
			// Upate the progess bar
			//
			this.OnMaintenanceProgressUpdateValue(value);
		}
		/// <summary>
		/// Reports locks for the institution and date range currently entered, whether or not they
		/// have passed validation.
		/// </summary>
		private void btnCheckLocks_Click(object sender, EventArgs e)
		{

			cShowReportRecordLock.Execute(this.MaintenanceElements.CoreController, cCommonMethods.ParseLong(this.mibInstitutionNumber.InputText), this.mibDateFrom.InputText, this.mibDateTo.InputText, false);

		}

		private void btnClearLocks_Click(object sender, EventArgs e)
		{
			// Here the institution is parsed with ParseInteger, whereas Check Locks uses
			// ParseLong.
			cClearRecordLockExcute.Execute(this.MaintenanceElements.CoreController, cCommonMethods.ParseInteger(this.mibInstitutionNumber.InputText), this.mibDateFrom.InputText, this.mibDateTo.InputText);

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose; the base class is
			// called in either case.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			//
			// Call Dispose on your base class.
			//
			base.Dispose( disposing );
		}

		#region Windows.Designer Generated Code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchGrouperVALREFEN));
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
            this.mibStoreOptimizedData = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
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
            this.mibStoreOptimizedData.Visible = false;
            // 
            // lblStoreOptimized
            // 
            this.lblStoreOptimized.AutoSize = true;
            this.lblStoreOptimized.Location = new System.Drawing.Point(10, 176);
            this.lblStoreOptimized.Name = "lblStoreOptimized";
            this.lblStoreOptimized.Size = new System.Drawing.Size(107, 13);
            this.lblStoreOptimized.TabIndex = 12;
            this.lblStoreOptimized.Text = "Store Optimized Data";
            this.lblStoreOptimized.Visible = false;
            // 
            // lblPurgeOptimizedAfter
            // 
            this.lblPurgeOptimizedAfter.AutoSize = true;
            this.lblPurgeOptimizedAfter.Location = new System.Drawing.Point(13, 201);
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
            this.btnCheckLocks.Image = ((System.Drawing.Image)(resources.GetObject("btnCheckLocks.Image")));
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
            this.btnClearLocks.Image = ((System.Drawing.Image)(resources.GetObject("btnClearLocks.Image")));
            this.btnClearLocks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClearLocks.Location = new System.Drawing.Point(300, 105);
            this.btnClearLocks.Margins = new Xceed.Editors.Margins(7, 20, 0, 0);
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
            this.mibPurgeOptimizedAfter.Location = new System.Drawing.Point(155, 197);
            this.mibPurgeOptimizedAfter.MaintenanceInputProperty = null;
            this.mibPurgeOptimizedAfter.MaxLength = 0;
            this.mibPurgeOptimizedAfter.Name = "mibPurgeOptimizedAfter";
            this.mibPurgeOptimizedAfter.Size = new System.Drawing.Size(177, 20);
            this.mibPurgeOptimizedAfter.TabIndex = 15;
            this.mibPurgeOptimizedAfter.TagText = "";
            this.mibPurgeOptimizedAfter.Visible = false;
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
            // BatchGrouperVALREFEN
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
            this.Name = "BatchGrouperVALREFEN";
            this.Size = new System.Drawing.Size(435, 230);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

	}
}
