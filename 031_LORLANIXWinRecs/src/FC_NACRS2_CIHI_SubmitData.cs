/*
 * Loads a NACRS submission batch for one user, shows its counts on labels, and builds the SQL that
 * marks the batch as submitted, then cleans up. LoadBatchData must run first: it stores the
 * controller and settings that every later query reads, calls a load procedure with a per-user
 * scratch table name, takes a batch lock and fills the counts. SyncBatchData and
 * SetBatchValidCount copy the latest record status into that scratch table and recount it.
 * GetBatchFileContent returns the file rows, BatchRecordCommands returns the update commands for
 * the caller to run, and DisplayCreatedFiles shows the result. Reset releases the lock, drops the
 * scratch table and returns every count and label to its starting state.
 */
using System;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Summary description for SubmitData.
    /// </summary>
    public class FC_NACRS2_CIHI_SubmitData : UserControl
    {
        private System.ComponentModel.IContainer components;
        private Label lblFileDescCIHI;
        private Label lblCountInvalid;
        private Label lblCountInvalidDesc;
        /// <summary>
        /// Text shows the created file name and Tag holds its folder; clicking the link opens the
        /// folder held in Tag.
        /// </summary>
        private LinkLabel lblFileLocationCIHI;
        private Label lblCountSent;
        private Label lblCountCurrent;
        private Label lblCountFull;
        private Label lblCountVerify;
        private Label lblCountSentDesc;
        private Label lblCountVerifyDesc;
        private Label lblCountCurrentDesc;
        private Label lblCountFullDesc;

        /// <summary>
        /// InitializeComponent has to run before Initialize, because Initialize writes to the
        /// labels it creates and they would still be null otherwise.
        /// </summary>
        public FC_NACRS2_CIHI_SubmitData()
        {
            InitializeComponent();
            Initialize();

            //### additional overrides
            this.lblFileLocationCIHI.LinkClicked += new LinkLabelLinkClickedEventHandler(lblFileLocationCIHI_LinkClicked);
        }

        /// <summary>
        /// True only once LoadBatchData has finished. SyncBatchSummary returns Fail while it is
        /// false, and Reset clears the record list and releases the lock only when it is true.
        /// </summary>
        public bool BatchLoaded { get; private set; }
        /// <summary>
        /// Initialize sets it to an empty string; SetUpBatchKey fills it.
        /// </summary>
        public string BatchKey { get; private set; }
        /// <summary>
        /// Name of the per-load scratch table. An empty value means no table exists, and the SQL
        /// builders that need it then return an empty string, which their callers skip.
        /// </summary>
        public string BatchTempTableName { get; private set; }
        public DataSet BatchDataSet { get; private set; }
        public int CountCurrentBatch { get; private set; }
        public int CountCompleteBatch { get; private set; }
        public int CountSent { get; private set; }
        public int CountVerify { get; private set; }
        public int CountSkip { get; private set; }
        public int CountInvalid { get; private set; }
        public int CountValid { get; private set; }
        /// <summary>
        /// The only count callers may set. CommandFileCreateAudit writes it into the audit row's
        /// RecordCount when BatchRecordCommands builds the commands, so it must be set before that
        /// call.
        /// </summary>
        public int BatchRecordCount { get; set; }

        private ICoreController CoreController { get; set; }
        private cBatchFileSettings BatchFileSettings { get; set; }
        /// <summary>
        /// Null until LoadBatchData assigns it. Reset calls it only when BatchLoaded is true, which
        /// is set after the assignment.
        /// </summary>
        private Action ReleaseLock { get; set; }

        /// <summary>
        /// Keeps any key already set and creates a new GUID string only when the key is empty or
        /// whitespace.
        /// </summary>
        public void SetUpBatchKey()
        {
            if (this.BatchKey.Trim().Length == 0)
            {
                this.BatchKey = System.Guid.NewGuid().ToString();
            }
        }

        /// <summary>
        /// Builds the scratch table name as "WR3FC", then the user name with everything except
        /// letters, digits and underscores removed, then the current tick count. For example
        /// "user_a.b" gives "WR3FCuser_ab" followed by the ticks, and a null user name adds
        /// nothing. The ticks keep repeated loads by the same user on separate tables.
        /// </summary>
        public eLoadFile LoadBatchData(ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            this.CoreController = coreController;
            this.BatchFileSettings = batchFileSettings;
            //
            this.BatchTempTableName = "WR3FC" + Regex.Replace(this.CoreController.CoreControlDetail.User.UserName ?? "", "[^A-Za-z0-9_]", "") + System.DateTime.Now.Ticks.ToString();
            //
            this.SetBatchRecordList();
            // The lock is taken only after the record list exists.
            cBatchLock.Insert(this.CoreController.CoreControlDetail.User.UserID, eModuleType.NACRS, this.BatchFileSettings.CareType, this.BatchFileSettings.InstitutionSystem, this.BatchFileSettings.DateFrom, this.BatchFileSettings.DateTo);
            // Reset releases the lock with these values, kept here: the window's Clear empties
            // BatchFileSettings before it resets this panel.
            long userID = this.CoreController.CoreControlDetail.User.UserID, institution = this.BatchFileSettings.InstitutionSystem;
            string careType = this.BatchFileSettings.CareType, dateFrom = this.BatchFileSettings.DateFrom, dateTo = this.BatchFileSettings.DateTo;
            // The delegate closes over the local copies, not BatchFileSettings, so Delete receives
            // the same six values that Insert used.
            this.ReleaseLock = () => cBatchLock.Delete(userID, eModuleType.NACRS, careType, institution, dateFrom, dateTo);
            // The current count comes from the loaded rows. The total and sent counts come from
            // separate queries over PeriodDateFrom to PeriodDateTo, not DateFrom to DateTo.
            this.SetBatchSummaryCurrent();
            this.SetBatchSummaryTotal();
            this.SetBatchSummarySent();
            //
            this.BatchLoaded = true;
            //
            return this.SyncBatchSummary();
        }

        /// <summary>
        /// Replaces the settings, then refreshes the scratch table from the live status before
        /// recounting. It returns Fail if LoadBatchData has not completed.
        /// </summary>
        public eLoadFile SyncBatchData(cBatchFileSettings batchFileSettings)
        {
            this.BatchFileSettings = batchFileSettings;
            this.SetBatchRecordSync();
            return this.SyncBatchSummary();
        }

        /// <summary>
        /// Syncs first so the invalid count reflects the latest status. CountValid is the batch
        /// size minus the invalid count: 120 current and 7 invalid show 113. When EditLibrary
        /// matches none of the three branches, the invalid query has no filter, so every row counts
        /// as invalid and valid becomes 0.
        /// </summary>
        public void SetBatchValidCount()
        {
            this.SetBatchRecordSync();
            //
            this.CountInvalid = 0;
            string cmdText = this.BatchSummaryInvalidSQL();
            if (cmdText.Trim().Length > 0)
            {
                ICommand cmd = new cCommand(eCommandType.TextStatement, cmdText, "");
                using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(cmd))
                {
                    // Reads only the first cell of the first row, the count(...) result, and turns
                    // its text into an integer.
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        this.CountInvalid = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
                    }
                }
            }
            this.CountValid = this.CountCurrentBatch - this.CountInvalid;
            this.lblCountInvalid.Text = this.CountInvalid.ToString();
            this.lblCountVerify.Text = this.CountValid.ToString();
        }

        public DataSet GetBatchFileContent()
        {
            int useGrouper = 1;
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey.CACS_Grouper == eCDKeyPermission.FULL)
            {
                useGrouper = 0;
            }
            // The next abstract number is computed from the configured number, the institution and
            // the period dates, and is passed as @abstractNumberI.
            int abstractNumberS = cGetNextAbstractNumberNACRS.Execute(this.BatchFileSettings.AbstractNumber, this.BatchFileSettings.InstitutionSystem, BatchFileSettings.PeriodDateFrom, BatchFileSettings.PeriodDateTo);
            // The procedure name is chosen per BatchYear, so each batch year can use its own
            // procedure.
            string storedProcedure = cGetStoredProcedureNameNACRS.Execute("Submit_CIHI2", this.BatchFileSettings.BatchYear);
            //
            ICommand cmd = new cCommand(eCommandType.StoredProcedure, storedProcedure, "", 3600);
            cmd.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, this.BatchTempTableName));
            // @province is the first character of InstitutionDisplay.
            cmd.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(this.BatchFileSettings.InstitutionDisplay, 1)));
            cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
            cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.BatchFileSettings.BatchYear));
            cmd.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, this.BatchFileSettings.BatchPeriod));
            cmd.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.DateFrom));
            cmd.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.DateTo));
            cmd.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.CareType));
            cmd.Parameters.Include(new cParameter("@abstractNumberI", ParameterDirection.Input, DbType.Int32, 0, abstractNumberS));
            cmd.Parameters.Include(new cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.LORLANIXCoder));
            cmd.Parameters.Include(new cParameter("@editLibrary", ParameterDirection.Input, DbType.Int32, 0, (int)this.BatchFileSettings.EditLibrary));
            cmd.Parameters.Include(new cParameter("@useGrouper", ParameterDirection.Input, DbType.Int32, 0, useGrouper));
            return cDataAccess.GetInstance().RetrieveStatement(cmd);
        }

        /// <summary>
        /// Builds the commands but does not run them. Each one acts only on W3_FileCreateRecordList
        /// rows with LayoutType 137 for this institution, batch year and period. The assessment
        /// update comes before the insert, so records with an assessment row are updated and those
        /// without one gain a row; either way every listed record ends with SubmissionLevelCode
        /// 3472.
        /// </summary>
        public ICommands BatchRecordCommands()
        {
            cCommands cmds = new cCommands();
            cmds.Include(this.CommandStatusComplete());
            cmds.Include(this.CommandStatus());
            cmds.Include(this.CommandAbstract());
            cmds.Include(this.CommandAssessment());
            cmds.Include(this.CommandAssessmentInsert());
            cmds.Include(this.CommandFileCreateHistory());
            cmds.Include(this.CommandFileCreateAudit());
            return cmds;
        }

        /// <summary>
        /// The labels are always updated. The message and the Explorer window appear only when the
        /// folder is not blank.
        /// </summary>
        public void DisplayCreatedFiles(string fileFolder, string fileCIHI)
        {
            this.lblFileLocationCIHI.Text = fileCIHI;
            this.lblFileLocationCIHI.Tag = fileFolder;
            //
            StringBuilder message = new StringBuilder();
            if (fileFolder.Trim().Length > 0)
            {
                message.AppendLine(this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.FileCreated]);
                message.AppendLine(fileCIHI);
                cShowMessageWindow.Execute(eMessageType.Warning, message.ToString());
                this.ShowFileExplorer(fileFolder);
            }
        }

        /// <summary>
        /// The temp table is dropped before Initialize runs, because DropBatchDataTableSQL reads
        /// BatchTempTableName and Initialize blanks it. Swapping the two calls would leave the
        /// table in place.
        /// </summary>
        public void Reset()
        {
            if (this.BatchLoaded == true)
            {
                this.ClearFileCreateRecordList();
                this.ReleaseLock();
            }
            this.DropBatchTempTableName();
            this.Initialize();
        }

        /// <summary>
        /// Used by the constructor and by Reset. It clears the batch state and counts and puts
        /// "TBD" back on the count labels, but leaves CoreController, BatchFileSettings and
        /// ReleaseLock as they are.
        /// </summary>
        private void Initialize()
        {
            this.BatchLoaded = false;
            this.BatchKey = "";
            this.BatchTempTableName = "";
            this.BatchDataSet = null;
            this.CountCurrentBatch = 0;
            this.CountSent = 0;
            this.CountCompleteBatch = 0;
            this.CountVerify = 0;
            this.CountSkip = 0;
            this.CountInvalid = 0;
            this.CountValid = 0;
            this.BatchRecordCount = 0;
            //
            this.lblCountCurrent.Text = "TBD";
            this.lblCountSent.Text = "TBD";
            this.lblCountFull.Text = "TBD";
            this.lblCountInvalid.Text = "TBD";
            this.lblCountVerify.Text = "TBD";
            this.lblFileLocationCIHI.Text = "";
            this.lblFileLocationCIHI.Tag = "";
        }

        /// <summary>
        /// Recomputes the verify and skip counts, then lets CheckBatchRecordCount choose the
        /// outcome.
        /// </summary>
        private eLoadFile SyncBatchSummary()
        {
            if (this.BatchLoaded == false)
            {
                return eLoadFile.Fail;
            }
            //
            this.SetBatchSummaryVerify();
            return this.CheckBatchRecordCount();
        }

        private void SetBatchRecordList()
        {
            string storedProcedure = cGetStoredProcedureNameNACRS.Execute("Submit_Load2", this.BatchFileSettings.BatchYear);
            ICommand cmd = new cCommand(eCommandType.StoredProcedure, storedProcedure);
            cmd.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, this.BatchTempTableName));
            cmd.Parameters.Include(new cParameter("@includeSubmit", ParameterDirection.Input, DbType.Int32, 0, cCommonMethods.ParseInteger(this.BatchFileSettings.IncludeSubmitted)));
            cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
            cmd.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.DateFrom));
            cmd.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.DateTo));
            cmd.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.CareType));
            this.BatchDataSet = cDataAccess.GetInstance().RetrieveStatement(cmd);
        }

        /// <summary>
        /// Does nothing when there is no scratch table name yet.
        /// </summary>
        private void SetBatchRecordSync()
        {
            string cmdText = this.SyncBatchDataSQL();
            if (cmdText.Trim().Length == 0)
            {
                return;
            }
            ICommand cmd = new cCommand(eCommandType.TextStatement, cmdText, "");
            cDataAccess.GetInstance().ExecuteStatement(cmd);
        }

        private void SetBatchSummaryCurrent()
        {
            // The count is the number of rows the load procedure returned, or 0 when it returned
            // no data set; CheckBatchRecordCount then returns Fail.
            this.CountCurrentBatch = this.BatchDataSet == null ? 0 : this.BatchDataSet.Tables[0].Rows.Count;
            this.lblCountCurrent.Text = this.CountCurrentBatch.ToString();
        }

        /// <summary>
        /// Starts at 0, so a missing or empty result shows 0. It counts the period's records whose
        /// IsFileCreate is 4002 or 4003; CommandStatus writes 4003, so records marked by earlier
        /// submissions are counted here.
        /// </summary>
        private void SetBatchSummarySent()
        {
            this.CountSent = 0;
            string cmdText = this.BatchSummarySentSQL();
            if (cmdText.Trim().Length > 0)
            {
                ICommand cmd = new cCommand(eCommandType.TextAdHocQuery, cmdText, "");
                cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
                cmd.Parameters.Include(new cParameter("@batFrom", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.PeriodDateFrom));
                cmd.Parameters.Include(new cParameter("@batTo", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.PeriodDateTo));
                using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(cmd))
                {
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        this.CountSent = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
                    }
                }
            }
            this.lblCountSent.Text = this.CountSent.ToString();
        }

        /// <summary>
        /// Uses the same filter as the sent count but without the IsFileCreate test, so for one
        /// period the sent count cannot exceed this total.
        /// </summary>
        private void SetBatchSummaryTotal()
        {
            this.CountCompleteBatch = 0;
            string cmdText = this.BatchSummaryTotalSQL();
            if (cmdText.Trim().Length > 0)
            {
                ICommand cmd = new cCommand(eCommandType.TextAdHocQuery, cmdText, "");
                cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
                cmd.Parameters.Include(new cParameter("@batFrom", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.PeriodDateFrom));
                cmd.Parameters.Include(new cParameter("@batTo", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.PeriodDateTo));
                using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(cmd))
                {
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        this.CountCompleteBatch = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
                    }
                }
            }
            this.lblCountFull.Text = this.CountCompleteBatch.ToString();
        }

        /// <summary>
        /// CountVerify starts as the whole batch. When CompleteReVerify is false it becomes the
        /// result of the invalid-row query instead. CountSkip is the difference: 50 current and a
        /// query result of 8 give Verify 8 and Skip 42, while with CompleteReVerify true they give
        /// Verify 50 and Skip 0.
        /// </summary>
        private void SetBatchSummaryVerify()
        {
            this.CountVerify = this.CountCurrentBatch;
            if (this.BatchFileSettings.CompleteReVerify == false)
            {
                string cmdText = this.BatchSummaryInvalidSQL();
                if (cmdText.Trim().Length > 0)
                {
                    ICommand cmd = new cCommand(eCommandType.TextStatement, cmdText, "");
                    using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(cmd))
                    {
                        if (ds != null && ds.Tables[0].Rows.Count > 0)
                        {
                            this.CountVerify = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
                        }
                    }
                }
            }            
            this.CountSkip = this.CountCurrentBatch - this.CountVerify;
        }

        /// <summary>
        /// A null data set returns Fail before any message is shown. The zero-row cases then differ
        /// by IsFileCreate.
        /// </summary>
        private eLoadFile CheckBatchRecordCount()
        {
            if (this.BatchDataSet == null)
            {
                return eLoadFile.Fail; // critical error, do not proceed
            }
            // With file creation on and no rows, the user chooses between a period closure file
            // (CloseFile) and stopping (No).
            if (this.BatchFileSettings.IsFileCreate && this.CountCurrentBatch == 0)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "There are no records to submit for the selected period. Would you like to create a period closure file?") == eMessageResponse.Yes)
                {
                    return eLoadFile.CloseFile; // close the file
                }
                else
                {
                    return eLoadFile.No; // exit without creating file
                }
            }
            // Reached only when file creation is off; it warns and returns No.
            if (this.CountCurrentBatch == 0)
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "There are no records that match the selected criteria");
                return eLoadFile.No; // exit without creating file
            }
            return eLoadFile.Yes; // create file containing records
        }

        /// <summary>
        /// Deletes this batch's W3_FileCreateRecordList rows, using the institution, batch year and
        /// period from the current settings. Reset calls it only after a load.
        /// </summary>
        private void ClearFileCreateRecordList()
        {            
            string cmdText = this.ClearFileCreateRecordListSQL();
            if (cmdText.Trim().Length > 0)
            {
                ICommand cmd = new cCommand(eCommandType.TextAdHocQuery, cmdText, "");
                cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
                cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.BatchFileSettings.BatchYear));
                cmd.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, this.BatchFileSettings.BatchPeriod));
                cDataAccess.GetInstance().ExecuteStatement(cmd);
            }
        }

        /// <summary>
        /// Skipped when there is no scratch table name, so calling Reset before any load issues no
        /// SQL.
        /// </summary>
        private void DropBatchTempTableName()
        {
            string cmdText = this.DropBatchDataTableSQL();
            if (cmdText.Trim().Length == 0)
            {
                return;
            }
            ICommand cmd = new cCommand(eCommandType.TextStatement, cmdText, "");
            cDataAccess.GetInstance().ExecuteStatement(cmd);
        }

        private void ShowFileExplorer(string folder)
        {
            cShowWindowsExplorer.Execute(folder);
        }

        /// <summary>
        /// Copies each record's status into the scratch table as 0, 4 or 3. For IsValid, 3981,
        /// 3984, 3985 and 3986 become 0; 3982, 3987 and 4007 become 4; anything else becomes 3. A
        /// null is replaced by 3983, which no arm lists, so it also becomes 3. For IsCustomValid,
        /// 3988 and 4010 become 0, 3989 becomes 4, and anything else, including a null replaced by
        /// 3990, becomes 3. The inner join means rows with no VH_Status row keep their previous
        /// values.
        /// </summary>
        private string SyncBatchDataSQL()
        {
            if (this.BatchTempTableName.Trim().Length == 0)
            {
                return "";
            }
            StringBuilder cmdText = new StringBuilder();
            cmdText.Append(" update tn set IsValid = (case isnull(s.IsValid, 3983) when 3981 then 0 when 3984 then 0 when 3985 then 0 when 3986 then 0 when 3982 then 4 when 3987 then 4 when 4007 then 4 else 3 end), ");
            cmdText.Append(" IsCustomValid = (case isnull(s.IsCustomValid, 3990) when 3988 then 0 when 4010 then 0 when 3989 then 4 else 3 end) ");
            cmdText.Append(" from [");
            cmdText.Append(this.BatchTempTableName);
            cmdText.Append("] tn with (nolock) inner join VH_Status s with (nolock) on tn.RecordID = s.RecordID ");
            return cmdText.ToString();
        }

        private string BatchSummarySentSQL()
        {
            StringBuilder cmdText = new StringBuilder();
            cmdText.Append(" select count(r.RecordID) ");
            cmdText.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
            // Only non-profile, non-deleted records with AppType 30000 are counted, and only when
            // IsLiteSubmit is null, 0 or 4552, the value CommandStatus writes.
            cmdText.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 and (r.IsDelete is null or r.IsDelete = 0) and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552)) ");
            cmdText.Append(" and s.IsFileCreate in (4002, 4003) ");
            cmdText.Append(" and v.InstitutionNumber = @institution and v.AdmitDate between @batFrom and @batTo ");
            return cmdText.ToString();
        }

        private string BatchSummaryTotalSQL()
        {
            StringBuilder cmdText = new StringBuilder();
            cmdText.Append(" select count(r.RecordID) ");
            cmdText.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
            cmdText.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 and (r.IsDelete is null or r.IsDelete = 0) and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552))");
            cmdText.Append(" and v.InstitutionNumber = @institution and v.AdmitDate between @batFrom and @batTo ");
            return cmdText.ToString();
        }

        /// <summary>
        /// Counts scratch rows marked 3, the value SyncBatchDataSQL writes for statuses its case
        /// lists do not name. EditLibrary chooses whether the system column, the custom column or
        /// either one is checked.
        /// </summary>
        private string BatchSummaryInvalidSQL()
        {
            if (this.BatchTempTableName.Trim().Length == 0)
            {
                return "";
            }
            StringBuilder cmdText = new StringBuilder();
            cmdText.Append(" select count(RecordID) from [");
            cmdText.Append(this.BatchTempTableName);
            cmdText.Append("] ");
            if (this.BatchFileSettings.EditLibrary == eEditLibrary.Both)
            {
                cmdText.Append(" where IsValid = 3 or IsCustomValid = 3 ");
            }
            else if (this.BatchFileSettings.EditLibrary == eEditLibrary.System)
            {
                cmdText.Append(" where IsValid = 3 ");
            }
            else if (this.BatchFileSettings.EditLibrary == eEditLibrary.Custom)
            {
                cmdText.Append(" where IsCustomValid = 3 ");
            }
            return cmdText.ToString();
        }

        /// <summary>
        /// Moves IsComplete to 3995 only from 3994, 3996 or 3997; other values stay as they are.
        /// </summary>
        private ICommand CommandStatusComplete()
        {
            StringBuilder cmdText = new StringBuilder();
            cmdText.Append(" update s set s.IsComplete = 3995 ");
            cmdText.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
            cmdText.Append(" where s.IsComplete in (3994,3996,3997) and l.LayoutType = 137 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");
            ICommand cmd = new cCommand(eCommandType.TextAdHocQuery, cmdText.ToString(), "");
            cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
            cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.BatchFileSettings.BatchYear));
            cmd.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, this.BatchFileSettings.BatchPeriod));
            return cmd;
        }

        private ICommand CommandStatus()
        {
            StringBuilder cmdText = new StringBuilder();
            // Style 111 formats today's date as yyyy/mm/dd. The same rows also get IsFileCreate
            // 4003 and IsLiteSubmit 4552, which the sent count and the count filters test for.
            cmdText.Append(" update s set s.IsFileCreate = 4003, s.IsLiteSubmit = 4552, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
            cmdText.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
            cmdText.Append(" where l.LayoutType = 137 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");
            ICommand cmd = new cCommand(eCommandType.TextAdHocQuery, cmdText.ToString(), "");
            cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
            cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.BatchFileSettings.BatchYear));
            cmd.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, this.BatchFileSettings.BatchPeriod));
            return cmd;
        }

        /// <summary>
        /// Copies the batch year, period and abstract number from each list row onto the abstract;
        /// the period comes from the list's BatchPeriodID column, not BatchPeriod.
        /// </summary>
        private ICommand CommandAbstract()
        {
            StringBuilder cmdText = new StringBuilder();
            cmdText.Append(" update a set a.BatchYear = l.BatchYear, a.BatchPeriod = l.BatchPeriodID, a.AbstractNumber = l.AbstractNumber ");
            cmdText.Append(" from NACRS_Abstract a inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID ");
            cmdText.Append(" where l.LayoutType = 137 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");
            ICommand cmd = new cCommand(eCommandType.TextAdHocQuery, cmdText.ToString(), "");
            cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
            cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.BatchFileSettings.BatchYear));
            cmd.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, this.BatchFileSettings.BatchPeriod));
            return cmd;
        }

        private ICommand CommandAssessment()
        {
            StringBuilder cmdText = new StringBuilder();
            cmdText.Append(" update a set a.SubmissionLevelCode = 3472 ");
            cmdText.Append(" from [NACRS_Assessment] a inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID ");
            cmdText.Append(" where l.LayoutType = 137 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");
            ICommand cmd = new cCommand(eCommandType.TextAdHocQuery, cmdText.ToString(), "");
            cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
            cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.BatchFileSettings.BatchYear));
            cmd.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, this.BatchFileSettings.BatchPeriod));
            return cmd;
        }

        /// <summary>
        /// The not exists clause keeps a record that already has an assessment row from getting a
        /// second one.
        /// </summary>
        private ICommand CommandAssessmentInsert()
        {
            StringBuilder cmdText = new StringBuilder();
            cmdText.Append(" insert into NACRS_Assessment (RecordID, SubmissionLevelCode) ");
            cmdText.Append(" select l.RecordID, 3472 ");
            cmdText.Append(" from W3_FileCreateRecordList l left join [NACRS_Assessment] a on l.RecordID = a.RecordID ");
            cmdText.Append(" where l.LayoutType = 137 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");
            cmdText.Append(" and not exists (select 1 from NACRS_Assessment na where na.RecordID = l.RecordID) ");
            ICommand cmd = new cCommand(eCommandType.TextAdHocQuery, cmdText.ToString(), "");
            cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
            cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.BatchFileSettings.BatchYear));
            cmd.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, this.BatchFileSettings.BatchPeriod));
            return cmd;
        }

        /// <summary>
        /// Writes one history row per listed record. The user ID, institution, year and period go
        /// into the text itself rather than into parameters. Style 14 gives hh:mi:ss:mmm, and
        /// varchar(5) keeps only hh:mi.
        /// </summary>
        private ICommand CommandFileCreateHistory()
        {
            StringBuilder cmdText = new StringBuilder();
            cmdText.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
            cmdText.Append(" select [RecordID], 137, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), ");
            cmdText.Append(this.CoreController.CoreControlDetail.User.UserID);
            cmdText.Append(" from W3_FileCreateRecordList where LayoutType = 137 and InstitutionNumber = ");
            cmdText.Append(this.BatchFileSettings.InstitutionSystem);
            cmdText.Append(" and BatchYear = ");
            cmdText.Append(cCommonMethods.ParseInteger(this.BatchFileSettings.BatchYear));
            cmdText.Append(" and BatchPeriod = ");
            cmdText.Append(cCommonMethods.FormatVarchar(this.BatchFileSettings.BatchPeriod));
            return new cCommand(eCommandType.TextStatement, cmdText.ToString(), "");
        }

        /// <summary>
        /// Writes one audit row with a new GUID each time the command is built. AppType is 30000,
        /// FileType is 137, CareType is an empty string and IsReSet is 0. The file name comes from
        /// GetFileName(0), and RecordCount is whatever BatchRecordCount holds at build time.
        /// </summary>
        private ICommand CommandFileCreateAudit()
        {
            StringBuilder cmdText = new StringBuilder();
            cmdText.Append("insert into\tAUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber],[RecordCount]) values('");
            cmdText.Append(System.Guid.NewGuid());
            cmdText.Append("',");
            cmdText.Append(30000);
            cmdText.Append(",");
            cmdText.Append(137);
            cmdText.Append(",");
            cmdText.Append("''");
            cmdText.Append(",");
            cmdText.Append("0");
            cmdText.Append(",");
            cmdText.Append(this.BatchFileSettings.InstitutionSystem);
            cmdText.Append(",");
            cmdText.Append(cCommonMethods.FormatVarchar(this.BatchFileSettings.InstitutionDisplay));
            cmdText.Append(",");
            cmdText.Append(cCommonMethods.ParseInteger(this.BatchFileSettings.BatchYear));
            cmdText.Append(",");
            cmdText.Append(cCommonMethods.FormatVarchar(this.BatchFileSettings.BatchPeriod));
            cmdText.Append(",");
            cmdText.Append(cCommonMethods.FormatVarchar(this.BatchFileSettings.DateFrom));
            cmdText.Append(",");
            cmdText.Append(cCommonMethods.FormatVarchar(this.BatchFileSettings.DateTo));
            cmdText.Append(",");
            cmdText.Append(cCommonMethods.FormatVarchar(this.BatchFileSettings.GetFileName(0)));
            cmdText.Append(",");
            cmdText.Append("getdate(), ");
            cmdText.Append(this.CoreController.CoreControlDetail.User.UserID);
            cmdText.Append(",");
            cmdText.Append(this.BatchRecordCount);
            cmdText.Append(")");
            return new cCommand(eCommandType.TextStatement, cmdText.ToString(), "");
        }

        /// <summary>
        /// The same filter the command builders use, so it deletes exactly the rows they act on.
        /// </summary>
        private string ClearFileCreateRecordListSQL()
        {
            StringBuilder cmdText = new StringBuilder();
            cmdText.Append(" delete [dbo].[W3_FileCreateRecordList] where [LayoutType] = 137 and [InstitutionNumber] = @institution and [BatchYear] = @batchYear and [BatchPeriod] = @batchPeriod");
            return cmdText.ToString();
        }
        
        /// <summary>
        /// Looks the name up in sysobjects as a user table before dropping it, so a table that is
        /// already gone causes no error.
        /// </summary>
        private string DropBatchDataTableSQL()
        {
            if (this.BatchTempTableName.Trim().Length == 0)
            {
                return "";
            }
            StringBuilder cmdText = new StringBuilder();
            cmdText.Append(" if exists (select * from dbo.sysobjects where id = object_id(N'[");
            cmdText.Append(this.BatchTempTableName);
            cmdText.Append("]') and OBJECTPROPERTY(id, N'IsUserTable') = 1) ");
            cmdText.Append(" drop table [");
            cmdText.Append(this.BatchTempTableName);
            cmdText.Append("] ");
            return cmdText.ToString();
        }

        /// <summary>
        /// The Tag holds the folder set by DisplayCreatedFiles, or the empty string set by
        /// Initialize.
        /// </summary>
        private void lblFileLocationCIHI_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.lblFileLocationCIHI.Tag is string)
            {
                this.ShowFileExplorer((string)this.lblFileLocationCIHI.Tag);
            }
        }

        #region Dispose Code

        /// <summary>
        /// Frees the designer container when called with disposing true; the base class then
        /// disposes the child labels.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }    
            base.Dispose( disposing );
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// Lays out value labels in a left column at x 8 or 9 with their descriptions at x 56, plus
        /// the file location link below them. Every count label starts as "TBD", matching
        /// Initialize.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFileDescCIHI = new System.Windows.Forms.Label();
            this.lblCountInvalid = new System.Windows.Forms.Label();
            this.lblCountInvalidDesc = new System.Windows.Forms.Label();
            this.lblFileLocationCIHI = new System.Windows.Forms.LinkLabel();
            this.lblCountSent = new System.Windows.Forms.Label();
            this.lblCountCurrent = new System.Windows.Forms.Label();
            this.lblCountFull = new System.Windows.Forms.Label();
            this.lblCountVerify = new System.Windows.Forms.Label();
            this.lblCountSentDesc = new System.Windows.Forms.Label();
            this.lblCountVerifyDesc = new System.Windows.Forms.Label();
            this.lblCountCurrentDesc = new System.Windows.Forms.Label();
            this.lblCountFullDesc = new System.Windows.Forms.Label();

            this.SuspendLayout();
            // 
            // lblFileDescCIHI
            // 
            this.lblFileDescCIHI.AutoSize = true;
            this.lblFileDescCIHI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileDescCIHI.Location = new System.Drawing.Point(9, 147);
            this.lblFileDescCIHI.Name = "lblFileDescCIHI";
            this.lblFileDescCIHI.Size = new System.Drawing.Size(113, 13);
            this.lblFileDescCIHI.TabIndex = 30;
            this.lblFileDescCIHI.Text = "CIHI File Location:";
            // 
            // lblCountInvalid
            // 
            this.lblCountInvalid.AutoSize = true;
            this.lblCountInvalid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountInvalid.Location = new System.Drawing.Point(8, 87);
            this.lblCountInvalid.Name = "lblCountInvalid";
            this.lblCountInvalid.Size = new System.Drawing.Size(32, 13);
            this.lblCountInvalid.TabIndex = 27;
            this.lblCountInvalid.Text = "TBD";
            // 
            // lblCountInvalidDesc
            // 
            this.lblCountInvalidDesc.AutoSize = true;
            this.lblCountInvalidDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountInvalidDesc.Location = new System.Drawing.Point(56, 87);
            this.lblCountInvalidDesc.Name = "lblCountInvalidDesc";
            this.lblCountInvalidDesc.Size = new System.Drawing.Size(160, 13);
            this.lblCountInvalidDesc.TabIndex = 26;
            this.lblCountInvalidDesc.Text = "- Invalid (Is Valid is E or N)";
            // 
            // lblFileLocationCIHI
            // 
            this.lblFileLocationCIHI.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblFileLocationCIHI.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileLocationCIHI.Location = new System.Drawing.Point(8, 169);
            this.lblFileLocationCIHI.Name = "lblFileLocationCIHI";
            this.lblFileLocationCIHI.Size = new System.Drawing.Size(248, 59);
            this.lblFileLocationCIHI.TabIndex = 25;
            this.lblFileLocationCIHI.TabStop = true;
            this.lblFileLocationCIHI.Text = "File Location";
            // 
            // lblCountSent
            // 
            this.lblCountSent.AutoSize = true;
            this.lblCountSent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountSent.Location = new System.Drawing.Point(9, 35);
            this.lblCountSent.Name = "lblCountSent";
            this.lblCountSent.Size = new System.Drawing.Size(32, 13);
            this.lblCountSent.TabIndex = 24;
            this.lblCountSent.Text = "TBD";
            // 
            // lblCountCurrent
            // 
            this.lblCountCurrent.AutoSize = true;
            this.lblCountCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountCurrent.Location = new System.Drawing.Point(8, 9);
            this.lblCountCurrent.Name = "lblCountCurrent";
            this.lblCountCurrent.Size = new System.Drawing.Size(32, 13);
            this.lblCountCurrent.TabIndex = 23;
            this.lblCountCurrent.Text = "TBD";
            // 
            // lblCountFull
            // 
            this.lblCountFull.AutoSize = true;
            this.lblCountFull.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountFull.Location = new System.Drawing.Point(8, 61);
            this.lblCountFull.Name = "lblCountFull";
            this.lblCountFull.Size = new System.Drawing.Size(32, 13);
            this.lblCountFull.TabIndex = 22;
            this.lblCountFull.Text = "TBD";
            // 
            // lblCountVerify
            // 
            this.lblCountVerify.AutoSize = true;
            this.lblCountVerify.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountVerify.Location = new System.Drawing.Point(8, 111);
            this.lblCountVerify.Name = "lblCountVerify";
            this.lblCountVerify.Size = new System.Drawing.Size(32, 13);
            this.lblCountVerify.TabIndex = 21;
            this.lblCountVerify.Text = "TBD";
            // 
            // lblCountSentDesc
            // 
            this.lblCountSentDesc.AutoSize = true;
            this.lblCountSentDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountSentDesc.Location = new System.Drawing.Point(56, 35);
            this.lblCountSentDesc.Name = "lblCountSentDesc";
            this.lblCountSentDesc.Size = new System.Drawing.Size(187, 13);
            this.lblCountSentDesc.TabIndex = 20;
            this.lblCountSentDesc.Text = "- Already Sent (In Previous File)";
            // 
            // lblCountVerifyDesc
            // 
            this.lblCountVerifyDesc.AutoSize = true;
            this.lblCountVerifyDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountVerifyDesc.Location = new System.Drawing.Point(56, 111);
            this.lblCountVerifyDesc.Name = "lblCountVerifyDesc";
            this.lblCountVerifyDesc.Size = new System.Drawing.Size(168, 13);
            this.lblCountVerifyDesc.TabIndex = 19;
            this.lblCountVerifyDesc.Text = "- Verified (Is Valid is W or Y)";
            // 
            // lblCountCurrentDesc
            // 
            this.lblCountCurrentDesc.AutoSize = true;
            this.lblCountCurrentDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountCurrentDesc.Location = new System.Drawing.Point(56, 9);
            this.lblCountCurrentDesc.Name = "lblCountCurrentDesc";
            this.lblCountCurrentDesc.Size = new System.Drawing.Size(93, 13);
            this.lblCountCurrentDesc.TabIndex = 18;
            this.lblCountCurrentDesc.Text = "- Current Batch";
            // 
            // lblCountFullDesc
            // 
            this.lblCountFullDesc.AutoSize = true;
            this.lblCountFullDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountFullDesc.Location = new System.Drawing.Point(56, 61);
            this.lblCountFullDesc.Name = "lblCountFullDesc";
            this.lblCountFullDesc.Size = new System.Drawing.Size(109, 13);
            this.lblCountFullDesc.TabIndex = 17;
            this.lblCountFullDesc.Text = "- Full Batch Count";
            
            // 
            // FC_NACRS2_CIHI_SubmitData
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblFileDescCIHI);
            this.Controls.Add(this.lblCountInvalid);
            this.Controls.Add(this.lblCountInvalidDesc);
            this.Controls.Add(this.lblFileLocationCIHI);
            this.Controls.Add(this.lblCountSent);
            this.Controls.Add(this.lblCountCurrent);
            this.Controls.Add(this.lblCountFull);
            this.Controls.Add(this.lblCountVerify);
            this.Controls.Add(this.lblCountSentDesc);
            this.Controls.Add(this.lblCountVerifyDesc);
            this.Controls.Add(this.lblCountCurrentDesc);
            this.Controls.Add(this.lblCountFullDesc);
        
            this.Name = "FC_NACRS2_CIHI_SubmitData";
            this.Size = new System.Drawing.Size(264, 241);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
