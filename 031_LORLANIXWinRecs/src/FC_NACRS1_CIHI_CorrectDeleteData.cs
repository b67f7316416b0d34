/*
 * Drives one correction-and-delete batch in a WinForms panel. It loads matching records into two
 * per-user scratch tables: the C table, whose rows are counted as corrections, and the D table,
 * counted as deletes. It shows those counts and builds the database commands that finish the
 * batch. LoadBatchData must run first, because it names and fills both tables, takes a batch lock
 * and keeps a delegate that later releases that lock. SyncBatchData and SetBatchValidCount copy
 * current validity codes from VH_Status into the C table and recount rows. Reset clears the
 * file-create record list, releases the lock, drops both tables and restores every count and
 * label.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs
{
    public class FC_NACRS1_CIHI_CorrectDeleteData : UserControl
    {
        /// <summary>
        /// Only Dispose reads this container, and InitializeComponent never assigns it, so it stays
        /// null and Dispose skips it.
        /// </summary>
        private IContainer components;
        private Label lblFileDescCIHI;
        private Label lblCountInvalid;
        private Label lblCountInvalidDesc;
        /// <summary>
        /// Shows the created file's name, while its Tag holds the folder that the link-click
        /// handler opens.
        /// </summary>
        private LinkLabel lblFileLocationCIHI;
        private Label lblCountTotal;
        private Label lblCountVerify;
        private Label lblCountVerifyDesc;
        private Label lblCountTotalDesc;
        private Label lblCountCorrect;
        private Label lblCountCorrectDesc;
        private Label lblCountDelete;
        private Label lblCountDeleteDesc;

        public FC_NACRS1_CIHI_CorrectDeleteData()
        {
            // Initialize writes "TBD" into the count labels, so the designer code has to create
            // those labels first.
            InitializeComponent();
            Initialize();
            lblFileLocationCIHI.LinkClicked += new LinkLabelLinkClickedEventHandler(lblFileLocationCIHI_LinkClicked);
        }
        /// <summary>
        /// Set true only at the end of LoadBatchData and false by Initialize; SyncBatchSummary
        /// returns Fail while it is false, and Reset releases the lock only when it is true.
        /// </summary>
        public bool BatchLoaded { get; private set; }
        /// <summary>
        /// Empty after construction and after Reset; SetUpBatchKey fills it on demand.
        /// </summary>
        public string BatchKey { get; private set; }
        /// <summary>
        /// Names of the scratch tables for corrections (C) and deletes (D), empty until
        /// LoadBatchData builds them; empty names make the SQL builders return "" and the callers
        /// skip the statement.
        /// </summary>
        public string BatchTempTableNameC { get; private set; }
        public string BatchTempTableNameD { get; private set; }
        /// <summary>
        /// Result sets returned by the two load procedures; SetBatchSummaryCurrent counts the rows
        /// of their first tables.
        /// </summary>
        public DataSet BatchDataSetC { get; private set; }
        public DataSet BatchDataSetD { get; private set; }
        public int CountTotal { get; private set; }
        public int CountCorrect { get; private set; }
        public int CountDelete { get; private set; }
        public int CountVerify { get; private set; }
        /// <summary>
        /// CountCorrect minus CountVerify, as computed by SetBatchSummaryVerify.
        /// </summary>
        public int CountSkip { get; private set; }
        public int CountInvalid { get; private set; }
        public int CountValid { get; private set; }
        /// <summary>
        /// Publicly settable because CommandFileCreateAudit writes its current value into the audit
        /// row when the command is built.
        /// </summary>
        public int BatchRecordCount { get; set; }

        private ICoreController CoreController { get; set; }
        private cBatchFileSettings BatchFileSettings { get; set; }
        /// <summary>
        /// Holds a closure over the lock values captured at load, so the lock can be released after
        /// BatchFileSettings has changed.
        /// </summary>
        private Action ReleaseLock { get; set; }

        /// <summary>
        /// Creates a new GUID only when no key exists, so repeated calls keep one key until Reset
        /// empties it.
        /// </summary>
        public void SetUpBatchKey()
        {
            if (BatchKey.Trim().Length == 0)
            {
                BatchKey = Guid.NewGuid().ToString();
            }
        }
        /// <summary>
        /// Runs in this order: it fills the C and D tables, takes the lock, counts rows, marks the
        /// batch loaded and then summarises. SyncBatchSummary depends on both the counts and
        /// BatchLoaded, so those steps cannot move after it.
        /// </summary>
        public eLoadFile LoadBatchData(ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            CoreController = coreController;
            BatchFileSettings = batchFileSettings;
            // Keeps only letters and digits of the user name, so a name such as "a.b-1" becomes
            // "ab1" inside the bracketed table name; a null name gives "".
            string userName = new string((CoreController.CoreControlDetail.User.UserName ?? "").Where(char.IsLetterOrDigit).ToArray());
            // The name must be set before the load, which receives it as @tableName. The C and D
            // names differ in their prefix, so two equal tick counts cannot give one table.
            BatchTempTableNameC = "WR3FC" + userName + DateTime.Now.Ticks.ToString();
            SetBatchRecordListC();
            BatchTempTableNameD = "WR3FD" + userName + DateTime.Now.Ticks.ToString();
            SetBatchRecordListD();

            // The lock is taken only after both loads have run; Reset releases it through
            // ReleaseLock.
            cBatchLock.Insert(CoreController.CoreControlDetail.User.UserID, eModuleType.NACRS, BatchFileSettings.CareType, BatchFileSettings.InstitutionSystem, BatchFileSettings.DateFrom, BatchFileSettings.DateTo);
            // Reset releases the lock with these values, kept here: the window's Clear empties
            // BatchFileSettings before it resets this panel.
            long userID = CoreController.CoreControlDetail.User.UserID, institution = BatchFileSettings.InstitutionSystem;
            string careType = BatchFileSettings.CareType, dateFrom = BatchFileSettings.DateFrom, dateTo = BatchFileSettings.DateTo;
            ReleaseLock = () => cBatchLock.Delete(userID, eModuleType.NACRS, careType, institution, dateFrom, dateTo);

            // CountCorrect must be set here before SyncBatchSummary, because SetBatchSummaryVerify
            // starts from it.
            SetBatchSummaryCurrent();
            BatchLoaded = true;
            return SyncBatchSummary();
        }
        /// <summary>
        /// Refreshes validity codes in the C table and recomputes the verify and skip counts. It
        /// does not reload or recount the C and D rows, and it returns Fail if no batch has been
        /// loaded.
        /// </summary>
        public eLoadFile SyncBatchData(cBatchFileSettings batchFileSettings)
        {
            BatchFileSettings = batchFileSettings;
            SetBatchRecordSync();
            return SyncBatchSummary();
        }
        /// <summary>
        /// Recomputes invalid and valid counts after syncing codes. With 10 corrections and 3 rows
        /// matching the invalid filter, CountValid is 7. That value, not CountVerify, is what the
        /// verify label shows.
        /// </summary>
        public void SetBatchValidCount()
        {
            SetBatchRecordSync();
            CountInvalid = 0;
            string batchSummaryInvalidSQL = BatchSummaryInvalidSQL();
            // The builder returns "" when no C table exists, and CountInvalid then stays 0.
            if (batchSummaryInvalidSQL.Trim().Length > 0)
            {
                cCommand command = new cCommand(eCommandType.TextAdHocQuery, batchSummaryInvalidSQL, "");
                using (DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(command))
                {
                    // Takes the single count value from the first row; an empty result leaves
                    // CountInvalid at 0.
                    if (dataSet != null && dataSet.Tables[0].Rows.Count > 0)
                    {
                        CountInvalid = cCommonMethods.ParseInteger(dataSet.Tables[0].Rows[0][0].ToString());
                    }
                }
            }
            CountValid = CountCorrect - CountInvalid;
            lblCountInvalid.Text = CountInvalid.ToString();
            lblCountVerify.Text = CountValid.ToString();
        }
        /// <summary>
        /// Runs the per-year correction procedure over the already loaded C table, passing the
        /// batch's institution, year, period and coder, and returns whatever data set it produces.
        /// </summary>
        public DataSet GetBatchFileContentC()
        {
            string storedProcedureName = cGetStoredProcedureNameNACRS.Execute("Correct_CIHI1", BatchFileSettings.BatchYear);
            ICommand command = new cCommand(eCommandType.StoredProcedure, storedProcedureName, "", 3600);
            command.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableNameC));
            command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
            command.Parameters.Include(new cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.LORLANIXCoder));
            return cDataAccess.GetInstance().RetrieveStatement(command);
        }
        /// <summary>
        /// Same pattern for the D table, but this procedure receives only the table name, year and
        /// period.
        /// </summary>
        public DataSet GetBatchFileContentD()
        {
            string storedProcedureName = cGetStoredProcedureNameNACRS.Execute("Delete_CIHI", BatchFileSettings.BatchYear);
            ICommand command = new cCommand(eCommandType.StoredProcedure, storedProcedureName, "", 3600);
            command.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableNameD));
            command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
            return cDataAccess.GetInstance().RetrieveStatement(command);
        }
        /// <summary>
        /// Builds five commands, in this order: status update, assessment update, history insert,
        /// audit insert and purge. The first three select rows from W3_FileCreateRecordList by
        /// layout, institution, year and period. Values such as BatchRecordCount and the file name
        /// are fixed at build time, so set them before calling.
        /// </summary>
        public ICommands BatchRecordCommands()
        {
            cCommands commands = new cCommands();
            commands.Include(CommandStatusCorrect());
            commands.Include(CommandAssessment());
            commands.Include(CommandFileCreateHistory());
            commands.Include(CommandFileCreateAudit());
            commands.Include(CommandPurge());
            return commands;
        }
        /// <summary>
        /// The label text and Tag are always replaced. The message and the Explorer window appear
        /// only when the folder is non-blank.
        /// </summary>
        public void DisplayCreatedFiles(string fileFolder, string fileCIHI)
        {
            lblFileLocationCIHI.Text = fileCIHI;
            lblFileLocationCIHI.Tag = fileFolder;
            StringBuilder sb = new StringBuilder();
            if (fileFolder.Trim().Length > 0)
            {
                sb.AppendLine(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.FileCreated]);
                sb.AppendLine(fileCIHI);
                cShowMessageWindow.Execute(eMessageType.Information, sb.ToString());
                ShowFileExplorer(fileFolder);
            }
        }
        /// <summary>
        /// Clearing the record list and releasing the lock need a completed load, so both are
        /// guarded by BatchLoaded. Table drops run regardless, because an empty name or a missing
        /// table makes each drop a no-op.
        /// </summary>
        public void Reset()
        {
            if (BatchLoaded)
            {
                ClearFileCreateRecordList();
                ReleaseLock();
            }
            // The names are still set here; Initialize empties them afterwards, so the drops must
            // come before it.
            DropBatchTempTableName(BatchTempTableNameC);
            DropBatchTempTableName(BatchTempTableNameD);
            Initialize();
        }

        /// <summary>
        /// Puts every count, name and data set back to its empty state and every count label back
        /// to "TBD". Called from the constructor and at the end of Reset.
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
        /// Fails before a load; otherwise recomputes verify and skip counts, then judges the row
        /// counts.
        /// </summary>
        private eLoadFile SyncBatchSummary()
        {
            if (!BatchLoaded)
            {
                return eLoadFile.Fail;
            }
            SetBatchSummaryVerify();
            return CheckBatchRecordCount();
        }
        private void SetBatchRecordListC()
        {
            // The per-year load procedure creates and fills the table named by @tableName from the
            // institution, date range and care type, and its result set becomes BatchDataSetC.
            string storedProcedureName = cGetStoredProcedureNameNACRS.Execute("Correct_Load1", BatchFileSettings.BatchYear);
            cCommand command = new cCommand(eCommandType.StoredProcedure, storedProcedureName);
            command.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableNameC));
            command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateFrom));
            command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateTo));
            command.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.CareType));
            BatchDataSetC = cDataAccess.GetInstance().RetrieveStatement(command);
        }
        private void SetBatchRecordListD()
        {
            // Mirrors SetBatchRecordListC for the D table with the delete load procedure.
            string storedProcedureName = cGetStoredProcedureNameNACRS.Execute("Delete_Load1", BatchFileSettings.BatchYear);
            cCommand command = new cCommand(eCommandType.StoredProcedure, storedProcedureName);
            command.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableNameD));
            command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateFrom));
            command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateTo));
            command.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.CareType));
            BatchDataSetD = cDataAccess.GetInstance().RetrieveStatement(command);
        }
        /// <summary>
        /// Does nothing until a C table name exists; otherwise it rewrites the C table's validity
        /// columns from VH_Status.
        /// </summary>
        private void SetBatchRecordSync()
        {
            string sql = SyncBatchDataSQL();
            if (sql.Trim().Length == 0)
            {
                return;
            }
            cCommand command = new cCommand(eCommandType.TextAdHocQuery, sql, "");
            cDataAccess.GetInstance().ExecuteStatement(command);
        }
        private void SetBatchSummaryCurrent()
        {
            // A null data set counts as 0 rows. For example, 12 correction rows and 5 delete rows
            // give a total of 17.
            CountCorrect = BatchDataSetC == null ? 0 : BatchDataSetC.Tables[0].Rows.Count;
            CountDelete = BatchDataSetD == null ? 0 : BatchDataSetD.Tables[0].Rows.Count;
            CountTotal = CountCorrect + CountDelete;

            lblCountTotal.Text = CountTotal.ToString();
            lblCountCorrect.Text = CountCorrect.ToString();
            lblCountDelete.Text = CountDelete.ToString();
        }
        /// <summary>
        /// CountVerify starts as CountCorrect. When CompleteReVerify is false, it becomes the count
        /// of C rows matching the invalid filter. With 10 corrections and 4 matches, CountVerify is
        /// 4 and CountSkip is 6.
        /// </summary>
        private void SetBatchSummaryVerify()
        {
            CountVerify = CountCorrect;
            if (!BatchFileSettings.CompleteReVerify)
            {
                string batchSummaryInvalidSQL = BatchSummaryInvalidSQL();
                if (batchSummaryInvalidSQL.Trim().Length > 0)
                {
                    cCommand command = new cCommand(eCommandType.TextAdHocQuery, batchSummaryInvalidSQL, "");
                    using (DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(command))
                    {
                        if (dataSet != null && dataSet.Tables[0].Rows.Count > 0)
                        {
                            CountVerify = cCommonMethods.ParseInteger(dataSet.Tables[0].Rows[0][0].ToString());
                        }
                    }
                }
            }
            CountSkip = CountCorrect - CountVerify;
        }
        private eLoadFile CheckBatchRecordCount()
        {
            // Fail takes precedence: a missing data set for either table ends the check before the
            // counts are looked at.
            if (BatchDataSetC == null || BatchDataSetD == null)
            {
                return eLoadFile.Fail;
            }
            else if (CountCorrect == 0 && CountDelete == 0)
            {
                // Both counts must be zero for this message; one correction and no deletes still
                // returns Yes.
                cShowMessageWindow.Execute(eMessageType.Information, "There are no records that match the selected criteria");
                return eLoadFile.No;
            }
            return eLoadFile.Yes;
        }
        private void ClearFileCreateRecordList()
        {
            // Deletes every list row with layout 136 for this institution, year and period, the
            // same filter the batch commands read.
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
        /// <summary>
        /// An empty name yields no SQL and no database call.
        /// </summary>
        private void DropBatchTempTableName(string tableName)
        {
            string sql = DropBatchDataTableSQL(tableName);
            if (sql.Trim().Length == 0)
            {
                return;
            }
            cCommand command = new cCommand(eCommandType.TextAdHocQuery, sql, "");
            cDataAccess.GetInstance().ExecuteStatement(command);
        }
        private void ShowFileExplorer(string folder)
        {
            cShowWindowsExplorer.Execute(folder);
        }
        /// <summary>
        /// Maps each status code into the C table: the listed codes become 0 or 4 and any other
        /// code becomes 3. A null status is replaced by a default that is not listed, so it also
        /// becomes 3. The inner join leaves C rows without a VH_Status row untouched.
        /// </summary>
        private string SyncBatchDataSQL()
        {
            if (BatchTempTableNameC.Trim().Length == 0)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder();
            sb.Append(" update tn set IsValid = (case isnull(s.IsValid, 3983) when 3981 then 0 when 3984 then 0 when 3985 then 0 when 3986 then 0 when 3982 then 4 when 3987 then 4 when 4007 then 4 else 3 end), ");
            sb.Append(" IsCustomValid = (case isnull(s.IsCustomValid, 3990) when 3988 then 0 when 4010 then 0 when 3989 then 4 else 3 end) ");
            sb.Append(" from [" + BatchTempTableNameC + "] tn with (nolock) inner join VH_Status s with (nolock) on tn.RecordID = s.RecordID ");
            return sb.ToString();
        }
        /// <summary>
        /// Counts C rows whose columns hold 3, the value SyncBatchDataSQL gives unlisted codes.
        /// Both uses the system or custom column, and System and Custom use one column each. Any
        /// other EditLibrary value adds no where clause, so every row is counted.
        /// </summary>
        private string BatchSummaryInvalidSQL()
        {
            if (BatchTempTableNameC.Trim().Length == 0)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder();
            sb.Append(" select count(RecordID) from [" + BatchTempTableNameC + "] ");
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
        /// <summary>
        /// Builds the per-year purge procedure call on the D table, passing the current user's ID
        /// as a string.
        /// </summary>
        private ICommand CommandPurge()
        {
            string storedProcedureName = cGetStoredProcedureNameNACRS.Execute("PurgeCIHI", BatchFileSettings.BatchYear);
            cCommand command = new cCommand(eCommandType.StoredProcedure, storedProcedureName);
            command.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableNameD));
            command.Parameters.Include(new cParameter("@userID", ParameterDirection.Input, DbType.String, 50, CoreController.CoreControlDetail.User.UserID.ToString()));
            return command;
        }
        /// <summary>
        /// Stamps each listed record's status row with the given IsCorrect code and the server's
        /// current date as a ten-character string.
        /// </summary>
        private ICommand CommandStatusCorrect()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" update s set s.IsCorrect = 4016, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
            sb.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
            sb.Append(" where l.LayoutType = 136 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");
            cCommand command = new cCommand(eCommandType.ParameterizedQuery, sb.ToString(), "");
            command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
            return command;
        }
        /// <summary>
        /// Sets the submission level code on the assessment row of each listed record, using the
        /// same list filter as the status update.
        /// </summary>
        private ICommand CommandAssessment()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" update a set a.SubmissionLevelCode = 3471 ");
            sb.Append(" from [NACRS_Assessment] a inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID ");
            sb.Append(" where l.LayoutType = 136 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");
            cCommand command = new cCommand(eCommandType.ParameterizedQuery, sb.ToString(), "");
            command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
            return command;
        }
        /// <summary>
        /// Inserts one history row per listed record, using the server's current date and time. The
        /// user ID is written into the statement text, while the batch filter values go in as
        /// parameters.
        /// </summary>
        private ICommand CommandFileCreateHistory()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
            sb.Append(" select [RecordID], 136, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), ");
            sb.Append(CoreController.CoreControlDetail.User.UserID);
            sb.Append(" from W3_FileCreateRecordList where LayoutType = 136 and InstitutionNumber = @institution");
            sb.Append(" and BatchYear = @batchYear");
            sb.Append(" and BatchPeriod = @batchPeriod");
            cCommand command = new cCommand(eCommandType.ParameterizedQuery, sb.ToString(), "");
            command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
            return command;
        }
        /// <summary>
        /// Builds a single audit row in the statement text itself, with a fresh GUID each call.
        /// Only the batch year goes in as a parameter. The record count and file name are whatever
        /// they hold when this runs.
        /// </summary>
        private ICommand CommandFileCreateAudit()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("insert into\tAUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber],[RecordCount]) values('");
            sb.Append(Guid.NewGuid());
            sb.Append("',");
            sb.Append(30000);
            sb.Append(",");
            sb.Append(136);
            sb.Append(",'',0,");
            sb.Append(BatchFileSettings.InstitutionSystem);
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(BatchFileSettings.InstitutionDisplay));
            sb.Append(",");
            sb.Append("@batchYear");
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(BatchFileSettings.BatchPeriod));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(BatchFileSettings.DateFrom));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(BatchFileSettings.DateTo));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(BatchFileSettings.GetFileName(0)));
            sb.Append(",getdate(), ");
            sb.Append(CoreController.CoreControlDetail.User.UserID);
            sb.Append(",");
            sb.Append(BatchRecordCount);
            sb.Append(")");
            cCommand command = new cCommand(eCommandType.ParameterizedQuery, sb.ToString(), "");
            command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            return command;
        }
        private string ClearFileCreateRecordListSQL()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" delete [dbo].[W3_FileCreateRecordList] where [LayoutType] = 136 and [InstitutionNumber] = @institution and [BatchYear] = @batchYear and [BatchPeriod] = @batchPeriod");
            return sb.ToString();
        }
        /// <summary>
        /// Checks sysobjects for a user table of that name before dropping it, so a table that was
        /// never created or is already gone causes no error.
        /// </summary>
        private string DropBatchDataTableSQL(string tableName)
        {
            if (tableName.Trim().Length == 0)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder();
            sb.Append(" if exists (select * from dbo.sysobjects where id = object_id(N'[" + tableName + "]') and OBJECTPROPERTY(id, N'IsUserTable') = 1) ");
            sb.Append(" drop table [" + tableName + "] ");
            return sb.ToString();
        }
        /// <summary>
        /// Opens whatever string the Tag holds, which is the folder set by DisplayCreatedFiles or
        /// "" after Initialize.
        /// </summary>
        private void lblFileLocationCIHI_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.lblFileLocationCIHI.Tag is string)
            {
                ShowFileExplorer((string)this.lblFileLocationCIHI.Tag);
            }
        }

        /// <summary>
        /// Standard UserControl disposal: the component container, when present, is disposed with
        /// the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates and places the twelve labels, one of them a LinkLabel, with their starting
        /// texts, and adds them to the 264 by 250 panel. Initialize and the count methods later
        /// overwrite the "TBD" and file-location texts.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFileDescCIHI = new System.Windows.Forms.Label();
            this.lblCountInvalid = new System.Windows.Forms.Label();
            this.lblCountInvalidDesc = new System.Windows.Forms.Label();
            this.lblFileLocationCIHI = new System.Windows.Forms.LinkLabel();
            this.lblCountTotal = new System.Windows.Forms.Label();
            this.lblCountVerify = new System.Windows.Forms.Label();
            this.lblCountVerifyDesc = new System.Windows.Forms.Label();
            this.lblCountTotalDesc = new System.Windows.Forms.Label();
            this.lblCountCorrect = new System.Windows.Forms.Label();
            this.lblCountCorrectDesc = new System.Windows.Forms.Label();
            this.lblCountDelete = new System.Windows.Forms.Label();
            this.lblCountDeleteDesc = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblFileDescCIHI
            // 
            this.lblFileDescCIHI.AutoSize = true;
            this.lblFileDescCIHI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileDescCIHI.Location = new System.Drawing.Point(9, 157);
            this.lblFileDescCIHI.Name = "lblFileDescCIHI";
            this.lblFileDescCIHI.Size = new System.Drawing.Size(113, 13);
            this.lblFileDescCIHI.TabIndex = 30;
            this.lblFileDescCIHI.Text = "CIHI File Location:";
            // 
            // lblCountInvalid
            // 
            this.lblCountInvalid.AutoSize = true;
            this.lblCountInvalid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountInvalid.Location = new System.Drawing.Point(8, 85);
            this.lblCountInvalid.Name = "lblCountInvalid";
            this.lblCountInvalid.Size = new System.Drawing.Size(32, 13);
            this.lblCountInvalid.TabIndex = 27;
            this.lblCountInvalid.Text = "TBD";
            // 
            // lblCountInvalidDesc
            // 
            this.lblCountInvalidDesc.AutoSize = true;
            this.lblCountInvalidDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountInvalidDesc.Location = new System.Drawing.Point(56, 85);
            this.lblCountInvalidDesc.Name = "lblCountInvalidDesc";
            this.lblCountInvalidDesc.Size = new System.Drawing.Size(160, 13);
            this.lblCountInvalidDesc.TabIndex = 26;
            this.lblCountInvalidDesc.Text = "- Invalid (Is Valid is E or N)";
            // 
            // lblFileLocationCIHI
            // 
            this.lblFileLocationCIHI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFileLocationCIHI.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileLocationCIHI.Location = new System.Drawing.Point(8, 179);
            this.lblFileLocationCIHI.Name = "lblFileLocationCIHI";
            this.lblFileLocationCIHI.Size = new System.Drawing.Size(248, 59);
            this.lblFileLocationCIHI.TabIndex = 25;
            this.lblFileLocationCIHI.TabStop = true;
            this.lblFileLocationCIHI.Text = "File Location";
            // 
            // lblCountTotal
            // 
            this.lblCountTotal.AutoSize = true;
            this.lblCountTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountTotal.Location = new System.Drawing.Point(8, 9);
            this.lblCountTotal.Name = "lblCountTotal";
            this.lblCountTotal.Size = new System.Drawing.Size(32, 13);
            this.lblCountTotal.TabIndex = 23;
            this.lblCountTotal.Text = "TBD";
            // 
            // lblCountVerify
            // 
            this.lblCountVerify.AutoSize = true;
            this.lblCountVerify.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountVerify.Location = new System.Drawing.Point(8, 109);
            this.lblCountVerify.Name = "lblCountVerify";
            this.lblCountVerify.Size = new System.Drawing.Size(32, 13);
            this.lblCountVerify.TabIndex = 21;
            this.lblCountVerify.Text = "TBD";
            // 
            // lblCountVerifyDesc
            // 
            this.lblCountVerifyDesc.AutoSize = true;
            this.lblCountVerifyDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountVerifyDesc.Location = new System.Drawing.Point(56, 109);
            this.lblCountVerifyDesc.Name = "lblCountVerifyDesc";
            this.lblCountVerifyDesc.Size = new System.Drawing.Size(168, 13);
            this.lblCountVerifyDesc.TabIndex = 19;
            this.lblCountVerifyDesc.Text = "- Verified (Is Valid is W or Y)";
            // 
            // lblCountTotalDesc
            // 
            this.lblCountTotalDesc.AutoSize = true;
            this.lblCountTotalDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountTotalDesc.Location = new System.Drawing.Point(56, 9);
            this.lblCountTotalDesc.Name = "lblCountTotalDesc";
            this.lblCountTotalDesc.Size = new System.Drawing.Size(153, 13);
            this.lblCountTotalDesc.TabIndex = 18;
            this.lblCountTotalDesc.Text = "- Total Correction/Delete ";
            // 
            // lblCountCorrect
            // 
            this.lblCountCorrect.AutoSize = true;
            this.lblCountCorrect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountCorrect.Location = new System.Drawing.Point(8, 32);
            this.lblCountCorrect.Name = "lblCountCorrect";
            this.lblCountCorrect.Size = new System.Drawing.Size(32, 13);
            this.lblCountCorrect.TabIndex = 32;
            this.lblCountCorrect.Text = "TBD";
            // 
            // lblCountCorrectDesc
            // 
            this.lblCountCorrectDesc.AutoSize = true;
            this.lblCountCorrectDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountCorrectDesc.Location = new System.Drawing.Point(56, 32);
            this.lblCountCorrectDesc.Name = "lblCountCorrectDesc";
            this.lblCountCorrectDesc.Size = new System.Drawing.Size(79, 13);
            this.lblCountCorrectDesc.TabIndex = 31;
            this.lblCountCorrectDesc.Text = "- Corrections";
            // 
            // lblCountDelete
            // 
            this.lblCountDelete.AutoSize = true;
            this.lblCountDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountDelete.Location = new System.Drawing.Point(8, 58);
            this.lblCountDelete.Name = "lblCountDelete";
            this.lblCountDelete.Size = new System.Drawing.Size(32, 13);
            this.lblCountDelete.TabIndex = 34;
            this.lblCountDelete.Text = "TBD";
            // 
            // lblCountDeleteDesc
            // 
            this.lblCountDeleteDesc.AutoSize = true;
            this.lblCountDeleteDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountDeleteDesc.Location = new System.Drawing.Point(56, 58);
            this.lblCountDeleteDesc.Name = "lblCountDeleteDesc";
            this.lblCountDeleteDesc.Size = new System.Drawing.Size(58, 13);
            this.lblCountDeleteDesc.TabIndex = 33;
            this.lblCountDeleteDesc.Text = "- Deletes";
            // 
            // FC_NACRS1_CIHI_CorrectDeleteData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblCountDelete);
            this.Controls.Add(this.lblCountDeleteDesc);
            this.Controls.Add(this.lblCountCorrect);
            this.Controls.Add(this.lblCountCorrectDesc);
            this.Controls.Add(this.lblFileDescCIHI);
            this.Controls.Add(this.lblCountInvalid);
            this.Controls.Add(this.lblCountInvalidDesc);
            this.Controls.Add(this.lblFileLocationCIHI);
            this.Controls.Add(this.lblCountTotal);
            this.Controls.Add(this.lblCountVerify);
            this.Controls.Add(this.lblCountVerifyDesc);
            this.Controls.Add(this.lblCountTotalDesc);
            this.Name = "FC_NACRS1_CIHI_CorrectDeleteData";
            this.Size = new System.Drawing.Size(264, 250);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


    }
}
