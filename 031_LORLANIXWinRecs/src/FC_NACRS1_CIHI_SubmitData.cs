/*
 * Runs one batch-submission pass as a panel that loads matching records into a per-user scratch
 * table, shows the batch counts, and produces the data and follow-up commands for the submit file.
 * LoadBatchData must run first. It names the scratch table, fills it through a stored procedure,
 * takes a batch lock, fills the summary labels and sets BatchLoaded. SyncBatchData,
 * SetBatchValidCount, GetBatchFileContent and BatchRecordCommands all work from that table and
 * from the stored BatchFileSettings. Reset undoes the load: it clears the record list, releases
 * the lock, drops the scratch table and returns every count and label to its empty state.
 */
namespace LORLANIX.WinRecs
{
    using System;
    using System.Data;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.ComponentModel;
    using System.Windows.Forms;

    using LORLANIX.Common;
    using LORLANIX.Utility;
    using LORLANIX.DataAccess;
    using LORLANIX.FileCreate;
    using LORLANIX.ClassInterfaces;

    /// <summary>
    /// User control holding one loaded batch at a time. Its state lives in the properties below and
    /// is valid only between LoadBatchData and Reset.
    /// </summary>
    public class FC_NACRS1_CIHI_SubmitData : UserControl
    {
        /// <summary>
        /// Designer container; Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Each numeric label is paired with a "Desc" caption label. Initialize writes "TBD" into
        /// the numeric ones.
        /// </summary>
        private Label lblFileDescCIHI;
        private Label lblCountInvalid;
        private Label lblCountInvalidDesc;
        private LinkLabel lblFileLocationCIHI;
        private Label lblCountSent;
        private Label lblCountCurrent;
        private Label lblCountFull;
        private Label lblCountVerify;
        private Label lblCountSentDesc;
        private Label lblCountVerifyDesc;
        private Label lblCountCurrentDesc;
        private Label lblCountFullDesc;

        public FC_NACRS1_CIHI_SubmitData()
            : base()
        {
            // The designer call must come first: Initialize writes label Text, and the labels are
            // null until InitializeComponent creates them.
            InitializeComponent();

            this.Initialize();

            // The link's Tag holds the output folder set by DisplayCreatedFiles, which the click
            // handler opens.
            this.lblFileLocationCIHI.LinkClicked += new LinkLabelLinkClickedEventHandler(lblFileLocationCIHI_LinkClicked);
        }

        /// <summary>
        /// True only after a successful LoadBatchData. Reset checks it before touching the lock and
        /// the record list, and SyncBatchSummary returns Fail while it is false.
        /// </summary>
        public bool BatchLoaded { get; private set; }
        /// <summary>
        /// Never null once the constructor has run, because Initialize sets it to an empty string;
        /// SetUpBatchKey relies on that when it calls Trim.
        /// </summary>
        public string BatchKey { get; private set; }
        /// <summary>
        /// Name of the scratch table for this load. It is embedded between square brackets in the
        /// text SQL below, and an empty name makes those builders return an empty string, which
        /// turns their callers into no-ops.
        /// </summary>
        public string BatchTempTableName { get; private set; }
        /// <summary>
        /// Rows returned by the load procedure. Its first table's row count becomes
        /// CountCurrentBatch, and a null set makes CheckBatchRecordCount return Fail.
        /// </summary>
        public DataSet BatchDataSet { get; private set; }

        /// <summary>
        /// Batch counters. They are set by the summary methods and are all zeroed by Initialize.
        /// </summary>
        public int CountCurrentBatch { get; private set; }
        public int CountCompleteBatch { get; private set; }
        public int CountSent { get; private set; }
        public int CountVerify { get; private set; }
        public int CountSkip { get; private set; }
        public int CountInvalid { get; private set; }
        public int CountValid { get; private set; }
        /// <summary>
        /// The only counter the caller sets. CommandFileCreateAudit writes its value into the audit
        /// SQL text when the command is built, so set it before calling BatchRecordCommands.
        /// </summary>
        public int BatchRecordCount { get; set; }

        /// <summary>
        /// Set by LoadBatchData; the user's ID and name and the string resources come from here.
        /// </summary>
        private ICoreController CoreController { get; set; }
        /// <summary>
        /// Replaced by LoadBatchData and SyncBatchData. Every query and command reads its
        /// institution, dates and batch year/period at the moment it is built.
        /// </summary>
        private cBatchFileSettings BatchFileSettings { get; set; }
        /// <summary>
        /// Null until LoadBatchData assigns the lock-release delegate, which is why Reset calls it
        /// only when BatchLoaded is true.
        /// </summary>
        private System.Action ReleaseLock { get; set; }

        public void SetUpBatchKey()
        {
            // Keeps an existing key, so repeated calls within one load return the same GUID. After
            // Reset empties the key, the next call creates a fresh one.
            if (this.BatchKey.Trim().Length == 0)
            {
                this.BatchKey = System.Guid.NewGuid().ToString();
            }
        }

        public eLoadFile LoadBatchData(ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            this.CoreController = coreController;
            this.BatchFileSettings = batchFileSettings;

            // Keeps only letters, digits and underscores from the user name (null becomes empty)
            // and appends the current tick count. For example, user "j.doe-2" gives "WR3FCjdoe2"
            // followed by the ticks. This keeps the name usable inside the bracketed table
            // references and separates repeated loads by the same user.
            this.BatchTempTableName = "WR3FC" + Regex.Replace(this.CoreController.CoreControlDetail.User.UserName ?? "", "[^A-Za-z0-9_]", "") + System.DateTime.Now.Ticks.ToString();

            // The scratch table must be filled before the summaries, because
            // SetBatchSummaryCurrent counts the rows this call stores in BatchDataSet.
            this.SetBatchRecordList();

            // Locks this user, care type, institution and date range; the delegate built next
            // removes the same entry.
            cBatchLock.Insert(this.CoreController.CoreControlDetail.User.UserID, eModuleType.NACRS, this.BatchFileSettings.CareType, this.BatchFileSettings.InstitutionSystem, this.BatchFileSettings.DateFrom, this.BatchFileSettings.DateTo);
            // Reset releases the lock with these values, kept here: the window's Clear empties
            // BatchFileSettings before it resets this panel.
            long userID = this.CoreController.CoreControlDetail.User.UserID, institution = this.BatchFileSettings.InstitutionSystem;
            string careType = this.BatchFileSettings.CareType, dateFrom = this.BatchFileSettings.DateFrom, dateTo = this.BatchFileSettings.DateTo;
            this.ReleaseLock = () => cBatchLock.Delete(userID, eModuleType.NACRS, careType, institution, dateFrom, dateTo);

            this.SetBatchSummaryCurrent();
            this.SetBatchSummaryTotal();
            this.SetBatchSummarySent();

            // Must be set before SyncBatchSummary, which returns Fail while BatchLoaded is false.
            this.BatchLoaded = true;

            return this.SyncBatchSummary();
        }

        /// <summary>
        /// Reuses the existing scratch table: it only re-maps the status codes from VH_Status and
        /// recomputes the verify counts. It returns Fail if no batch has been loaded.
        /// </summary>
        public eLoadFile SyncBatchData(cBatchFileSettings batchFileSettings)
        {
            this.BatchFileSettings = batchFileSettings;

            this.SetBatchRecordSync();

            return this.SyncBatchSummary();
        }

        /// <summary>
        /// Refreshes the status mapping, then counts the invalid rows. CountValid is
        /// CountCurrentBatch minus that count; for example, 120 current and 15 invalid gives 105.
        /// The verify label shows CountValid here, while SyncBatchSummary sets the separate
        /// CountVerify property.
        /// </summary>
        public void SetBatchValidCount()
        {
            this.SetBatchRecordSync();

            this.CountInvalid = 0;
            string sql = this.BatchSummaryInvalidSQL();
            if (sql.Trim().Length > 0)
            {
                cCommand dbCommand = new cCommand(eCommandType.TextStatement, sql, "");
                using (DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(dbCommand))
                {
                    if (dataSet != null && dataSet.Tables[0].Rows.Count > 0)
                    {
                        // The count query returns one row with one column; ParseInteger turns its
                        // text into the number.
                        this.CountInvalid = Common.cCommonMethods.ParseInteger(dataSet.Tables[0].Rows[0][0].ToString());
                    }
                }
            }

            this.CountValid = this.CountCurrentBatch - this.CountInvalid;

            this.lblCountInvalid.Text = this.CountInvalid.ToString();
            this.lblCountVerify.Text = this.CountValid.ToString();
        }

        public DataSet GetBatchFileContent()
        {
            // Fetches the abstract sequence number for the institution and reporting period and
            // passes it to the file procedure as @abstractNumberI.
            int sequence = cGetNextAbstractNumberNACRS.Execute(this.BatchFileSettings.AbstractNumber, this.BatchFileSettings.InstitutionSystem, this.BatchFileSettings.PeriodDateFrom, this.BatchFileSettings.PeriodDateTo);

            // The procedure name is chosen by batch year, so each year can map to its own
            // "Submit_CIHI1" procedure.
            string sp = cGetStoredProcedureNameNACRS.Execute("Submit_CIHI1", this.BatchFileSettings.BatchYear);
            ICommand dbCommand = new cCommand(eCommandType.StoredProcedure, sp, "", 3600);
            dbCommand.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableName));
            // Sends only the first character of InstitutionDisplay as the province; for example,
            // "A1234" sends "A".
            dbCommand.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(this.BatchFileSettings.InstitutionDisplay, 1)));
            dbCommand.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
            dbCommand.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.BatchFileSettings.BatchYear));
            dbCommand.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, this.BatchFileSettings.BatchPeriod));
            dbCommand.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.DateFrom));
            dbCommand.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.DateTo));
            dbCommand.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.CareType));
            dbCommand.Parameters.Include(new cParameter("@abstractNumberI", ParameterDirection.Input, DbType.Int32, 0, sequence));
            dbCommand.Parameters.Include(new cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.LORLANIXCoder));
            dbCommand.Parameters.Include(new cParameter("@editLibrary", ParameterDirection.Input, DbType.Int32, 0, (int)this.BatchFileSettings.EditLibrary));

            // The returned DataSet is not disposed here, so the caller owns it.
            return cDataAccess.GetInstance().RetrieveStatement(dbCommand);
        }

        /// <summary>
        /// Builds the commands that mark the current record list as submitted. Every one of them
        /// joins on or copies from the W3_FileCreateRecordList rows for layout 135 and this
        /// institution, batch year and period. They have to run before Reset, because Reset's
        /// ClearFileCreateRecordList deletes those same rows. Each call also creates a new audit
        /// GUID.
        /// </summary>
        public ICommands BatchRecordCommands()
        {
            cCommands dbCommands = new cCommands();

            dbCommands.Include(this.CommandStatusComplete());
            dbCommands.Include(this.CommandStatus());
            dbCommands.Include(this.CommandAbstract());
            // The update sets the code on records that already have an assessment row; the insert
            // that follows adds a row with the same code for the listed records that have none.
            dbCommands.Include(this.CommandAssessment());
            dbCommands.Include(this.CommandAssessmentInsert());
            dbCommands.Include(this.CommandFileCreateHistory());
            dbCommands.Include(this.CommandFileCreateAudit());

            return dbCommands;
        }

        public void DisplayCreatedFiles(string fileFolder, string fileCIHI)
        {
            // The link shows the file name while the Tag keeps the folder, which is what a later
            // click opens.
            this.lblFileLocationCIHI.Text = fileCIHI;
            this.lblFileLocationCIHI.Tag = fileFolder;

            StringBuilder sb = new StringBuilder();
            // A blank folder still updates the link label, but it shows no message and opens no
            // explorer window.
            if (fileFolder.Trim().Length > 0)
            {
                sb.AppendLine(this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.FileCreated]);
                sb.AppendLine(fileCIHI);
                cShowMessageWindow.Execute(eMessageType.Information, sb.ToString());

                this.ShowFileExplorer(fileFolder);
            }
        }

        /// <summary>
        /// The record list and the lock are handled only after a load, because ReleaseLock is null
        /// before one. The scratch table is dropped in every case: its name is set before the load
        /// procedure runs, and the drop SQL checks that the table exists. Initialize then empties
        /// the name, so a second Reset drops nothing.
        /// </summary>
        public void Reset()
        {
            if (this.BatchLoaded)
            {
                this.ClearFileCreateRecordList();

                this.ReleaseLock();
            }

            this.DropBatchTempTableName();

            this.Initialize();
        }

        /// <summary>
        /// Called from the constructor and from Reset. It zeroes every count and puts "TBD" in the
        /// count labels, so the panel never shows figures from a previous batch.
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

            this.lblCountCurrent.Text = "TBD";
            this.lblCountSent.Text = "TBD";
            this.lblCountFull.Text = "TBD";
            this.lblCountInvalid.Text = "TBD";
            this.lblCountVerify.Text = "TBD";
            this.lblFileLocationCIHI.Text = "";
            this.lblFileLocationCIHI.Tag = "";
        }

        /// <summary>
        /// On success it returns the result of CheckBatchRecordCount; it returns Fail when nothing
        /// is loaded.
        /// </summary>
        private eLoadFile SyncBatchSummary()
        {
            if (!this.BatchLoaded)
            {
                return eLoadFile.Fail;
            }

            this.SetBatchSummaryVerify();

            return this.CheckBatchRecordCount();
        }

        private void SetBatchRecordList()
        {
            // The load procedure creates or fills the named scratch table and returns the batch
            // rows, which are kept in BatchDataSet.
            string sp = cGetStoredProcedureNameNACRS.Execute("Submit_Load1", this.BatchFileSettings.BatchYear);
            cCommand dbCommand = new cCommand(eCommandType.StoredProcedure, sp);
            dbCommand.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, this.BatchTempTableName));
            // IncludeSubmitted is parsed into an integer flag for the procedure.
            dbCommand.Parameters.Include(new cParameter("@includeSubmit", ParameterDirection.Input, DbType.Int32, 0, Common.cCommonMethods.ParseInteger(this.BatchFileSettings.IncludeSubmitted)));
            dbCommand.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
            dbCommand.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.DateFrom));
            dbCommand.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.DateTo));
            dbCommand.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.CareType));

            this.BatchDataSet = cDataAccess.GetInstance().RetrieveStatement(dbCommand);
        }

        private void SetBatchRecordSync()
        {
            string sql = this.SyncBatchDataSQL();
            // Does nothing when there is no scratch table, that is, before a load or after Reset.
            if (sql.Trim().Length == 0)
            {
                return;
            }

            cCommand dbCommand = new cCommand(eCommandType.TextStatement, sql, "");

            cDataAccess.GetInstance().ExecuteStatement(dbCommand);
        }

        private void SetBatchSummaryCurrent()
        {
            // A null data set counts as zero rows rather than throwing.
            this.CountCurrentBatch = this.BatchDataSet == null ? 0 : this.BatchDataSet.Tables[0].Rows.Count;
            this.lblCountCurrent.Text = this.CountCurrentBatch.ToString();
        }

        /// <summary>
        /// Counts records of this institution whose admit date falls in the whole reporting period
        /// (PeriodDateFrom to PeriodDateTo), not only in the selected DateFrom to DateTo range.
        /// </summary>
        private void SetBatchSummarySent()
        {
            this.CountSent = 0;

            string sql = this.BatchSummarySentSQL();
            if (sql.Trim().Length > 0)
            {
                cCommand dbCommand = new cCommand(eCommandType.TextStatement, sql, "");
                dbCommand.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
                dbCommand.Parameters.Include(new cParameter("@batFrom", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.PeriodDateFrom));
                dbCommand.Parameters.Include(new cParameter("@batTo", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.PeriodDateTo));

                using (DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(dbCommand))
                {
                    if (dataSet != null && dataSet.Tables[0].Rows.Count > 0)
                    {
                        this.CountSent = Common.cCommonMethods.ParseInteger(dataSet.Tables[0].Rows[0][0].ToString());
                    }
                }
            }

            this.lblCountSent.Text = this.CountSent.ToString();
        }

        /// <summary>
        /// Uses the same filters as the sent count but without the IsFileCreate condition, so the
        /// sent count can never be larger than this total.
        /// </summary>
        private void SetBatchSummaryTotal()
        {
            this.CountCompleteBatch = 0;

            string sql = this.BatchSummaryTotalSQL();
            if (sql.Trim().Length > 0)
            {
                cCommand dbCommand = new cCommand(eCommandType.TextStatement, sql, "");
                dbCommand.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
                dbCommand.Parameters.Include(new cParameter("@batFrom", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.PeriodDateFrom));
                dbCommand.Parameters.Include(new cParameter("@batTo", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.PeriodDateTo));

                using (DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(dbCommand))
                {
                    if (dataSet != null && dataSet.Tables[0].Rows.Count > 0)
                    {
                        this.CountCompleteBatch = Common.cCommonMethods.ParseInteger(dataSet.Tables[0].Rows[0][0].ToString());
                    }
                }
            }

            this.lblCountFull.Text = this.CountCompleteBatch.ToString();
        }

        /// <summary>
        /// By default every current row needs verifying. Unless CompleteReVerify is set, the
        /// invalid-row count replaces that default and the rest are skipped. For example, 200
        /// current and 30 invalid gives a verify count of 30 and a skip count of 170; with
        /// CompleteReVerify it is 200 and 0.
        /// </summary>
        private void SetBatchSummaryVerify()
        {
            this.CountVerify = this.CountCurrentBatch;

            if (!this.BatchFileSettings.CompleteReVerify)
            {
                string sql = this.BatchSummaryInvalidSQL();
                if (sql.Trim().Length > 0)
                {   
                    cCommand dbCommand = new cCommand(eCommandType.TextStatement, sql, "");
                    using (DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(dbCommand))
                    {
                        if (dataSet != null && dataSet.Tables[0].Rows.Count > 0)
                        {
                            this.CountVerify = Common.cCommonMethods.ParseInteger(dataSet.Tables[0].Rows[0][0].ToString());
                        }
                    }
                }
            }

            this.CountSkip = this.CountCurrentBatch - this.CountVerify;
        }

        /// <summary>
        /// Result order: Fail when no data set exists. In file-create mode with zero rows, the user
        /// is asked about a period closure file (CloseFile or No). Otherwise zero rows gives No
        /// after a message, and any rows give Yes.
        /// </summary>
        private eLoadFile CheckBatchRecordCount()
        {
            if (this.BatchDataSet == null)
            {
                return eLoadFile.Fail;
            }

            // This check must come before the plain zero-row check below, or the closure-file
            // prompt would never be reached.
            if (this.BatchFileSettings.IsFileCreate && this.CountCurrentBatch == 0)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "There are no records to submit for the selected period. Would you like to create a period closure file?") ==eMessageResponse.Yes)
                {
                    return eLoadFile.CloseFile;
                }
                else
                {
                    return eLoadFile.No;
                }
            }

            if (this.CountCurrentBatch == 0)
            {
                cShowMessageWindow.Execute(eMessageType.Information, "There are no records that match the selected criteria");
                return eLoadFile.No;
            }

            return eLoadFile.Yes;
        }

        /// <summary>
        /// Deletes the record-list rows that the BatchRecordCommands join on; its key is the same
        /// layout, institution, batch year and period.
        /// </summary>
        private void ClearFileCreateRecordList()
        {
            string sql = this.ClearFileCreateRecordListSQL();
            if (sql.Trim().Length > 0)
            {
                cCommand dbCommand = new cCommand(eCommandType.TextStatement, sql, "");
                dbCommand.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
                dbCommand.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.BatchFileSettings.BatchYear));
                dbCommand.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, this.BatchFileSettings.BatchPeriod));

                cDataAccess.GetInstance().ExecuteStatement(dbCommand);
            }
        }

        private void DropBatchTempTableName()
        {
            string sql = this.DropBatchDataTableSQL();
            if (sql.Trim().Length == 0)
            {
                return;
            }

            cCommand dbCommand = new cCommand(eCommandType.TextStatement, sql, "");

            cDataAccess.GetInstance().ExecuteStatement(dbCommand);
        }

        /// <summary>
        /// Opens the given folder through cShowWindowsExplorer.
        /// </summary>
        private void ShowFileExplorer(string folder)
        {
            cShowWindowsExplorer.Execute(folder);
        }

        /// <summary>
        /// Converts each scratch row's status into three values: 0, 4 or 3. Only rows with a
        /// matching VH_Status row are updated, because of the inner join.
        /// </summary>
        private string SyncBatchDataSQL()
        {
            if (this.BatchTempTableName.Trim().Length == 0)
            {
                return "";
            }

            StringBuilder sb = new StringBuilder();

            // A null status is treated as 3983. That matches no WHEN branch, so it becomes 3, the
            // value counted as invalid. For example, 3982 becomes 4 and 3981 becomes 0.
            sb.Append(" update tn set IsValid = (case isnull(s.IsValid, 3983) when 3981 then 0 when 3984 then 0 when 3985 then 0 when 3986 then 0 when 3982 then 4 when 3987 then 4 when 4007 then 4 else 3 end), ");
            // The same scheme for the custom column: null is treated as 3990 and becomes 3, 3989
            // becomes 4, and 3988 or 4010 becomes 0.
            sb.Append(" IsCustomValid = (case isnull(s.IsCustomValid, 3990) when 3988 then 0 when 4010 then 0 when 3989 then 4 else 3 end) ");
            sb.Append(" from [");
            sb.Append(this.BatchTempTableName);
            sb.Append("] tn with (nolock) inner join VH_Status s with (nolock) on tn.RecordID = s.RecordID ");

            return sb.ToString();
        }

        private string BatchSummarySentSQL()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(" select count(r.RecordID) ");
            sb.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
            // The filter values 4552 here and 4003 below are the ones CommandStatus writes.
            // Records marked by a submission therefore count as sent, and stay in the total, on
            // the next load.
            sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 and (r.IsDelete is null or r.IsDelete = 0) and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552)) ");
            sb.Append(" and s.IsFileCreate in (4002, 4003) ");
            sb.Append(" and v.InstitutionNumber = @institution and v.AdmitDate between @batFrom and @batTo ");

            return sb.ToString();
        }

        private string BatchSummaryTotalSQL()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(" select count(r.RecordID) ");
            sb.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
            sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 and (r.IsDelete is null or r.IsDelete = 0) and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552))");
            sb.Append(" and v.InstitutionNumber = @institution and v.AdmitDate between @batFrom and @batTo ");

            return sb.ToString();
        }

        /// <summary>
        /// The edit-library setting decides which column marks a row as invalid. With a value other
        /// than the three checked here, no WHERE clause is added and every scratch row is counted.
        /// </summary>
        private string BatchSummaryInvalidSQL()
        {
            if (this.BatchTempTableName.Trim().Length == 0)
            {
                return "";
            }

            StringBuilder sb = new StringBuilder();

            sb.Append(" select count(RecordID) from [");
            sb.Append(this.BatchTempTableName);
            sb.Append("] ");

            if (this.BatchFileSettings.EditLibrary == eEditLibrary.Both)
            {
                sb.Append(" where IsValid = 3 or IsCustomValid = 3 ");
            }
            else if (this.BatchFileSettings.EditLibrary == eEditLibrary.System)
            {
                sb.Append(" where IsValid = 3 ");
            }
            else if (this.BatchFileSettings.EditLibrary == eEditLibrary.Custom)
            {
                sb.Append(" where IsCustomValid = 3 ");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Changes IsComplete to 3995 only for listed records whose IsComplete is currently 3994,
        /// 3996 or 3997; other values are left as they are.
        /// </summary>
        private ICommand CommandStatusComplete()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(" update s set s.IsComplete = 3995 ");
            sb.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
            sb.Append(" where s.IsComplete in (3994,3996,3997) and l.LayoutType = 135 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");

            cCommand dbCommand = new cCommand(eCommandType.TextStatement, sb.ToString(), "");
            dbCommand.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
            dbCommand.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.BatchFileSettings.BatchYear));
            dbCommand.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, this.BatchFileSettings.BatchPeriod));

            return dbCommand;
        }

        private ICommand CommandStatus()
        {
            StringBuilder sb = new StringBuilder();

            // Style 111 gives the date as yyyy/mm/dd, and the same IsFileCreate and IsLiteSubmit
            // values are written to every listed record.
            sb.Append(" update s set s.IsFileCreate = 4003, s.IsLiteSubmit = 4552, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
            sb.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
            sb.Append(" where l.LayoutType = 135 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");

            cCommand dbCommand = new cCommand(eCommandType.TextStatement, sb.ToString(), "");
            dbCommand.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
            dbCommand.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.BatchFileSettings.BatchYear));
            dbCommand.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, this.BatchFileSettings.BatchPeriod));

            return dbCommand;
        }

        private ICommand CommandAbstract()
        {
            StringBuilder sb = new StringBuilder();

            // Copies the batch year, the batch period ID and the abstract number from each list
            // row into its abstract.
            sb.Append(" update a set a.BatchYear = l.BatchYear, a.BatchPeriod = l.BatchPeriodID, a.AbstractNumber = l.AbstractNumber ");
            sb.Append(" from NACRS_Abstract a inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID ");
            sb.Append(" where l.LayoutType = 135 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");

            cCommand dbCommand = new cCommand(eCommandType.TextStatement, sb.ToString(), "");
            dbCommand.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
            dbCommand.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.BatchFileSettings.BatchYear));
            dbCommand.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, this.BatchFileSettings.BatchPeriod));

            return dbCommand;
        }

        private ICommand CommandAssessment()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(" update a set a.SubmissionLevelCode = 3471 ");
            sb.Append(" from [NACRS_Assessment] a inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID ");
            sb.Append(" where l.LayoutType = 135 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");

            cCommand dbCommand = new cCommand(eCommandType.TextStatement, sb.ToString(), "");
            dbCommand.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
            dbCommand.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.BatchFileSettings.BatchYear));
            dbCommand.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, this.BatchFileSettings.BatchPeriod));

            return dbCommand;
        }

        private ICommand CommandAssessmentInsert()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(" insert into NACRS_Assessment (RecordID, SubmissionLevelCode) ");
            sb.Append(" select l.RecordID, 3471 ");
            sb.Append(" from W3_FileCreateRecordList l left join [NACRS_Assessment] a on l.RecordID = a.RecordID ");
            sb.Append(" where l.LayoutType = 135 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");
            sb.Append(" and not exists (select 1 from NACRS_Assessment na where na.RecordID = l.RecordID) ");

            cCommand dbCommand = new cCommand(eCommandType.TextStatement, sb.ToString(), "");
            dbCommand.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
            dbCommand.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.BatchFileSettings.BatchYear));
            dbCommand.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, this.BatchFileSettings.BatchPeriod));

            return dbCommand;
        }

        /// <summary>
        /// Writes one history row for each listed record. Style 14 truncated to five characters
        /// gives the time as hh:mi. The user ID, institution and period are placed directly in the
        /// SQL text; only the batch year is sent as a parameter.
        /// </summary>
        private ICommand CommandFileCreateHistory()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
            sb.Append(" select [RecordID], 135, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), ");
            sb.Append(this.CoreController.CoreControlDetail.User.UserID);
            sb.Append(" from W3_FileCreateRecordList where LayoutType = 135 and InstitutionNumber = ");
            sb.Append(this.BatchFileSettings.InstitutionSystem);
            sb.Append(" and BatchYear = " );
            sb.Append("@batchYear");
            sb.Append(" and BatchPeriod = ");
            sb.Append(cCommonMethods.FormatVarchar(this.BatchFileSettings.BatchPeriod));
            cCommand dbCommand = new cCommand(eCommandType.TextStatement, sb.ToString(), "");
            dbCommand.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.BatchFileSettings.BatchYear));

            return dbCommand;
        }

        /// <summary>
        /// Builds a single audit row with a new GUID, the file name from GetFileName(0) and the
        /// BatchRecordCount value present when this runs; only the batch year is passed as a
        /// parameter.
        /// </summary>
        private ICommand CommandFileCreateAudit()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("insert into\tAUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber],[RecordCount]) values('");
            sb.Append(System.Guid.NewGuid());
            sb.Append("',");
            sb.Append(30000);
            sb.Append(",");
            sb.Append(135);
            sb.Append(",'',0,");
            sb.Append(this.BatchFileSettings.InstitutionSystem);
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(this.BatchFileSettings.InstitutionDisplay));
            sb.Append(",");
            sb.Append("@batchYear");
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(this.BatchFileSettings.BatchPeriod));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(this.BatchFileSettings.DateFrom));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(this.BatchFileSettings.DateTo));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(this.BatchFileSettings.GetFileName(0)));
            sb.Append(",getdate(), ");
            sb.Append(this.CoreController.CoreControlDetail.User.UserID);
            sb.Append(",");
            sb.Append(this.BatchRecordCount);
            sb.Append(")");

            cCommand dbCommand = new cCommand(eCommandType.TextStatement, sb.ToString(), "");
            dbCommand.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.BatchFileSettings.BatchYear));

            return dbCommand;
        }

        private string ClearFileCreateRecordListSQL()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(" delete [dbo].[W3_FileCreateRecordList] where [LayoutType] = 135 and [InstitutionNumber] = @institution and [BatchYear] = @batchYear and [BatchPeriod] = @batchPeriod");

            return sb.ToString();
        }

        /// <summary>
        /// The existence check against sysobjects for a user table means that running the drop when
        /// the table was never created, or a second time, does not raise a SQL error.
        /// </summary>
        private string DropBatchDataTableSQL()
        {
            if (this.BatchTempTableName.Trim().Length == 0)
            {
                return "";
            }

            StringBuilder sb = new StringBuilder();

            sb.Append(" if exists (select * from dbo.sysobjects where id = object_id(N'[");
            sb.Append(this.BatchTempTableName);
            sb.Append("]') and OBJECTPROPERTY(id, N'IsUserTable') = 1) ");
            sb.Append(" drop table [");
            sb.Append(this.BatchTempTableName);
            sb.Append("] ");

            return sb.ToString();
        }

        private void lblFileLocationCIHI_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the folder only when the Tag holds a string; DisplayCreatedFiles and
            // Initialize both store strings there.
            if (this.lblFileLocationCIHI.Tag is string)
            {
                this.ShowFileExplorer((string)this.lblFileLocationCIHI.Tag);
            }
        }

        #region "Windows Form Designer Code"

        /// <summary>
        /// Disposes the designer components, then lets the base control dispose the child labels.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for the labels. The initial "TBD" text matches what Initialize writes,
        /// and the file link is anchored left, right and top so it widens with the panel.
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
            this.lblFileLocationCIHI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            // FC_NACRS1_CIHI_SubmitData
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
            this.Name = "FC_NACRS1_CIHI_SubmitData";
            this.Size = new System.Drawing.Size(264, 242);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
