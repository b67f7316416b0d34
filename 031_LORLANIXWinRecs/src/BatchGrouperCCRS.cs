/*
 * A WinForms work area that collects an institution, a visit date range and a validity filter,
 * then runs a batch grouper over the matching records. The constructor builds the inputs and wires
 * focus, value-changed and button handlers. Entering Date From clamps it to the profile lock-down
 * date and derives the April-to-March batch year. On an Execute action the inputs are validated
 * and copied into the shared settings object together with a generated record-list query. The
 * grouper then runs against a module opened for batch verification, and its progress events drive
 * the progress bar and status label.
 */
using System;
using System.Windows.Forms;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    public partial class BatchGrouperCCRS : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        public BatchGrouperCCRS(IMaintenanceElements maintenanceElements)
        {
            // The designer controls must exist before Build can configure them and before any
            // handler can be attached.
            InitializeComponent();
            MaintenanceElements = maintenanceElements;
            BatchRecordCount = 0;
            // The handlers below are attached after Build, so the setup Build performs runs before
            // any of them are subscribed.
            Build();

            #region Assign Focus Events
            mibInstitutionNumber.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibDateFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibDateTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibBatchYear.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibOnlyValid.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            #endregion
            #region Assign Value Changed Events
            mibInstitutionNumber.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibInstitutionNumber_MaintenanceInputValueChanged_EventHandler);
            mibDateFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibDateFrom_MaintenanceInputValueChanged_EventHandler);
            mibDateTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibDateTo_MaintenanceInputValueChanged_EventHandler);
            // Batch year and the valid-only box only clear IsUpdated; unlike the date boxes they
            // run no checks.
            mibBatchYear.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibOnlyValid.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            #endregion
            #region Quasi
            btnCheckLocks.Click += btnCheckLocks_Click;
            btnClearLocks.Click += btnClearLocks_Click;

            // Clear Locks is created disabled by the designer and is enabled here only for user
            // IDs of 2 or below.
            if (maintenanceElements.CoreController.CoreControlDetail.User.UserID <= 2) //Enable the Clear Locks button. This is a dangerous function and should only be used by a very select few superuser.
            {
                this.btnClearLocks.Enabled = true;
            }
            #endregion
            // A single settings object serves every run; FillBatchSettings overwrites each key
            // before each batch.
            settings = new cBatchGrouperSettings();
        }

        cBatchGrouperSettings settings;
        private IMaintenanceElements MaintenanceElements { get; set; }
        /// <summary>
        /// Set from the grouper's count event during a run and read by the progress and finished
        /// labels; ResetControls sets it back to 0.
        /// </summary>
        private int BatchRecordCount { get; set; }

        #region "Methods"

        /// <summary>
        /// Sets which work-area panels show, titles the work type and zeroes progress. It then
        /// attaches a data type and lookup definition to each input box and moves focus to the
        /// institution box.
        /// </summary>
        private void Build()
        {
            VisibleProgressBar = true;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            MaintenanceElements.MaintenanceWorkType.UpdateLabel(MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.BatchGrouper]);
            OnMaintenanceProgressUpdateValue(0);

            // The institution lookup filter combines a fixed FilterLink clause with whatever text
            // cGetInstitutionByUserProfileLink returns for the current user.
            mibInstitutionNumber.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                                                                            new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserCodeDescription,
                                                                                                                                                50, "INST_LookUp", "", " FilterLink = '200000'" + cGetInstitutionByUserProfileLink.Execute(MaintenanceElements.CoreController.CoreControlDetail.User) + " "));

            mibDateFrom.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                                                                            new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));

            mibDateTo.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                                                                            new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));

            mibBatchYear.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                                                                            new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            // The batch year cannot be typed; SetBatchYear fills it from Date From.
            mibBatchYear.EnableControl(false);

            mibOnlyValid.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                                                                            new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibFlagForCorrection.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                                                                            new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibStoreOptimizedData.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                                                                            new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibPurgeOptimizedAfter.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                                                                             new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserDescription, 30, "LU_Maintenance", "PurgeOptimize", ""));

            EnableControls(true);
            
            mibInstitutionNumber.Select();
            mibInstitutionNumber.Focus();
        }

        /// <summary>
        /// Derives a fiscal year that starts on 1 April from Date From. For example, 2015/02/10
        /// gives month 2, below 4, so the year drops to 2014, while 2015/04/01 keeps 2015. Nothing
        /// happens when Date From is not a date.
        /// </summary>
        private void SetBatchYear()
        {
            string batchYear = "";
            if (cCommonMethods.IsDate(mibDateFrom.InputText))
            {
                int yearFromDate = cCommonMethods.ParseDateTime(mibDateFrom.InputText).Year;

                if (cCommonMethods.ParseDateTime(mibDateFrom.InputText).Month < 4)
                { 
                    yearFromDate--;
                }

                batchYear = yearFromDate.ToString();

                // A rejected year clears both dates and returns the cursor to Date From, so an
                // earlier batch year is left in place rather than being overwritten.
                if (CheckFiscalYear(batchYear))
                {
                    mibBatchYear.InputText = batchYear;
                }
                else
                {
                    mibDateFrom.InputText = "";
                    mibDateTo.InputText = "";
                    this.ActiveControl = mibDateFrom; //set the cursor to stay on the mibDateFrom textbox.
                }
            }
        }

        /// <summary>
        /// Only a DateDiffCompare result of exactly -1 is refused, and that is the case the warning
        /// describes as Date From falling after Date To.
        /// </summary>
        private bool CheckDateFrom()
        {
            if (cCommonMethods.DateDiffCompare(mibDateFrom.InputText, mibDateTo.InputText) == -1)
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "The batch Date From is after the batch Date To");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks Date To against the fiscal window of the current batch year. With batch year 2015
        /// the window is 2015/04/01 to 2016/03/31. When either date is not a valid date, the check
        /// is skipped and returns true.
        /// </summary>
        private bool CheckDateTo()
        {
            if (cCommonMethods.IsDate(mibDateFrom.InputText) && cCommonMethods.IsDate(mibDateTo.InputText))
            {
                string startDate = mibBatchYear.InputText + "/04/01";
                string endDate = (cCommonMethods.ParseInteger(mibBatchYear.InputText) + 1).ToString() + "/03/31";
                // The window is tested through DateDiffCompare signs: a result above 0 against the
                // start, or below 0 against the end, is reported as a bad date.
                if (cCommonMethods.DateDiffCompare(mibDateTo.InputText, startDate) > 0 || cCommonMethods.DateDiffCompare(mibDateTo.InputText, endDate) < 0)
                {
                    cShowMessageWindow.Execute(eMessageType.Warning, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.BatchGroupBadDate]);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Uses the box's Tag, set to From or To in the designer, to choose which date to test.
        /// Returns quietly if the profile's lock-down value is not a date or the box holds no date.
        /// </summary>
        private void CheckLockDownDate(MaintenanceInputBox mibDate)
        {
            string attribute = MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.LockDownDate);
            if (!cCommonMethods.IsDate(attribute))
                return;

            DateTime lockDownDate = Convert.ToDateTime(attribute);

            if (cCommonMethods.IsDate(mibDate.InputText))
            {
                if (mibDate.Tag.ToString() == "From")
                {

                    // A compare result of 1 or 0 is treated, as the message says, as on or before
                    // the lock-down date. The date is then moved to the following day, for example
                    // lock-down 2015/06/30 gives 2015/07/01.
                    if (cCommonMethods.DateDiffCompare(mibDateFrom.InputText, attribute) == 1 || cCommonMethods.DateDiffCompare(mibDateFrom.InputText, attribute) == 0)
                    {
                        cShowMessageWindow.Execute(eMessageType.Information, "The Date From is prior to the lock down date for this instiution. Only records afer this date will be affected.");
                        mibDateFrom.InputText = lockDownDate.AddDays(1).ToString("yyyy/MM/dd");
                    }
                }

                if (mibDate.Tag.ToString() == "To")
                {
                    if (cCommonMethods.DateDiffCompare(mibDateTo.InputText, attribute) == 1 || cCommonMethods.DateDiffCompare(mibDateTo.InputText, attribute) == 0)
                    {
                        cShowMessageWindow.Execute(eMessageType.Information, "The Date To is prior to the lock down date for this instiution. Only records afer this date will be affected.");
                        mibDateTo.InputText = lockDownDate.AddDays(1).ToString("yyyy/MM/dd");
                    }
                }
            }
        }

        /// <summary>
        /// A batch year of 2013 or earlier, including text that ParseInteger turns into a low
        /// number, is refused with a warning.
        /// </summary>
        private bool CheckFiscalYear(string batchYear)
        {
            if (cCommonMethods.ParseInteger(batchYear) <= 2013)
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "The Batch Grouper is not available for abstracts coded prior to 2013");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Requires a positive institution number and valid dates in both date boxes; otherwise one
        /// resource message covers all the missing fields.
        /// </summary>
        private bool CheckFileSettings()
        {
            if (cCommonMethods.ParseLong(mibInstitutionNumber.InputText) > 0 && cCommonMethods.IsDate(mibDateFrom.InputText) && cCommonMethods.IsDate(mibDateTo.InputText))
            {

            }
            else
            {
                cShowMessageWindow.Execute(eMessageType.Warning, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.BatchGroupMissingFields]);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs whenever the institution changes. It clears the shared maintenance elements, the
        /// record count, the dates and batch year, and returns the check boxes to 0, so a new
        /// institution always starts from an empty range.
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
        /// Only the two dates and the valid-only box follow the argument; the flag, store and purge
        /// inputs are disabled in every case.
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

        #endregion

        #region Batch Settings
        /// <summary>
        /// Copies the form into the shared settings. The institution, dates and IsValid keys are
        /// set before GetBatchRecordListSQL is called because that method reads them back from the
        /// same object. The flag and store settings are always blank, and the purge setting is
        /// always 0.
        /// </summary>
        private void FillBatchSettings()
        {
            settings[eBatchGrouperSetting.ModuleID] = ((int)eModuleID.CurrentCCRS_0A).ToString();
            settings[eBatchGrouperSetting.InstitutionSystem] = mibInstitutionNumber.InputText;
            settings[eBatchGrouperSetting.InstitutionDisplay] = mibInstitutionNumber.DisplayText;
            settings[eBatchGrouperSetting.BatchYear] = mibBatchYear.InputText;
            settings[eBatchGrouperSetting.DateFrom] = mibDateFrom.InputText;
            settings[eBatchGrouperSetting.DateTo] = mibDateTo.InputText;
            // IsValid takes the check box's DisplayText, which GetBatchRecordListSQL later passes
            // to ParseBoolean.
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
        /// Gets a list of all the batch records for the batch band grouper conversion - CCRS abstracts only for the selected institution and date range.
        /// </summary>
        /// <param name="settings"></param>
        /// <returns></returns>       
        private string GetBatchRecordListSQL(cBatchGrouperSettings settings)
        {
            // Builds a query returning RecordID and AppID from joined record, visit and status
            // rows. It keeps the chosen institution, the four CCRS module IDs and visit dates
            // within the inclusive range, and drops profile or deleted rows, where null counts the
            // same as 0.
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            sql.AppendLine(@"select r.RecordID, r.AppID from VH_Record r with (nolock) inner join VH_Visit v "
                                    + @" with (nolock) on r.RecordID = v.RecordID inner join VH_Status s "
                                    + @" with (nolock) on r.RecordID = s.RecordID ");
            // The institution text goes through ParseLong and the dates through FormatVarchar, so
            // the values in the SQL are whatever those helpers produce.
            sql.AppendLine(@"where v.InstitutionNumber = " + cCommonMethods.ParseLong(settings[eBatchGrouperSetting.InstitutionSystem]) + " ");
            sql.AppendLine(@"and (r.IsProfile is null or r.IsProfile = 0) and r.AppID in (" + (int)eModuleID.CurrentCCRS_01 + ", " + (int)eModuleID.CurrentCCRS_02 + ", " + (int)eModuleID.CurrentCCRS_03 + ", " + (int)eModuleID.CurrentCCRS_05 + ") ");
            sql.AppendLine(@"and (r.IsDelete is null or r.IsDelete = 0) ");
            sql.AppendLine(@"and v.VisitDate between " + cCommonMethods.FormatVarchar(settings[eBatchGrouperSetting.DateFrom])
                                    + @" and " + cCommonMethods.FormatVarchar(settings[eBatchGrouperSetting.DateTo]));

            // The status filter is appended only when the valid-only setting parses as true;
            // otherwise records of every status are included.
            if (cCommonMethods.ParseBoolean(settings[eBatchGrouperSetting.IsValid]))
            {
                sql.AppendLine(@" and (s.IsValid = '" + (long)eIsBill.Yes + @"' or s.IsValid = '" + (long)eIsValid.Yes + @"') ");
            }

            return sql.ToString();
        }
        #endregion

        #region Actions

        /// <summary>
        /// Any failed validation returns before a module is opened. The checks run in order (Date
        /// From before Date To, fiscal window, then required fields), so only the first problem is
        /// reported.
        /// </summary>
        private void Execute()
        {
            if (!CheckDateFrom()) return;
            if (!CheckDateTo()) return;
            
            if (!CheckFileSettings()) return;

            IModule _ClassModule = this.MaintenanceElements.CoreController.GetModule(eModuleOwner.Grouper, eModuleID.CurrentCCRS_0A);
            // IsBatchVerify stays true for the whole run and is set back to false before the
            // module is closed.
            _ClassModule.IsBatchVerify = true;

            FillBatchSettings();

            IBatchGrouper batchGrouper = new cBatchGrouper(this.MaintenanceElements.CoreController, _ClassModule, settings);
            // The count event arrives with the total, storing it in BatchRecordCount, and each
            // progress event then shows the record number against that total.
            batchGrouper.UpdateGrouperProgressCount += new UpdateGrouperProgressCountHandler(batchGrouper_UpdateGrouperProgressCount);
            batchGrouper.UpdateGrouperProgress += new UpdateGrouperProgressHandler(batchGrouper_UpdateGrouperProgress);

            MaintenanceElements.MaintenanceWorkType.UpdateLabel(MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.BatchGrouping]);
            batchGrouper.Execute();

            // The finished label uses the count reported by the grouper, which stays 0 if no count
            // event was raised.
            MaintenanceElements.MaintenanceWorkType.UpdateLabel(MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.FinishedProcessing] + BatchRecordCount.ToString() + MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.RecordProcessed]);
            _ClassModule.IsBatchVerify = false;
            this.MaintenanceElements.CoreController.CloseModule(_ClassModule);

            // The handlers are detached after the run, so this grouper instance raises no further
            // updates into this control.
            batchGrouper.UpdateGrouperProgressCount -= new UpdateGrouperProgressCountHandler(batchGrouper_UpdateGrouperProgressCount);
            batchGrouper.UpdateGrouperProgress -= new UpdateGrouperProgressHandler(batchGrouper_UpdateGrouperProgress);
        }

        /// <summary>
        /// Release, Keep and Verify do no work here and report true. Execute runs the batch and
        /// then falls through to return false, as does any other action.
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
                    break;
            }

            return false;
        }
        #endregion
        #region "Events"

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 0x0100 is the Win32 key-down message and 13 the Enter key code, so Enter moves focus
            // to the next control as Tab would; the message still goes to the base handler
            // afterwards.
            if (m.Msg == 0x0100 && (int)m.WParam == 13)
            {
                ProcessTabKey(true);
            }

            return base.ProcessKeyPreview(ref m);
        }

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
        /// The lock-down check runs before SetBatchYear, so the batch year is worked out from Date
        /// From after any move past the lock-down date.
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
        /// Gives the progress bar its maximum and keeps the total for the status labels.
        /// </summary>
        private void batchGrouper_UpdateGrouperProgressCount(int maximum)
        {
            BatchRecordCount = maximum;
            OnMaintenanceProgressUpdateMaximum(maximum);
        }

        private void batchGrouper_UpdateGrouperProgress(int value)
        {
            MaintenanceElements.MaintenanceWorkType.UpdateLabel(MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ProcessingRecord] + value.ToString() + MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.RecordOf] + BatchRecordCount.ToString());
            OnMaintenanceProgressUpdateValue(value);
        }

        private void btnCheckLocks_Click(object sender, EventArgs e)
        {
            // The lock report receives whatever is in the boxes, with the institution parsed as a
            // long and the dates as raw text; no validation runs first.
            cShowReportRecordLock.Execute(MaintenanceElements.CoreController, cCommonMethods.ParseLong(mibInstitutionNumber.InputText), mibDateFrom.InputText, mibDateTo.InputText, false);
        }

        private void btnClearLocks_Click(object sender, EventArgs e)
        {
            // Unlike the report, this passes the institution through ParseInteger; it can be
            // clicked only when the constructor enabled the button.
            cClearRecordLockExcute.Execute(MaintenanceElements.CoreController, cCommonMethods.ParseInteger(mibInstitutionNumber.InputText), mibDateFrom.InputText, mibDateTo.InputText);
        }
        #endregion
    }
}
