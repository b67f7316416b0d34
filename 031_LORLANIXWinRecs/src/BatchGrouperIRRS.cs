/*
 * Provides a work area where a user picks an institution and a visit date range, then runs a batch
 * grouper over the matching IRRS records. Choosing an institution clears the rest of the form.
 * Changing a date moves it past the profile's lock-down date when needed, and a new Date From also
 * sets the fiscal batch year. The Execute action validates the inputs and writes them, together
 * with a record-list SQL query, into the shared settings object. It then runs a cBatchGrouper for
 * the current IRRS grouper module and tracks its progress events on the label and progress bar.
 * Two buttons show or clear record locks for the chosen institution and dates.
 */
using System;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Tools;
using LORLANIX.Utility;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    #region Class BatchGrouperIRRS

    /// <summary>
    /// Acts as a maintenance work area and answers the host's actions through ExecuteAction; only
    /// eMaintenanceAction.Execute does any work.
    /// </summary>
    public class BatchGrouperIRRS : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        #region Fields

        /// <summary>
        /// Is created once in the constructor and overwritten by FillBatchSettings before each run,
        /// so a run never sees values from the previous one.
        /// </summary>
        private cBatchGrouperSettings settings;

        #endregion

        #region Constructors

        /// <summary>
        /// MaintenanceElements must be assigned before Build, because Build reads the core
        /// controller and the work-type label from it.
        /// </summary>
        public BatchGrouperIRRS(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();

            MaintenanceElements = maintenanceElements;
            BatchRecordCount = 0;

            Build();

            mibInstitutionNumber.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibDateFrom.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibDateTo.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibBatchYear.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibOnlyValid.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;

            mibInstitutionNumber.MaintenanceInputValueChanged += mibInstitutionNumber_MaintenanceInputValueChanged_EventHandler;
            mibDateFrom.MaintenanceInputValueChanged += mibDateFrom_MaintenanceInputValueChanged_EventHandler;
            mibDateTo.MaintenanceInputValueChanged += mibDateTo_MaintenanceInputValueChanged_EventHandler;
            mibBatchYear.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibOnlyValid.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            btnCheckLocks.Click += btnCheckLocks_Click;
            btnClearLocks.Click += btnClearLocks_Click;
            // The designer leaves btnClearLocks disabled, so it stays off for every user whose ID
            // is above 2.
            if (maintenanceElements.CoreController.CoreControlDetail.User.UserID <= 2)
            {
                // only allow root and Version admin to clear locks. 
                btnClearLocks.Enabled = true; 
            }

            settings = new cBatchGrouperSettings();
        }

        #endregion

        #region Properties

        private IMaintenanceElements MaintenanceElements { get; set; }

        // the count of abstracts to group
        private int BatchRecordCount { get; set; }

        #endregion

        #region Private methods

        /// <summary>
        /// Sets up the progress bar and status bar, the header label and each input box's data
        /// type. It then leaves the cursor in the institution combo, which is the first field to
        /// fill.
        /// </summary>
        private void Build()
        {
            VisibleProgressBar = true;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            MaintenanceElements.MaintenanceWorkType.UpdateLabel(MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.GrouperHeader]);
            OnMaintenanceProgressUpdateValue(0);

            // The lookup filter joins a fixed FilterLink clause with the clause that
            // cGetInstitutionByUserProfileLink returns for the current user, so the combo can only
            // list what both allow.
            mibInstitutionNumber.Build(MaintenanceElements.CoreController.CoreControlDetail,
                    new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserCodeDescription,
                        50, "INST_LookUp", "", " FilterLink = '700000'"
                    + cGetInstitutionByUserProfileLink.Execute(MaintenanceElements.CoreController.CoreControlDetail.User) + " "));
            mibDateFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            mibDateTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            mibBatchYear.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            // The batch year can't be typed; SetBatchYear is the only place that fills it.
            mibBatchYear.EnableControl(false);
            mibOnlyValid.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibFlagForCorrection.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibStoreOptimizedData.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibPurgeOptimizedAfter.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(
                    eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserDescription, 30, "LU_Maintenance", "PurgeOptimize", ""));

            // Only the date boxes and the only-valid check follow the flag; the flag, store and
            // purge boxes are forced off.
            EnableControls(true);

            mibInstitutionNumber.Select();
            mibInstitutionNumber.Focus();
        }

        /// <summary>
        /// Derives the fiscal batch year from Date From, where the fiscal year starts in April. For
        /// example 2015/03/15 gives 2014 and 2015/04/01 gives 2015. If CheckFiscalYear rejects the
        /// year, both dates are cleared, Date From gets focus and the batch year keeps its old
        /// value. A Date From that isn't a date changes nothing.
        /// </summary>
        private void SetBatchYear()
        {
            string batchYear = "";

            if (cCommonMethods.IsDate(mibDateFrom.InputText))
            {
                // batch year is the fiscal year
                int iBatchYear = cCommonMethods.ParseDateTime(mibDateFrom.InputText).Year;

                if (cCommonMethods.ParseDateTime(mibDateFrom.InputText).Month < 4)
                {
                    iBatchYear -= 1;
                }

                batchYear = iBatchYear.ToString();
                if (CheckFiscalYear(batchYear))
                {
                    mibBatchYear.InputText = batchYear;
                }
                else
                {
                    mibDateFrom.InputText = "";
                    mibDateTo.InputText = "";
                    ActiveControl = mibDateFrom;
                }
            }
        }

        /// <summary>
        /// Blocks the run only when DateDiffCompare returns -1. Any other result passes, including
        /// equal dates.
        /// </summary>
        private bool CheckDateFrom()
        {
            // if (date to - date from) is less than zero tell the user to check 
            if (cCommonMethods.DateDiffCompare(mibDateFrom.InputText, mibDateTo.InputText) == -1)
            {
                cShowMessageWindow.Execute(eMessageType.Error, "The batch Date From is after the batch Date To");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Accepts a Date To inside the batch year's fiscal window. For batch year 2015 that window
        /// is 2015/04/01 to 2016/03/31, built as strings by appending the month and day to the
        /// year. If either date isn't a date, the check passes and leaves the problem to
        /// CheckFileSettings.
        /// </summary>
        private bool CheckDateTo()
        {
            // check that Date To lies within the fiscal year of the batch. 
            if (!cCommonMethods.IsDate(mibDateFrom.InputText) || !cCommonMethods.IsDate(mibDateTo.InputText))
            {
                // leave it. 
                return true;
            }
            const string april = "/04/01";
            const string march = "/03/31";

            string startDate = mibBatchYear.InputText + april;
            string endDate = (cCommonMethods.ParseInteger(mibBatchYear.InputText) + 1).ToString() + march;

            if (cCommonMethods.DateDiffCompare(mibDateTo.InputText, startDate) > 0 
                || cCommonMethods.DateDiffCompare(mibDateTo.InputText, endDate) < 0)
            {
                cShowMessageWindow.Execute(eMessageType.Error, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.BatchGroupBadDate]);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Moves an entered date to the day after the profile's lock-down date when the comparison
        /// returns 1 or 0. For example, a lock date of 2016/03/31 sets the date to 2016/04/01. The
        /// designer gives each box a Tag of "From" or "To", which decides which box is checked.
        /// Nothing happens when the profile has no valid lock date.
        /// </summary>
        private void CheckLockDownDate(MaintenanceInputBox mibDate)
        {
            // adjust the date as it can't be before the lock down date.
            string lockDate = MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.LockDownDate);
            if (!cCommonMethods.IsDate(lockDate))
            {
                return;
            }

            // Both callers call this only after IsDate has accepted the new value.
            DateTime enteredDate = Convert.ToDateTime(mibDate.InputText.ToString());
            if (cCommonMethods.IsDate(mibDate.InputText))
            {
                if (mibDate.Tag.ToString() == "From")
                {
                    // real date entered must be after lock down date, so display message and correct date if its before
                    // allow it to be the same date. 
                    if (cCommonMethods.DateDiffCompare(mibDateFrom.InputText, lockDate) == 1 ||
                        cCommonMethods.DateDiffCompare(mibDateFrom.InputText, lockDate) == 0)
                    {
                        cShowMessageWindow.Execute(eMessageType.Information, "The Date From is prior to the lock down date for this instiution. Only records afer this date will be affected.");
                        // The corrected date is written back in yyyy/MM/dd form, the same form
                        // CheckDateTo builds its window in.
                        mibDateFrom.InputText = cCommonMethods.ParseDateTime(lockDate).AddDays(1).ToString("yyyy/MM/dd");
                    }
                }
                if (mibDate.Tag.ToString() == "To")
                {
                    if (cCommonMethods.DateDiffCompare(mibDateTo.InputText, lockDate) == 1 ||
                        cCommonMethods.DateDiffCompare(mibDateTo.InputText, lockDate) == 0)
                    {
                        cShowMessageWindow.Execute(eMessageType.Information, "The Date To is prior to the lock down date for this instiution. Only records afer this date will be affected.");
                        mibDateTo.InputText = cCommonMethods.ParseDateTime(lockDate).AddDays(1).ToString("yyyy/MM/dd");
                    }
                }
            }
        }

        /// <summary>
        /// The first accepted year is 2014; 2013 and any lower value show the error and fail.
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
        /// Requires an institution that parses to a positive number and two real dates. This runs
        /// after the date-order and fiscal-window checks in Execute.
        /// </summary>
        private bool CheckFileSettings()
        {
            if ((cCommonMethods.ParseLong(mibInstitutionNumber.InputText) <= 0) ||
                !cCommonMethods.IsDate(mibDateFrom.InputText) || !cCommonMethods.IsDate(mibDateTo.InputText))
            {
                cShowMessageWindow.Execute(eMessageType.Error, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.BatchGroupMissingFields]);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs whenever the institution changes, so the count, dates, batch year and checks never
        /// carry over from another institution. Focus goes to Date From because the institution is
        /// already chosen.
        /// </summary>
        private void ResetControls()
        {
            MaintenanceElements.Clear();

            BatchRecordCount = 0;

            mibBatchYear.InputText = "";
            mibDateFrom.InputText = "";
            mibDateTo.InputText = ""; 

            mibOnlyValid.InputText = Convert.ToString(0);
            mibStoreOptimizedData.InputText = "";
            mibPurgeOptimizedAfter.Text = "";
            mibFlagForCorrection.InputText = Convert.ToString(0); 


            mibDateFrom.Select();
            mibDateFrom.Focus();
        }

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
        /// BatchRecordListSQL must be written after InstitutionSystem, DateFrom, DateTo and
        /// IsValid, because GetBatchRecordListSQL reads those entries back from the same settings
        /// object. The flag, store and purge settings are fixed values, whatever the hidden boxes
        /// hold.
        /// </summary>
        private void FillBatchSettings()
        {
            settings[eBatchGrouperSetting.ModuleID] = ((int)eModuleID.CurrentIRRS_01).ToString();
            settings[eBatchGrouperSetting.InstitutionSystem] = mibInstitutionNumber.InputText;
            settings[eBatchGrouperSetting.InstitutionDisplay] = mibInstitutionNumber.DisplayText;
            settings[eBatchGrouperSetting.BatchYear] = mibBatchYear.InputText;
            settings[eBatchGrouperSetting.DateFrom] = mibDateFrom.InputText;
            settings[eBatchGrouperSetting.DateTo] = mibDateTo.InputText;
            // The check box's DisplayText is stored here and later read with ParseBoolean to
            // decide whether the status filter is added.
            settings[eBatchGrouperSetting.IsValid] = mibOnlyValid.DisplayText;
            settings[eBatchGrouperSetting.FlagForCorrection] = "";
            settings[eBatchGrouperSetting.BatchRecordListSQL] = GetBatchRecordListSQL(settings);
            settings[eBatchGrouperSetting.StoreOptimizedData] = "";
            settings[eBatchGrouperSetting.PurgeOptimizedDataAfter] = "0";
        }

        /// <summary>
        /// Builds a query for RecordID and AppID by joining record, visit and status rows. It keeps
        /// rows for the institution that are neither profiles nor deleted, belong to the five
        /// listed IRRS application IDs and have a visit date inside the range.
        /// </summary>
        private string GetBatchRecordListSQL(cBatchGrouperSettings settings)
        {
            System.Text.StringBuilder bcpSQL = new System.Text.StringBuilder();
            // for IRRS the inst may store its abstracts in several IRRS modules.
            bcpSQL.AppendLine("select r.RecordID, r.AppID from VH_Record r with (nolock) inner join VH_Visit v  with (nolock) on r.RecordID = v.RecordID " +
                      "" + "inner join VH_Status s  with (nolock) on r.RecordID = s.RecordID ");
            // The institution text is parsed to a long before it goes into the query, so only a
            // number is inserted.
            bcpSQL.AppendLine("where v.InstitutionNumber = " + cCommonMethods.ParseLong(settings[eBatchGrouperSetting.InstitutionSystem]).ToString() + " ");

            // IRRS modules. 
            bcpSQL.AppendLine("and (r.IsProfile is null or r.IsProfile = 0) and r.AppID in (700000,700001,700002,700003,700004) ");

            bcpSQL.AppendLine("and (r.IsDelete is null or r.IsDelete = 0) ");
            bcpSQL.AppendLine("and v.VisitDate between " + cCommonMethods.FormatVarchar(settings[eBatchGrouperSetting.DateFrom])
            + " and " + cCommonMethods.FormatVarchar(settings[eBatchGrouperSetting.DateTo]));

            // With only-valid checked, the query keeps only the two listed status codes.
            if (cCommonMethods.ParseBoolean(settings[eBatchGrouperSetting.IsValid]))
            {
                bcpSQL.AppendLine(" and (s.IsValid = '335501' or s.IsValid = '335502') ");
            }
            return bcpSQL.ToString();
        }

        /// <summary>
        /// Each check shows its own message, so a failed check just returns. The module is flagged
        /// for batch verify only while the grouper runs; the flag is then reset and the module
        /// closed. The progress handlers are attached before grouper.Execute so BatchRecordCount is
        /// set from the count event before the final label is written.
        /// </summary>
        private void Execute()
        {
            if (!CheckDateFrom())
                return;
            if (!CheckDateTo())
                return;

            if (!CheckFileSettings())
                return;

            IModule module = MaintenanceElements.CoreController.GetModule(eModuleOwner.Grouper, eModuleID.CurrentIRRS_01);
            module.IsBatchVerify = true;
            FillBatchSettings();

            IBatchGrouper grouper = new cBatchGrouper(MaintenanceElements.CoreController, module, settings);
            grouper.UpdateGrouperProgressCount += new UpdateGrouperProgressCountHandler(batchGrouper_UpdateGrouperProgressCount);
            grouper.UpdateGrouperProgress += new UpdateGrouperProgressHandler(batchGrouper_UpdateGrouperProgress);

            MaintenanceElements.MaintenanceWorkType.UpdateLabel(MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.GrouperStart]);

            grouper.Execute();

            MaintenanceElements.MaintenanceWorkType.UpdateLabel(
                    MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.GrouperGroupedLabel1] + BatchRecordCount.ToString() +
                    MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.GrouperGroupedLabel2]);

            module.IsBatchVerify = false;
            MaintenanceElements.CoreController.CloseModule(module);

            // Removing a new delegate instance works because C# delegates compare equal when they
            // share the same target and method.
            grouper.UpdateGrouperProgressCount -= new UpdateGrouperProgressCountHandler(batchGrouper_UpdateGrouperProgressCount);
            grouper.UpdateGrouperProgress -= new UpdateGrouperProgressHandler(batchGrouper_UpdateGrouperProgress);
        }

        #endregion

        #region Inherited methods

        /// <summary>
        /// Release, Keep and Verify return true without doing anything. Execute runs the grouper
        /// and returns false, and so does any other action.
        /// </summary>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            bool returnValue = true;

            switch (maintenanceAction)
            {
                case eMaintenanceAction.Release:
                    break;

                case eMaintenanceAction.Keep:
                    break;

                case eMaintenanceAction.Verify:
                    break;

                case eMaintenanceAction.Execute:
                    Execute();
                    returnValue = false;
                    break;

                default:
                    returnValue = false;
                    break;
            }

            return returnValue;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Turns the Enter key into a move to the next control, like Tab, then lets normal key
        /// preview continue.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            if ((m.Msg == (int)Msgs.WM_KEYDOWN) && ((int)m.WParam == (int)Keys.Return))
            {
                ProcessTabKey(true);
            }

            return base.ProcessKeyPreview(ref m);
        }

        #endregion

        #region Event handlers

        private void mibInstitutionNumber_MaintenanceInputValueChanged_EventHandler(string value)
        {
            ResetControls();
        }

        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        /// <summary>
        /// Bound to the batch year and only-valid boxes; any change marks the work area as not
        /// updated.
        /// </summary>
        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            IsUpdated = false;
        }

        /// <summary>
        /// The lock-down check runs before SetBatchYear, so the batch year is taken from the
        /// corrected Date From.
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
        /// Stores the total the grouper reports, so the progress label and the final label can show
        /// it.
        /// </summary>
        private void batchGrouper_UpdateGrouperProgressCount(int maximum)
        {
            BatchRecordCount = maximum;
            OnMaintenanceProgressUpdateMaximum(maximum);
        }

        /// <summary>
        /// Writes a label of the form label1 + records done + label2 + total, and moves the
        /// progress bar to the same value.
        /// </summary>
        private void batchGrouper_UpdateGrouperProgress(int value)
        {
            MaintenanceElements.MaintenanceWorkType.UpdateLabel(MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.GrouperGroupingLabel1] + value.ToString() + 
                MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.GrouperGroupingLabel2] + BatchRecordCount.ToString());
            OnMaintenanceProgressUpdateValue(value);
        }
        #endregion

        #region Record lock buttons
        /// <summary>
        /// Uses the current institution and date text as they are, without running the Execute
        /// checks first.
        /// </summary>
        private void btnCheckLocks_Click(object sender, EventArgs e)
        {
            cShowReportRecordLock.Execute(MaintenanceElements.CoreController, cCommonMethods.ParseLong(mibInstitutionNumber.InputText),
                mibDateFrom.InputText, mibDateTo.InputText, false); 
        }
        /// <summary>
        /// Parses the institution as an int here, while the check-locks report parses it as a long.
        /// </summary>
        private void btnClearLocks_Click(object sender, EventArgs e)
        {
            cClearRecordLockExcute.Execute(MaintenanceElements.CoreController, cCommonMethods.ParseInteger(mibInstitutionNumber.InputText), mibDateFrom.InputText, mibDateTo.InputText);
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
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
        private MaintenanceInputBox mibStoreOptimizedData;
        private System.Windows.Forms.Label lblStoreOptimized;
        private System.Windows.Forms.Label lblPurgeOptimizedAfter;
        private Xceed.Editors.WinButton btnCheckLocks;
        private Xceed.Editors.WinButton btnClearLocks;
        private MaintenanceInputBox mibPurgeOptimizedAfter;
        private MaintenanceInputBox mibDateTo;
        private MaintenanceInputBox mibDateFrom;

        /// <summary>
        /// Disposes the designer's component container, if there is one, before the base class
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the labels, input boxes and lock buttons. The flag, store and purge rows are set
        /// invisible, and Clear Locks starts disabled until the constructor enables it. The date
        /// boxes get the "From" and "To" tags that CheckLockDownDate relies on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchGrouperVALREFEN));
            this.lblDateTo = new System.Windows.Forms.Label();
            this.lblDateFrom = new System.Windows.Forms.Label();
            this.lblBatchYear = new System.Windows.Forms.Label();
            this.lblInstitutionNumber = new System.Windows.Forms.Label();
            this.lblOnlyValid = new System.Windows.Forms.Label();
            this.mibInstitutionNumber = new MaintenanceInputBox();
            this.mibBatchYear = new MaintenanceInputBox();
            this.mibOnlyValid = new MaintenanceInputBox();
            this.mibFlagForCorrection = new MaintenanceInputBox();
            this.lblFlagChanged = new System.Windows.Forms.Label();
            this.mibStoreOptimizedData = new MaintenanceInputBox();
            this.lblStoreOptimized = new System.Windows.Forms.Label();
            this.lblPurgeOptimizedAfter = new System.Windows.Forms.Label();
            this.btnCheckLocks = new Xceed.Editors.WinButton();
            this.btnClearLocks = new Xceed.Editors.WinButton();
            this.mibPurgeOptimizedAfter = new MaintenanceInputBox();
            this.mibDateTo = new MaintenanceInputBox();
            this.mibDateFrom = new MaintenanceInputBox();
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
            // BatchGrouperIRRS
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


    #endregion
}
