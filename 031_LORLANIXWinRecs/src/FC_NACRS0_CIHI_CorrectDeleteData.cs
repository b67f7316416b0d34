/*
 * A user control that stages one NACRS correction/delete batch in two per-user database tables,
 * shows its counts and builds the commands that mark the batch as sent. LoadBatchData fills the
 * tables, inserts a batch lock and keeps what is needed to release it; SyncBatchData and
 * SetBatchValidCount later refresh the validity columns from VH_Status and recount.
 * BatchRecordCommands returns, without running them, the update, history, audit and purge
 * commands, which select their rows through W3_FileCreateRecordList for the batch's institution,
 * year and period. Reset clears that list, releases the lock, drops both tables and puts every
 * property and label back to its starting value.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;

using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    public partial class FC_NACRS0_CIHI_CorrectDeleteData : UserControl
    {
        #region Constructor and Destructor
        public FC_NACRS0_CIHI_CorrectDeleteData()
        {
            // The designer must build the labels first, because Initialize writes their text.
            InitializeComponent();
            Initialize();

            lblFileLocationCIHI.LinkClicked += new LinkLabelLinkClickedEventHandler(lblFileLocationCIHI_LinkClicked);
        }
        #endregion Constructor and Destructor

        #region Properties
        /// <summary>
        /// True only from the end of a LoadBatchData call until the next Reset; Reset and
        /// SyncBatchSummary both depend on it.
        /// </summary>
        public bool BatchLoaded { get; private set; }
        public string BatchKey { get; private set; }

        // stores what to Correct
        public string BatchTempTableNameC { get; private set; }
        public DataSet BatchDataSetC { get; private set; }

        // stores what to Delete
        public string BatchTempTableNameD { get; private set; }
        public DataSet BatchDataSetD { get; private set; }

        /// <summary>
        /// CountTotal is CountCorrect plus CountDelete; all three come from the row counts of the
        /// two loaded DataSets.
        /// </summary>
        public int CountTotal { get; private set; }
        public int CountCorrect { get; private set; }
        public int CountDelete { get; private set; }
        public int CountVerify { get; private set; }
        public int CountSkip { get; private set; }

        public int CountInvalid { get; private set; }
        public int CountValid { get; private set; }

        /// <summary>
        /// The only count with a public setter; its value is written straight into the audit insert
        /// text when BatchRecordCommands runs, so it must be set before that call.
        /// </summary>
        public int BatchRecordCount { get; set; }

        private ICoreController CoreController { get; set; }
        private cBatchFileSettings BatchFileSettings { get; set; }
        /// <summary>
        /// Assigned only in LoadBatchData; Reset calls it only when BatchLoaded is true, so it is
        /// never invoked while still unassigned.
        /// </summary>
        private Action ReleaseLock { get; set; }
        #endregion Properties

        #region Public Methods
        /// <summary>
        /// Initialize leaves BatchKey as an empty string, so the first call after a load or reset
        /// creates a new GUID and later calls keep it.
        /// </summary>
        public void SetUpBatchKey()
        {
            if (BatchKey.Trim().Length == 0)
                BatchKey = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Steps run in a fixed order: both tables are filled, the lock is inserted, the release
        /// action is captured, counts are shown, and only then is BatchLoaded set, because
        /// SyncBatchSummary returns Fail while it is false.
        /// </summary>
        public eLoadFile LoadBatchData(ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            this.CoreController = coreController;
            this.BatchFileSettings = batchFileSettings;

            // correct
            BatchTempTableNameC = "WR3FC" + CoreController.CoreControlDetail.User.UserName + DateTime.Now.Ticks.ToString();
            // The ticks suffix makes the table name differ for each load by the same user.
            SetBatchRecordListC();

            // delete
            BatchTempTableNameD = "WR3FD" + CoreController.CoreControlDetail.User.UserName + DateTime.Now.Ticks.ToString();
            SetBatchRecordListD();

            // insert Batch Lock
            cBatchLock.Insert(CoreController.CoreControlDetail.User.UserID, eModuleType.NACRS, BatchFileSettings.CareType, (long)BatchFileSettings.InstitutionSystem, BatchFileSettings.DateFrom, BatchFileSettings.DateTo);
            // Reset releases the lock with these values, kept here: the window's Clear empties
            // BatchFileSettings before it resets this panel.
            long userID = CoreController.CoreControlDetail.User.UserID, institution = BatchFileSettings.InstitutionSystem;
            string careType = BatchFileSettings.CareType, dateFrom = BatchFileSettings.DateFrom, dateTo = BatchFileSettings.DateTo;
            ReleaseLock = () => cBatchLock.Delete(userID, eModuleType.NACRS, careType, institution, dateFrom, dateTo);
            // Uses the DataSets just loaded; a null DataSet counts as zero rows.
            SetBatchSummaryCurrent();

            BatchLoaded = true;
            return SyncBatchSummary();
        }

        /// <summary>
        /// The sync update runs even before a load, but then the correction table name is blank and
        /// SyncBatchDataSQL returns nothing to run; the summary still returns Fail.
        /// </summary>
        public eLoadFile SyncBatchData(cBatchFileSettings batchFileSettings)
        {
            this.BatchFileSettings = batchFileSettings;

            // changes may have been made to the temp tables
            SetBatchRecordSync();

            return SyncBatchSummary();
        }

        public void SetBatchValidCount()
        {
            // Refreshes the temp table from VH_Status first so the count below sees current
            // validity.
            SetBatchRecordSync();
            CountInvalid = 0;

            // A blank correction table name yields no SQL, leaving CountInvalid at zero and
            // CountValid equal to CountCorrect.
            string sql = BatchSummaryInvalidSQL();
            if (sql.Trim().Length > 0)
            {
                cCommand command = new cCommand(eCommandType.TextStatement, sql, "");
                using (DataSet dsInvalidCount = cDataAccess.GetInstance().RetrieveStatement(command))
                {
                    if (dsInvalidCount != null && dsInvalidCount.Tables[0].Rows.Count > 0)
                        CountInvalid = cCommonMethods.ParseInteger(dsInvalidCount.Tables[0].Rows[0][0].ToString());
                }
            }

            // For example 10 corrections with 2 rows counted as invalid give 8 shown on the
            // verified label.
            CountValid = CountCorrect - CountInvalid;

            lblCountInvalid.Text = CountInvalid.ToString();
            lblCountVerify.Text = CountValid.ToString();
        }

        public DataSet GetBatchFileContentC()
        {
            // The procedure name is looked up by batch year; it reads the correction table named
            // in @tableName together with the batch's institution, period and coder.
            string storedProcedure = cGetStoredProcedureNameNACRS.Execute("Correct_CIHI0", BatchFileSettings.BatchYear);
            ICommand command = new cCommand(eCommandType.StoredProcedure, storedProcedure, "", 3600);
            command.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableNameC));
            command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
            command.Parameters.Include(new cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.LORLANIXCoder));
            DataSet dataSetC = cDataAccess.GetInstance().RetrieveStatement(command);

            return dataSetC;
        }

        public DataSet GetBatchFileContentD()
        {
            // Same pattern as the correction content, but it reads the delete table and takes only
            // year and period.
            string storedProcedure = cGetStoredProcedureNameNACRS.Execute("Delete_CIHI", BatchFileSettings.BatchYear);
            ICommand command = new cCommand(eCommandType.StoredProcedure, storedProcedure, "", 3600);
            command.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableNameD));
            command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
            DataSet dataSetD = cDataAccess.GetInstance().RetrieveStatement(command);

            return dataSetD;
        }

        /// <summary>
        /// The status, assessment and history commands pick their rows from
        /// W3_FileCreateRecordList, so they must run before Reset clears that list; the purge reads
        /// the delete table, which Reset drops.
        /// </summary>
        public ICommands BatchRecordCommands()
        {
            ICommands commands = new cCommands();

            // the saved as marker is set to Yes
            commands.Include(CommandStatusCorrect());

            // the batch has been sent
            commands.Include(CommandAssessment());

            // the batch has been sent
            commands.Include(CommandFileCreateHistory());

            commands.Include(CommandFileCreateAudit());

            // remove the patients
            commands.Include(CommandPurge());

            return commands;
        }

        /// <summary>
        /// The link shows the file name while its Tag keeps the folder that the click handler
        /// opens.
        /// </summary>
        public void DisplayCreatedFiles(string fileFolder, string fileCIHI)
        {
            lblFileLocationCIHI.Text = fileCIHI;
            lblFileLocationCIHI.Tag = fileFolder;

            StringBuilder sb = new StringBuilder();
            // A blank folder still sets both labels but shows no message and opens no explorer
            // window.
            if (fileFolder.Trim().Length > 0)
            {
                sb.AppendLine(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.FileCreated]);
                sb.AppendLine(fileCIHI);

                cShowMessageWindow.Execute(eMessageType.Information, sb.ToString());
                ShowFileExplorer(fileFolder);
            }
        }

        public void Reset()
        {
            // The lock and the record list are only touched after a successful load. The lock is
            // deleted with the values LoadBatchData kept.
            if (BatchLoaded)
            {
                ClearFileCreateRecordList();
                ReleaseLock();
            }
            // Dropping runs even when nothing was loaded; a blank table name produces no SQL, so
            // nothing is executed.
            DropBatchTempTableName(BatchTempTableNameC);
            DropBatchTempTableName(BatchTempTableNameD);

            // Clears the table names last, after the drops above have used them.
            Initialize();
        }
        #endregion Public Methods

        #region Private Methods
        /// <summary>
        /// Shared by the constructor and Reset; it sets every count to zero and every count label
        /// back to "TBD".
        /// </summary>
        private void Initialize()
        {
            BatchLoaded = false;
            BatchKey = "";
            BatchTempTableNameC = "";
            BatchTempTableNameD = "";
            BatchDataSetC = null;
            BatchDataSetD = null;

            CountTotal = 0;
            CountCorrect = 0;
            CountDelete = 0;
            CountVerify = 0;
            CountSkip = 0;

            CountInvalid = 0;
            CountValid = 0;

            BatchRecordCount = 0;

            lblCountTotal.Text = "TBD";
            lblCountCorrect.Text = "TBD";
            lblCountDelete.Text = "TBD";
            lblCountInvalid.Text = "TBD";
            lblCountVerify.Text = "TBD";
            lblFileLocationCIHI.Text = "";
            lblFileLocationCIHI.Tag = "";
        }

        /// <summary>
        /// Returns Fail before a load; otherwise recomputes CountVerify and CountSkip, then judges
        /// the loaded data with CheckBatchRecordCount.
        /// </summary>
        private eLoadFile SyncBatchSummary()
        {
            if (!BatchLoaded)
                return eLoadFile.Fail;

            // the changes means some invalid records may have been corrected
            SetBatchSummaryVerify();

            return CheckBatchRecordCount();
        }

        private void SetBatchRecordListC()
        {
            // The procedure gets the table name to fill and the institution, date range and care
            // type of the batch; the DataSet it returns sets CountCorrect.
            string storedProcedure = cGetStoredProcedureNameNACRS.Execute("Correct_Load0", BatchFileSettings.BatchYear);
            cCommand command = new cCommand(eCommandType.StoredProcedure, storedProcedure);
            command.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableNameC));
            command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateFrom));
            command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateTo));
            command.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.CareType));
            BatchDataSetC = cDataAccess.GetInstance().RetrieveStatement(command);
        }

        private void SetBatchRecordListD()
        {
            // Mirrors the correction load for the delete table; its returned rows set CountDelete.
            string storedProcedure = cGetStoredProcedureNameNACRS.Execute("Delete_Load0", BatchFileSettings.BatchYear);
            cCommand command = new cCommand(eCommandType.StoredProcedure, storedProcedure);
            command.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableNameD));
            command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateFrom));
            command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateTo));
            command.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.CareType));
            BatchDataSetD = cDataAccess.GetInstance().RetrieveStatement(command);
        }

        private void SetBatchRecordSync()
        {
            // An empty string means no correction table exists yet, so nothing is executed.
            string sqlSync = SyncBatchDataSQL();
            if (sqlSync.Trim().Length == 0)
                return;

            cCommand command = new cCommand(eCommandType.TextStatement, sqlSync, "");
            cDataAccess.GetInstance().ExecuteStatement(command);
        }

        private void SetBatchSummaryCurrent()
        {
            // Only the first table of each DataSet is counted. With 12 correction rows and 5
            // delete rows, the labels show 12, 5 and 17.
            CountCorrect = BatchDataSetC == null ? 0 : BatchDataSetC.Tables[0].Rows.Count;
            CountDelete = BatchDataSetD == null ? 0 : BatchDataSetD.Tables[0].Rows.Count;
            CountTotal = CountCorrect + CountDelete;

            lblCountTotal.Text = CountTotal.ToString();
            lblCountCorrect.Text = CountCorrect.ToString();
            lblCountDelete.Text = CountDelete.ToString();
        }

        private void SetBatchSummaryVerify()
        {
            // current batch is all verified
            CountVerify = CountCorrect;

            // complete reverify will create batch with all CH records
            if (!BatchFileSettings.CompleteReVerify)
            {
                // When SQL is built, CountVerify takes the count it returns; with 10 corrections
                // and a count of 3, CountVerify is 3 and CountSkip is 7.
                string sql = BatchSummaryInvalidSQL();
                if (sql.Trim().Length > 0)
                {
                    cCommand command = new cCommand(eCommandType.TextStatement, sql, "");
                    using (DataSet dsInvalidCount = cDataAccess.GetInstance().RetrieveStatement(command))
                    {
                        if (dsInvalidCount != null && dsInvalidCount.Tables[0].Rows.Count > 0)
                            CountVerify = cCommonMethods.ParseInteger(dsInvalidCount.Tables[0].Rows[0][0].ToString());
                    }
                }
            }

            CountSkip = CountCorrect - CountVerify;
        }

        private eLoadFile CheckBatchRecordCount()
        {
            // Either DataSet missing is a failure even when the other holds rows.
            if (BatchDataSetC == null || BatchDataSetD == null)
                return eLoadFile.Fail;

            // A batch with 0 corrections and 3 deletes still returns Yes; only both counts at zero
            // shows the message and returns No.
            if (CountCorrect == 0 && CountDelete == 0)
            {
                cShowMessageWindow.Execute(eMessageType.Information, "There are no records that match the selected criteria");
                return eLoadFile.No;
            }

            return eLoadFile.Yes;
        }

        private void ClearFileCreateRecordList()
        {
            // Deletes the list rows of layout 156 for this institution, year and period, the same
            // rows the status, assessment and history commands select.
            string sql = ClearFileCreateRecordListSQL();
            if (sql.Trim().Length > 0)
            {
                cCommand command = new cCommand(eCommandType.ParameterizedQuery, sql, "");
                command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
                command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
                command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
                cDataAccess.GetInstance().ExecuteStatement(command);
            }
        }

        private void DropBatchTempTableName(string tableName)
        {
            // A blank name yields empty SQL, so no statement is sent.
            string sql = DropBatchDataTableSQL(tableName);
            if (sql.Trim().Length == 0)
                return;

            cCommand command = new cCommand(eCommandType.TextStatement, sql, "");
            cDataAccess.GetInstance().ExecuteStatement(command);
        }

        private void ShowFileExplorer(string folder)
        {
            cShowWindowsExplorer.Execute(folder);
        }

        private string SyncBatchDataSQL()
        {
            // Without a correction table there is nothing to update, and callers treat the empty
            // string as "skip".
            if (BatchTempTableNameC.Trim().Length == 0)
                return "";

            StringBuilder sb = new StringBuilder();
            // Each status code is mapped to 0, 4 or 3, and any code not listed becomes 3. A null
            // IsValid is first replaced by 3983, which is not listed, so it also becomes 3.
            // IsCustomValid maps 3988 and 4010 to 0, 3989 to 4 and everything else to 3.
            sb.Append(" update tn set IsValid = (case isnull(s.IsValid, 3983) when 3981 then 0 when 3982 then 4 when 3985 then 4 when 3986 then 4 else 3 end), ");
            sb.Append(" IsCustomValid = (case isnull(s.IsCustomValid, 3990) when 3988 then 0 when 4010 then 0 when 3989 then 4 else 3 end) ");
            sb.Append(" from [");
            // Doubling any closing bracket keeps the table name inside the bracketed identifier.
            sb.Append(BatchTempTableNameC.Replace("]", "]]"));
            // The inner join leaves temp rows with no VH_Status row unchanged.
            sb.Append("] tn with (nolock) inner join VH_Status s with (nolock) on tn.RecordID = s.RecordID ");
            return sb.ToString();
        }

        private string BatchSummaryInvalidSQL()
        {
            if (BatchTempTableNameC.Trim().Length == 0)
                return "";

            // Counts the rows whose mapped value is 3 in the column or columns the edit library
            // selects.
            StringBuilder sb = new StringBuilder();
            sb.Append(" select count(RecordID) from [");
            sb.Append(BatchTempTableNameC.Replace("]", "]]"));
            sb.Append("] ");
            // A row with IsValid 0 and IsCustomValid 3 is counted for Both and Custom but not for
            // System; any other library value adds no filter, so every row is counted.
            if (BatchFileSettings.EditLibrary == eEditLibrary.Both)
            {
                sb.Append(" where IsValid = 3 or IsCustomValid = 3 ");
            }
            else if (BatchFileSettings.EditLibrary == eEditLibrary.System)
            {
                sb.Append(" where IsValid = 3 ");
            }
            else if (BatchFileSettings.EditLibrary == eEditLibrary.Custom)
            {
                sb.Append(" where IsCustomValid = 3 ");
            }
            return sb.ToString();
        }

        private ICommand CommandPurge()
        {
            // The purge works from the delete table and receives the user ID as a string.
            string storedProcedure = cGetStoredProcedureNameNACRS.Execute("PurgeCIHI", BatchFileSettings.BatchYear);
            cCommand command = new cCommand(eCommandType.StoredProcedure, storedProcedure);
            command.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableNameD));
            command.Parameters.Include(new cParameter("@userID", ParameterDirection.Input, DbType.String, 50, CoreController.CoreControlDetail.User.UserID.ToString()));
            return command;
        }

        private ICommand CommandStatusCorrect()
        {
            StringBuilder sb = new StringBuilder();
            // Style 111 formats the date as yyyy/mm/dd, which fills varchar(10) exactly.
            sb.Append(" update s set s.IsCorrect = 4013, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
            sb.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
            sb.Append(" where l.LayoutType = 156 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");
            cCommand command = new cCommand(eCommandType.ParameterizedQuery, sb.ToString(), "");
            command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
            return command;
        }

        private ICommand CommandAssessment()
        {
            StringBuilder sb = new StringBuilder();
            // Applies to the assessment rows of the records listed for this batch under layout
            // 156.
            sb.Append(" update a set a.SubmissionLevelCode = 3470 ");
            sb.Append(" from [NACRS_Assessment] a inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID ");
            sb.Append(" where l.LayoutType = 156 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");
            cCommand command = new cCommand(eCommandType.ParameterizedQuery, sb.ToString(), "");
            command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
            return command;
        }

        private ICommand CommandFileCreateHistory()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
            // Style 14 gives hh:mi:ss:mmm, and varchar(5) keeps only hh:mi; the numeric user ID is
            // written into the text, while the batch filters stay parameters.
            sb.Append(" select [RecordID], 156, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), ");
            sb.Append(CoreController.CoreControlDetail.User.UserID);
            sb.Append(" from W3_FileCreateRecordList where LayoutType = 156 and InstitutionNumber = ");
            sb.Append("@institution");
            sb.Append(" and BatchYear = ");
            sb.Append("@batchYear");
            sb.Append(" and BatchPeriod = ");
            sb.Append("@batchPeriod");
            cCommand command = new cCommand(eCommandType.ParameterizedQuery, sb.ToString(), "");
            command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
            return command;
        }

        private ICommand CommandFileCreateAudit()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("insert into\tAUD_FileCreate");
            sb.Append(" ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],");
            sb.Append("[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber],[RecordCount]) values('");
            // A new GUID is built each time, so each call to BatchRecordCommands yields its own
            // audit ID.
            sb.Append(Guid.NewGuid());
            sb.Append("',");
            sb.Append(30000);
            sb.Append(",");
            sb.Append(156);
            // Care type is written as an empty string and IsReSet as 0.
            sb.Append(",'',0,");
            sb.Append("@institution");
            sb.Append(",");
            sb.Append("@instNumber");
            sb.Append(",");
            sb.Append("@batchYear");
            sb.Append(",");
            sb.Append("@batchPeriod");
            sb.Append(",");
            sb.Append("@dateFrom");
            sb.Append(",");
            sb.Append("@dateTo");
            sb.Append(",");
            sb.Append("@fileName");
            sb.Append(",getdate(), ");
            sb.Append(CoreController.CoreControlDetail.User.UserID);
            sb.Append(",");
            // Written into the text as it stands at build time; later changes to BatchRecordCount
            // do not reach this command.
            sb.Append(BatchRecordCount);
            sb.Append(")");
            cCommand command = new cCommand(eCommandType.ParameterizedQuery, sb.ToString(), "");
            command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            command.Parameters.Include(new cParameter("@instNumber", ParameterDirection.Input, DbType.String, 0, BatchFileSettings.InstitutionDisplay));
            command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
            command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateFrom));
            command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateTo));
            // The file name recorded is the one GetFileName returns for index 0.
            command.Parameters.Include(new cParameter("@fileName", ParameterDirection.Input, DbType.String, 0, BatchFileSettings.GetFileName(0)));
            return command;
        }

        private string ClearFileCreateRecordListSQL()
        {
            StringBuilder sb = new StringBuilder();
            // Parameters are bound by ClearFileCreateRecordList, the only caller.
            sb.Append(" delete [dbo].[W3_FileCreateRecordList] where [LayoutType] = 156 and [InstitutionNumber] = @institution and [BatchYear] = @batchYear and [BatchPeriod] = @batchPeriod");
            return sb.ToString();
        }

        private string DropBatchDataTableSQL(string tableName)
        {
            if (tableName.Trim().Length == 0)
                return "";

            StringBuilder sb = new StringBuilder();
            sb.Append(" if exists (select * from dbo.sysobjects where id = object_id(N'[");
            // The name is escaped twice: brackets are doubled for the identifier and quotes for
            // the N'' literal, so "a]b" becomes [a]]b] inside the string.
            sb.Append(tableName.Replace("]", "]]").Replace("'", "''"));
            sb.Append("]') and OBJECTPROPERTY(id, N'IsUserTable') = 1) ");
            sb.Append(" drop table [");
            // Only bracket escaping is needed here, since the name is an identifier and not inside
            // a string literal.
            sb.Append(tableName.Replace("]", "]]"));
            sb.Append("] ");
            return sb.ToString();
        }
        #endregion Private Methods

        #region Event Handling Methods
        private void lblFileLocationCIHI_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The Tag holds the folder set by DisplayCreatedFiles, or an empty string after
            // Initialize.
            if (lblFileLocationCIHI.Tag is string)
                ShowFileExplorer((string)lblFileLocationCIHI.Tag);
        }
        #endregion Event Handling Methods
    }
}
