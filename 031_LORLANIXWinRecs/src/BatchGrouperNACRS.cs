/*
 * Provides a settings panel where a user picks an institution, an admit-date range and two check
 * options, and then runs a batch grouper over the matching NACRS abstracts. Changing the From date
 * derives a fiscal batch year, with April as the first month, and both date boxes are pushed past
 * the profile's lock-down date. On an Execute action the panel checks the dates and required
 * fields, copies the inputs into a cBatchGrouperSettings object together with a record-selection
 * SQL string, and hands that object to cBatchGrouper. Progress events from the grouper drive the
 * progress bar and status label. Two buttons report or clear record locks for the same institution
 * and date range.
 */
using System;
using Xceed.Editors;
using LORLANIX.BatchInterchange;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	public class BatchGrouperNACRS : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
		/// <summary>
		/// Created once in the constructor and reused on every run; FillBatchSettings overwrites
		/// each key before the grouper reads it.
		/// </summary>
		private cBatchGrouperSettings settings;

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblDateTo;
		private System.Windows.Forms.Label lblDateFrom;
		private System.Windows.Forms.Label lblBatchYear;
		private System.Windows.Forms.Label lblInstitutionNumber;
		private System.Windows.Forms.Label lblOnlyValid;
		private MaintenanceInputBox mibInstitutionNumber;
		private MaintenanceInputBox mibDateFrom;
		private MaintenanceInputBox mibDateTo;
		private MaintenanceInputBox mibBatchYear;
		private MaintenanceInputBox mibOnlyValid;
		private WinButton btnClearLocks;
		private WinButton btnCheckLocks;
		private MaintenanceInputBox mibFlagForCorrection;
		private System.Windows.Forms.Label lblFlagChanged;

		#endregion Windows Form Designer generated code

		/// <summary>
		/// Build runs before any handlers are attached, so the input boxes are configured before
		/// value-changed events can reach ResetControls or the date checks.
		/// </summary>
		public BatchGrouperNACRS(IMaintenanceElements maintenanceElements)
		{
			InitializeComponent();

			this.MaintenanceElements = maintenanceElements;

			this.BatchRecordCount = 0;

			this.Build();

			// Possible MaintenanceInputFocus events:
			this.mibInstitutionNumber.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibDateFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibDateTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibBatchYear.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibOnlyValid.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);

			// Possible MaintenanceInputValueChanged events:
			this.mibInstitutionNumber.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibInstitutionNumber_MaintenanceInputValueChanged_EventHandler);
			this.mibDateFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibDateFrom_MaintenanceInputValueChanged_EventHandler);
			this.mibDateTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibDateTo_MaintenanceInputValueChanged_EventHandler);
			this.mibBatchYear.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
			this.mibOnlyValid.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
			this.mibFlagForCorrection.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);

			// Add events:

			this.btnCheckLocks.Click += new EventHandler(btnCheckLocks_Click);
			this.btnClearLocks.Click += new EventHandler(btnClearLocks_Click);

			// button to allow locks to be reset if required
			if (maintenanceElements.CoreController.CoreControlDetail.User.UserID <= 2)
			{
				this.btnClearLocks.Enabled = true;
			}

			// The designer creates the correction-flag label and check box hidden, and they are
			// shown here.
			this.lblFlagChanged.Visible = true;
			this.mibFlagForCorrection.Visible = true;

			this.settings = new cBatchGrouperSettings();
		}

		private IMaintenanceElements MaintenanceElements { get; set; }

		/// <summary>
		/// Holds the total reported by the grouper's progress-count event; the progress label and
		/// the completion label read it.
		/// </summary>
		private int BatchRecordCount { get; set; }

		private void Build()
		{
			base.VisibleProgressBar = true;
			base.VisibleMessageView = false;
			base.VisibleStatusBar = true;

			MaintenanceElements.MaintenanceWorkType.UpdateLabel(MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.BatchGrouper]); // Batch Grouper Settings
			base.OnMaintenanceProgressUpdateValue(0);

			// The institution combo is filtered to FilterLink 30000, plus whatever clause
			// cGetInstitutionByUserProfileLink builds from the current user's profile.
			this.mibInstitutionNumber.Build(MaintenanceElements.CoreController.CoreControlDetail,
				new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserCodeDescription, 50, "INST_LookUp", "",
					" FilterLink = '30000'" + cGetInstitutionByUserProfileLink.Execute(MaintenanceElements.CoreController.CoreControlDetail.User) + " "));
			this.mibDateFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
			this.mibDateTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
			this.mibBatchYear.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			// Batch year is read-only, so SetBatchYear is the only path that fills it.
			this.mibBatchYear.EnableControl(false);
			this.mibOnlyValid.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			this.mibFlagForCorrection.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));

			this.mibInstitutionNumber.Select();
			this.mibInstitutionNumber.Focus();
		}

		/// <summary>
		/// Fiscal years start in April, so January to March belong to the previous year. For
		/// example, 2016/02/15 gives 2015 and 2016/04/01 gives 2016. A year that CheckFiscalYear
		/// rejects clears both dates and returns focus to Date From. Batch year then keeps its
		/// earlier value.
		/// </summary>
		private void SetBatchYear()
		{
			string batchYear = "";
			if (cCommonMethods.IsDate(this.mibDateFrom.InputText))
			{
				int year = cCommonMethods.ParseDateTime(this.mibDateFrom.InputText).Year;
				if (cCommonMethods.ParseDateTime(this.mibDateFrom.InputText).Month < 4)
				{
					year = year - 1;
				}
				batchYear = year.ToString();
				if (CheckFiscalYear( batchYear ))
				{
					this.mibBatchYear.InputText = batchYear;
				}
				else
				{
					this.mibDateFrom.InputText = "";
					this.mibDateTo.InputText = "";
					this.ActiveControl = this.mibDateFrom;
				}
			}
		}

		/// <summary>
		/// In this code DateDiffCompare(a, b) returns -1 when a is later than b, so -1 here means
		/// From falls after To. Any other result, including results for unparsable dates, passes.
		/// </summary>
		private bool CheckDateFrom()
		{
			// First check that from and to dates are in the correct order
			if (cCommonMethods.DateDiffCompare(this.mibDateFrom.InputText, this.mibDateTo.InputText) == -1)
			{
				cShowMessageWindow.Execute(eMessageType.Warning, "The batch Date From is after the batch Date To");
				return false;
			}
			return true;
		}

		/// <summary>
		/// Either date being absent or invalid passes here, because CheckFileSettings reports
		/// missing dates afterwards.
		/// </summary>
		private bool CheckDateTo()
		{
			// then check if the to date is in the correct fiscal year
			if (!cCommonMethods.IsDate(this.mibDateFrom.InputText) || !cCommonMethods.IsDate(this.mibDateTo.InputText))
			{
				return true;
			}

			// The range runs from April 1 of the batch year to March 31 of the next year, written
			// in yyyy/MM/dd form. Batch year 2015 gives 2015/04/01 to 2016/03/31. To fails when it
			// is before the start (compare > 0) or after the end (compare < 0).
			string thisFiscalYearStart = this.mibBatchYear.InputText + "/04/01";
			string thisFiscalYearEnd = (cCommonMethods.ParseInteger(this.mibBatchYear.InputText) + 1).ToString() + "/03/31";
			if (cCommonMethods.DateDiffCompare(this.mibDateTo.InputText, thisFiscalYearStart) > 0 ||
				cCommonMethods.DateDiffCompare(this.mibDateTo.InputText, thisFiscalYearEnd) < 0)
			{
				cShowMessageWindow.Execute(eMessageType.Warning, this.MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.BatchGroupBadDate]);
				return false;
			}
            return true;
        }

        /// <summary>
        /// Does nothing unless the profile's lock-down date and the box's text are both valid
        /// dates. The Tag of the box passed in decides which of the two date boxes is examined.
        /// </summary>
        private void CheckLockDownDate(MaintenanceInputBox mibDate)
        {
            string lockDate = MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.LockDownDate);

            if (cCommonMethods.IsDate(lockDate))
            {
                DateTime dateNachCommonText;
                dateNachCommonText = Convert.ToDateTime(lockDate);

                if (cCommonMethods.IsDate(mibDate.InputText))
                {

                    // The Tag values "From" and "To" are set in the designer and pick which box is
                    // checked. A date on or before the lock-down date triggers the message and
                    // moves that box one day past the lock-down date, in yyyy/MM/dd form.
                    if (mibDate.Tag.ToString() == "From" && (cCommonMethods.DateDiffCompare(this.mibDateFrom.InputText, lockDate) == 1 || cCommonMethods.DateDiffCompare(this.mibDateFrom.InputText, lockDate) == 0))
                        {
                            cShowMessageWindow.Execute(eMessageType.Information, "The Date From is prior to the lock down date for this instiution. Only records afer this date will be affected.");
                            // A result of 1 or 0 means the date is before or equal to the lock
                            // date. For example, lock 2016/06/30 with From 2016/06/15 becomes From
                            // 2016/07/01.
                            mibDateFrom.InputText = dateNachCommonText.AddDays(1).ToString("yyyy/MM/dd");
                        }

                        if (mibDate.Tag.ToString() == "To" && (cCommonMethods.DateDiffCompare(this.mibDateTo.InputText, lockDate) == 1 || cCommonMethods.DateDiffCompare(this.mibDateTo.InputText, lockDate) == 0))
                        {
                            cShowMessageWindow.Execute(eMessageType.Information, "The Date To is prior to the lock down date for this instiution. Only records afer this date will be affected.");
                            mibDateTo.InputText = dateNachCommonText.AddDays(1).ToString("yyyy/MM/dd");
                        }
                }
            }
        }

        /// <summary>
        /// Any year of 2013 or lower is refused, so the earliest accepted batch year is 2014.
        /// </summary>
        private bool CheckFiscalYear(string batchYear)
		{
			if (cCommonMethods.ParseInteger(batchYear) <= 2013) // batch grouper does not work from before batch interchange system was set up
			{
				cShowMessageWindow.Execute(eMessageType.Warning, "The Batch Grouper is not available for abstracts coded prior to 2013");
				return false;
			}
			return true;
		}
		
		private bool CheckFileSettings()
		{
			// The institution must parse to a positive number, and both dates must be valid. Any
			// failure shows one shared missing-fields message.
			if (cCommonMethods.ParseLong(this.mibInstitutionNumber.InputText) <= 0 || !cCommonMethods.IsDate(this.mibDateFrom.InputText) || !cCommonMethods.IsDate(this.mibDateTo.InputText))
			{
				cShowMessageWindow.Execute(eMessageType.Warning, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.BatchGroupMissingFields]);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Runs whenever the institution changes, so the dates, batch year, counts and both check
		/// boxes start fresh for the new institution. "0" is the unchecked value of a check box.
		/// </summary>
		private void ResetControls()
		{
			this.MaintenanceElements.Clear();
			this.BatchRecordCount = 0;

			this.mibBatchYear.InputText = "";
			this.mibDateFrom.InputText = "";
			this.mibDateTo.InputText = "";
			this.mibOnlyValid.InputText = "0";
			this.mibFlagForCorrection.InputText = "0";
			this.mibDateFrom.Select();
			this.mibDateFrom.Focus();
		}

		private void FillBatchSettings()
		{
			// GetModuleID returns 0 when the user has Edit access to none of the four NACRS
			// modules, and that 0 is stored as-is.
			this.settings[eBatchGrouperSetting.ModuleID] = ((int)GetModuleID()).ToString(); // Assume all Abstract lines have the same ID. This does not need to be exact since the records will be loaded from the correct line.
			this.settings[eBatchGrouperSetting.InstitutionSystem] = this.mibInstitutionNumber.InputText;
			this.settings[eBatchGrouperSetting.InstitutionDisplay] = this.mibInstitutionNumber.DisplayText;
			this.settings[eBatchGrouperSetting.BatchYear] = this.mibBatchYear.InputText;
			this.settings[eBatchGrouperSetting.DateFrom] = this.mibDateFrom.InputText;
			this.settings[eBatchGrouperSetting.DateTo] = this.mibDateTo.InputText;
			// Only-valid is stored from DisplayText, while the correction flag uses InputText.
			// GetBatchRecordListSQL turns the stored IsValid text into a boolean with
			// ParseBoolean.
			this.settings[eBatchGrouperSetting.IsValid] = this.mibOnlyValid.DisplayText;
			this.settings[eBatchGrouperSetting.FlagForCorrection] = this.mibFlagForCorrection.InputText;
			// This must come last, because GetBatchRecordListSQL reads the institution, date and
			// IsValid values written just above.
			this.settings[eBatchGrouperSetting.BatchRecordListSQL] = GetBatchRecordListSQL(settings);
		}

		/// <summary>
		/// Selects RecordID and AppID for non-profile, non-deleted records of app type 30000 at the
		/// chosen institution. The records' AdmitDate must fall between From and To, with both ends
		/// inclusive as BETWEEN defines it. The institution is reparsed to a number before being
		/// appended. The dates go through FormatVarchar.
		/// </summary>
		private string GetBatchRecordListSQL(cBatchGrouperSettings settings)
		{
			System.Text.StringBuilder sql = new System.Text.StringBuilder();
			sql.Append(" select r.RecordID, r.AppID "); 
			sql.Append(" from VH_Record r with (nolock)  inner join VH_Visit v  with (nolock) on r.RecordID = v.RecordID inner join VH_Status s  with (nolock) on r.RecordID = s.RecordID ");
			sql.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
			sql.Append(" and (r.IsDelete is null or r.IsDelete = 0) and v.InstitutionNumber = ");
			sql.Append(cCommonMethods.ParseLong(settings[eBatchGrouperSetting.InstitutionSystem]).ToString());
			sql.Append(" and v.AdmitDate between ");
			sql.Append(cCommonMethods.FormatVarchar(settings[eBatchGrouperSetting.DateFrom]));
			sql.Append(" and ");
			sql.Append(cCommonMethods.FormatVarchar(settings[eBatchGrouperSetting.DateTo]));
			// When the only-valid option is set, rows are further limited to a status IsValid
			// equal to one of the two listed codes.
			if (cCommonMethods.ParseBoolean(settings[eBatchGrouperSetting.IsValid]))
			{
				sql.Append(" and (s.IsValid = '3981' or s.IsValid = '3982') ");
			}
			return sql.ToString();
		}

		/// <summary>
		/// The checks run in a fixed order: date order first, then the fiscal-year range, then
		/// required fields. The first failure shows its message and stops the run before any module
		/// is opened.
		/// </summary>
		private void Execute()
		{
			// Validate date from and to
			if (!CheckDateFrom() || !CheckDateTo())
			{
				return;
			}

			// Validate settings
			if (!CheckFileSettings())
			{
				return;
			}

			// Batch settings
			IModule module = this.MaintenanceElements.CoreController.GetModule( eModuleOwner.FileCreateBatch, GetModuleID() );
			// IsBatchVerify stays true only while the grouper runs, and is set back to false
			// before the module is closed.
			module.IsBatchVerify = true;
			FillBatchSettings();

			IBatchGrouper batchGrouper = new cBatchGrouper(MaintenanceElements.CoreController, module, settings);

			// The handlers are attached before Execute, so the count event sets BatchRecordCount
			// before per-record progress and the completion label use it.
			batchGrouper.UpdateGrouperProgressCount += new UpdateGrouperProgressCountHandler(this.batchGrouper_UpdateGrouperProgressCount);
			batchGrouper.UpdateGrouperProgress += new UpdateGrouperProgressHandler(this.batchGrouper_UpdateGrouperProgress);

			MaintenanceElements.MaintenanceWorkType.UpdateLabel(MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LoadingRecords]); // Loading Records
			batchGrouper.Execute();
			MaintenanceElements.MaintenanceWorkType.UpdateLabel(MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.BatchTotalRecords] + BatchRecordCount.ToString() +
				MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.GroupingRecords]); // Complete. records grouped

			module.IsBatchVerify = false;
			MaintenanceElements.CoreController.CloseModule(module);

			// The handlers are detached once the run ends, so this grouper instance no longer
			// calls into the panel.
			batchGrouper.UpdateGrouperProgressCount -= new UpdateGrouperProgressCountHandler(this.batchGrouper_UpdateGrouperProgressCount);
			batchGrouper.UpdateGrouperProgress -= new UpdateGrouperProgressHandler(this.batchGrouper_UpdateGrouperProgress);
		}

		/// <summary>
		/// The checks go in a fixed order: NACRS3, then 1, then 2, then 0. The first module the
		/// user may edit wins.
		/// </summary>
		private eModuleID GetModuleID()
		{
			if (this.CheckModuleAccess(eModuleID.CurrentNACRS3))
				return eModuleID.CurrentNACRS3;
			else if (this.CheckModuleAccess(eModuleID.CurrentNACRS1))
				return eModuleID.CurrentNACRS1;
			else if (this.CheckModuleAccess(eModuleID.CurrentNACRS2))
				return eModuleID.CurrentNACRS2;
			else if (this.CheckModuleAccess(eModuleID.CurrentNACRS0))
				return eModuleID.CurrentNACRS0;
			else
				return 0;
		}

		private bool CheckModuleAccess(eModuleID moduleID)
		{
			return this.MaintenanceElements.CoreController.CoreControlDetail.UserModuleOperations[moduleID][eOperation.Edit] == eOperationAccess.Yes;
		}

		/// <summary>
		/// Release, Keep and Verify return true with no work. Execute runs the grouper and falls
		/// through to return false. Any other action also returns false.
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
				default:
					return false;
			}
			return false;
		}

		protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
		{
			const int WM_KEYDOWN = 0x0100;
			const int VK_RETURN = 0x0D;

			// Enter moves focus to the next control the way Tab does. The message is still passed
			// to the base class afterwards.
			if (m.Msg == WM_KEYDOWN && ((int)m.WParam == VK_RETURN))
			{
				this.ProcessTabKey(true);
			}
			return base.ProcessKeyPreview(ref m);
		}
		private void mibInstitutionNumber_MaintenanceInputValueChanged_EventHandler(string value)
		{
			ResetControls();
		}

		private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
		{
			base.OnMaintenanceFieldFocus(maintenanceInputBox);
		}

		private void MaintenanceInputValueChanged_EventHandler(string value)
		{
			// Any edit to batch year, only-valid or correction flag sets the base IsUpdated flag
			// to false.
			this.IsUpdated = false;
		}

		private void mibDateFrom_MaintenanceInputValueChanged_EventHandler(string value)
		{
			this.IsUpdated = false;
			// The lock-down check runs before SetBatchYear. SetBatchYear reads the box again, so
			// the batch year comes from the adjusted date when the check moved it.
			if (cCommonMethods.IsDate(value))
            {
                CheckLockDownDate(mibDateFrom);
				this.SetBatchYear();
			}
		}

		private void mibDateTo_MaintenanceInputValueChanged_EventHandler(string value)
		{
			this.IsUpdated = false;
            // Date To only gets the lock-down adjustment. Its fiscal-year range is checked at
            // Execute time by CheckDateTo.
            if (cCommonMethods.IsDate(value))
            {
                CheckLockDownDate(mibDateTo);
            }
        }
		// Delegate Sink
		private void batchGrouper_UpdateGrouperProgressCount(int maximum)
		{
			// The grouper's total becomes the progress bar maximum and the denominator in the "of
			// N" label.
			this.BatchRecordCount = maximum;
			base.OnMaintenanceProgressUpdateMaximum(maximum);
		}

		// Delegate Sink
		private void batchGrouper_UpdateGrouperProgress(int value)
		{
			// The label is rebuilt on every progress event from the resource strings, giving
			// "grouped value of total".
			MaintenanceElements.MaintenanceWorkType.UpdateLabel(MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.BatchRecordsGrouped] + value.ToString() + MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.BatchOf] + BatchRecordCount.ToString() ); // records grouped
			base.OnMaintenanceProgressUpdateValue(value);
		}

		private void btnCheckLocks_Click(object sender, EventArgs e)
		{
			// The lock report gets the institution as a long, along with the raw date texts, which
			// are not validated first.
			cShowReportRecordLock.Execute(MaintenanceElements.CoreController, cCommonMethods.ParseLong(mibInstitutionNumber.InputText), mibDateFrom.InputText, mibDateTo.InputText, false);
		}
		private void btnClearLocks_Click(object sender, EventArgs e)
		{
			// The lock clear gets the institution through ParseInteger, along with the raw date
			// texts, which are not validated first.
			cClearRecordLockExcute.Execute(MaintenanceElements.CoreController, cCommonMethods.ParseInteger(mibInstitutionNumber.InputText), mibDateFrom.InputText, mibDateTo.InputText);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer component container is released only on an explicit dispose. The base
			// class then releases the rest.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchGrouperNACRS));
            this.lblDateTo = new System.Windows.Forms.Label();
            this.lblDateFrom = new System.Windows.Forms.Label();
            this.lblBatchYear = new System.Windows.Forms.Label();
            this.lblInstitutionNumber = new System.Windows.Forms.Label();
            this.lblOnlyValid = new System.Windows.Forms.Label();
            this.mibInstitutionNumber = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibDateFrom = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibDateTo = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibBatchYear = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibOnlyValid = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.btnClearLocks = new Xceed.Editors.WinButton();
            this.btnCheckLocks = new Xceed.Editors.WinButton();
            this.mibFlagForCorrection = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblFlagChanged = new System.Windows.Forms.Label();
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
            this.mibInstitutionNumber.Name = "mibInstitutionNumber";
            this.mibInstitutionNumber.Size = new System.Drawing.Size(244, 20);
            this.mibInstitutionNumber.TabIndex = 1;
            this.mibInstitutionNumber.TagText = "";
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
            this.btnClearLocks.TabIndex = 23;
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
            this.btnCheckLocks.TabIndex = 22;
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
            this.mibFlagForCorrection.TabIndex = 25;
            this.mibFlagForCorrection.TagText = "";
            this.mibFlagForCorrection.Visible = false;
            // 
            // lblFlagChanged
            // 
            this.lblFlagChanged.AutoSize = true;
            this.lblFlagChanged.Location = new System.Drawing.Point(10, 150);
            this.lblFlagChanged.Name = "lblFlagChanged";
            this.lblFlagChanged.Size = new System.Drawing.Size(182, 13);
            this.lblFlagChanged.TabIndex = 24;
            this.lblFlagChanged.Text = "Flag Changed Records for Correction";
            this.lblFlagChanged.Visible = false;
            // 
            // BatchGrouperNACRS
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
            this.Name = "BatchGrouperNACRS";
            this.Size = new System.Drawing.Size(435, 185);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Windows Form Designer generated code
    }
}
