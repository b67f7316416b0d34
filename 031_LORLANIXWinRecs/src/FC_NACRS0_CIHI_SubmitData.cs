/*
 * Runs one batch-submission panel. LoadBatchData fills a per-user temp table through a
 * year-specific stored procedure, takes a batch lock, and shows counts for the current batch, the
 * whole period and records already sent. SyncBatchData and SetBatchValidCount copy validity flags
 * from VH_Status into that temp table and count the rows flagged 3. GetBatchFileContent then pulls
 * the file rows, BatchRecordCommands builds the status, abstract, assessment, history and audit
 * writes that join on W3_FileCreateRecordList, and DisplayCreatedFiles reports the file. Reset
 * undoes a load: it clears that list, releases the lock, drops the temp table and returns every
 * count, count label and the file link to its starting state.
 */
using System.Windows.Forms;

using LORLANIX.Common;
using LORLANIX.Tools;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using System;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;

namespace LORLANIX.WinRecs
{
    public partial class FC_NACRS0_CIHI_SubmitData : UserControl
    {
        /// <summary>
        /// InitializeComponent must run before Initialize, because Initialize writes "TBD" into
        /// labels that only exist once the designer code has created them.
        /// </summary>
        public FC_NACRS0_CIHI_SubmitData()
        {
            InitializeComponent();
            Initialize();

            // Clicking the link opens the folder that DisplayCreatedFiles stored in the label's
            // Tag, not the file path shown as its text.
            lblFileLocationCIHI.LinkClicked += lblFileLocationCIHI_LinkClicked;
        }

        #region Base Control Items

        /// <summary>
        /// Set to true only at the end of LoadBatchData and back to false by Initialize.
        /// SyncBatchSummary returns Fail while it is false, and Reset only clears the record list
        /// and releases the lock when it is true.
        /// </summary>
        public bool BatchLoaded { get; private set; }

        public string BatchKey { get; private set; }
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
        /// The only count a caller can set. CommandFileCreateAudit writes it into the audit row's
        /// RecordCount, so it must be set before BatchRecordCommands is called.
        /// </summary>
        public int BatchRecordCount { get; set; }

        private ICoreController CoreController { get; set; }
        private cBatchFileSettings BatchFileSettings { get; set; }
        /// <summary>
        /// Assigned only in LoadBatchData. Reset calls it only when BatchLoaded is true, which
        /// LoadBatchData sets after this assignment.
        /// </summary>
        private Action ReleaseLock { get; set; }

        /// <summary>
        /// A new GUID is made only while the key is blank. Later calls keep the same key until
        /// Initialize clears it to "".
        /// </summary>
        public void SetUpBatchKey()
        {
            if (BatchKey.Trim().Length == 0)
            {
                BatchKey = Guid.NewGuid().ToString();
            }
        }

        #endregion

        #region Load Functions

        /// <summary>
        /// Order matters here. The temp table name must exist before the load procedure fills it,
        /// the record set must be loaded before the current count, and all counts must be set
        /// before SyncBatchSummary derives the verify and skip counts and picks the result.
        /// </summary>
        public eLoadFile LoadBatchData(ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            CoreController = coreController;

            BatchFileSettings = batchFileSettings;

            // Non-alphanumeric characters other than underscore are stripped so the name can sit
            // inside brackets in later SQL, and ticks make it unique per load. For example, user
            // "user.name-1" gives "WR3FCusername1" followed by the current tick count. A null user
            // name adds nothing.
            BatchTempTableName = String.Concat("WR3FC", Regex.Replace(CoreController.CoreControlDetail.User.UserName ?? "", @"[^A-Za-z0-9_]", ""), DateTime.Now.Ticks.ToString());

            // The load procedure receives BatchTempTableName, so this call has to come after the
            // name is built. Its result becomes BatchDataSet, and a null result later yields Fail.
            SetBatchRecordList();

            cBatchLock.Insert(CoreController.CoreControlDetail.User.UserID, eModuleType.NACRS, BatchFileSettings.CareType, BatchFileSettings.InstitutionSystem, BatchFileSettings.DateFrom, BatchFileSettings.DateTo);
            // Reset releases the lock with these values, kept here: the window's Clear empties
            // BatchFileSettings before it resets this panel.
            long userID = CoreController.CoreControlDetail.User.UserID, institution = BatchFileSettings.InstitutionSystem;
            string careType = BatchFileSettings.CareType, dateFrom = BatchFileSettings.DateFrom, dateTo = BatchFileSettings.DateTo;
            ReleaseLock = () => cBatchLock.Delete(userID, eModuleType.NACRS, careType, institution, dateFrom, dateTo);

            // SetBatchSummaryCurrent reads the row count of BatchDataSet. SetBatchSummaryTotal and
            // SetBatchSummarySent query the live tables over the period dates.
            SetBatchSummaryCurrent();
            SetBatchSummaryTotal();
            SetBatchSummarySent();

            BatchLoaded = true;

            // BatchLoaded is already true here, so the result comes from CheckBatchRecordCount:
            // Fail, Yes, No or CloseFile.
            return SyncBatchSummary();
        }



        /// <summary>
        /// Replaces the settings, so later SQL uses the new EditLibrary and CompleteReVerify
        /// values. The temp table update still runs when nothing is loaded, but SyncBatchSummary
        /// then returns Fail.
        /// </summary>
        public eLoadFile SyncBatchData(cBatchFileSettings batchFileSettings)
        {
            BatchFileSettings = batchFileSettings;

            SetBatchRecordSync();

            return SyncBatchSummary();
        }

        /// <summary>
        /// Refreshes the flags, then counts the flagged rows as invalid. For example, 120 current
        /// rows with 7 flagged give 7 invalid and 113 shown in the verify label. Unlike
        /// SetBatchSummaryVerify, CompleteReVerify is not consulted here.
        /// </summary>
        public void SetBatchValidCount()
        {
            SetBatchRecordSync();

            CountInvalid = 0;

            // The SQL is empty when no temp table name is set, which leaves CountInvalid at 0 and
            // makes CountValid equal to CountCurrentBatch.
            String sql = BatchSummaryInvalidSQL();
            if (sql.Trim().Length > 0)
            {
                cCommand cmd = new cCommand(eCommandType.TextStatement, sql, "");
                using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(cmd))
                {
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        CountInvalid = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
                    }
                }
            }
            CountValid = CountCurrentBatch - CountInvalid;
            lblCountInvalid.Text = CountInvalid.ToString();
            lblCountVerify.Text = CountValid.ToString();
        }

        #endregion

        #region Retrieve Data Functions

        /// <summary>
        /// Runs the year-specific file procedure against the loaded temp table. It relies on
        /// BatchFileSettings and BatchTempTableName set by LoadBatchData.
        /// </summary>
        public DataSet GetBatchFileContent()
        {
            // The next abstract number is looked up from the settings' starting number, the
            // institution and the period dates, then passed to the procedure as @abstractNumberI.
            int abstractNumber = cGetNextAbstractNumberNACRS.Execute(BatchFileSettings.AbstractNumber, BatchFileSettings.InstitutionSystem, BatchFileSettings.PeriodDateFrom, BatchFileSettings.PeriodDateTo);

            String sp = cGetStoredProcedureNameNACRS.Execute("Submit_CIHI0", BatchFileSettings.BatchYear);

            ICommand cmd = new cCommand(eCommandType.StoredProcedure, sp, "", 3600);

            cmd.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableName));
            // @province is the first character of InstitutionDisplay.
            cmd.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(BatchFileSettings.InstitutionDisplay, 1)));
            cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            cmd.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
            cmd.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateFrom));
            cmd.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateTo));
            cmd.Parameters.Include(new cParameter("@abstractNumberI", ParameterDirection.Input, DbType.Int32, 0, abstractNumber));
            cmd.Parameters.Include(new cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.LORLANIXCoder));
            cmd.Parameters.Include(new cParameter("@editLibrary", ParameterDirection.Input, DbType.Int32, 0, (int)BatchFileSettings.EditLibrary));

            return cDataAccess.GetInstance().RetrieveStatement(cmd);
        }

        #endregion

        #region File Create Functions

        /// <summary>
        /// All six commands share the institution, batch year and batch period filters. Every
        /// command except the audit insert joins or selects from W3_FileCreateRecordList rows with
        /// LayoutType 155, so they must run before Reset, which deletes those rows. The update of
        /// existing assessments comes before the insert of missing ones, so each listed record ends
        /// up with one assessment row carrying code 3470.
        /// </summary>
        public ICommands BatchRecordCommands()
        {
            ICommands cmds = new cCommands();

            /* update status */
            cmds.Include(CommandStatus());

            /* update audit fields for Abstract (Folder) */
            cmds.Include(CommandAbstract());

            /* update Assessments for R_VisitAssessment */
            cmds.Include(CommandAssessment());

            /* insert where necessary */
            cmds.Include(CommandAssessmentInsert());

            /* add a file create audit to the history */
            cmds.Include(CommandFileCreateHistory());
            
            /* add a file create audit */
            cmds.Include(CommandFileCreateAudit());

            return cmds;
        }

        /// <summary>
        /// The folder goes into the link's Tag and the file path into its text, so a later click
        /// opens the folder.
        /// </summary>
        public void DisplayCreatedFiles(String fileFolder, String fileCIHI)
        {
            lblFileLocationCIHI.Text = fileCIHI;
            lblFileLocationCIHI.Tag = fileFolder;

            StringBuilder sb = new StringBuilder();

            // With a blank folder only the link text and Tag change: no message is shown and no
            // explorer window opens.
            if (fileFolder.Trim().Length > 0)
            {
                sb.AppendLine(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.FileCreated]);
                sb.AppendLine(fileCIHI);

                cShowMessageWindow.Execute(eMessageType.Information, sb.ToString());

                /* show */
                ShowFileExplorer(fileFolder);
            }
        }

        #endregion

        #region Reset Functions

        /// <summary>
        /// The record list is cleared while BatchFileSettings still holds its values, and
        /// ReleaseLock uses the values captured at load time.
        /// </summary>
        public void Reset()
        {
            if (BatchLoaded)
            {
                /* remove the batch from the file create list table */
                ClearFileCreateRecordList();

                ReleaseLock();
            }
            // Runs whether or not a batch was loaded. When the name is blank the drop SQL is empty
            // and nothing executes.
            DropBatchTempTableName();
            Initialize();
        }
        #endregion

        #region System Functions

        /// <summary>
        /// Sets every count and count label back to its start state. BatchKey becomes "" so
        /// SetUpBatchKey will make a fresh GUID, and BatchTempTableName becomes "" so the SQL
        /// builders that use it return empty strings.
        /// </summary>
        private void Initialize()
        {
            BatchLoaded = false;

            BatchKey = "";
            BatchTempTableName = "";
            BatchDataSet = null;


            CountCurrentBatch = 0;
            CountSent = 0;
            CountCompleteBatch = 0;

            CountVerify = 0;
            CountSkip = 0;
            CountInvalid = 0;
            CountValid = 0;
            BatchRecordCount = 0;

            lblCountCurrent.Text = "TBD";
            lblCountSent.Text = "TBD";
            lblCountFull.Text = "TBD";
            lblCountInvalid.Text = "TBD";
            lblCountVerify.Text = "TBD";

            lblFileLocationCIHI.Text = "";
            lblFileLocationCIHI.Tag = "";
        }

        /// <summary>
        /// Fail is returned before any query when no batch is loaded. Otherwise the verify count is
        /// refreshed first, then the record count picks the result.
        /// </summary>
        private eLoadFile SyncBatchSummary()
        {
            if (!BatchLoaded)
            {
                return eLoadFile.Fail;
            };

            SetBatchSummaryVerify();

            return CheckBatchRecordCount();
        }


        private void SetBatchRecordList()
        {
            String sp = cGetStoredProcedureNameNACRS.Execute("Submit_Load0", BatchFileSettings.BatchYear);

            cCommand cmd = new cCommand(eCommandType.StoredProcedure, sp);

            cmd.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableName));
            cmd.Parameters.Include(new cParameter("@includeSubmit", ParameterDirection.Input, DbType.Int32, 0, cCommonMethods.ParseInteger(BatchFileSettings.IncludeSubmitted)));
            cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            cmd.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateFrom));
            cmd.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateTo));
            cmd.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.CareType));
            BatchDataSet = cDataAccess.GetInstance().RetrieveStatement(cmd);
        }


        /// <summary>
        /// An empty SQL string, meaning no temp table, makes this a no-op.
        /// </summary>
        private void SetBatchRecordSync()
        {
            String sp = SyncBatchDataSQL();
            if (sp.Trim().Length == 0)
            {
                return;
            }
            cCommand cmd = new cCommand(eCommandType.TextStatement, sp, "");
            cDataAccess.GetInstance().ExecuteStatement(cmd);
        }


        private void SetBatchSummaryCurrent()
        {
            // A null set (the load failed) counts 0; CheckBatchRecordCount then returns Fail.
            CountCurrentBatch = BatchDataSet == null ? 0 : BatchDataSet.Tables[0].Rows.Count;
            lblCountCurrent.Text = CountCurrentBatch.ToString();
        }

        /// <summary>
        /// Counts records on the live tables, not the temp table, over PeriodDateFrom to
        /// PeriodDateTo. When no row comes back the count stays 0.
        /// </summary>
        private void SetBatchSummarySent()
        {
            CountSent = 0;
            String sql = BatchSummarySentSQL();
            if (sql.Trim().Length > 0)
            {
                cCommand cmd = new cCommand(eCommandType.ParameterizedQuery, sql, "");

                cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
                cmd.Parameters.Include(new cParameter("@batFrom", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.PeriodDateFrom));
                cmd.Parameters.Include(new cParameter("@batTo", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.PeriodDateTo));

                using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(cmd))
                {
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        CountSent = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
                    }
                }
            }
            lblCountSent.Text = CountSent.ToString();
        }

        /// <summary>
        /// Uses the same filters as the sent count except for the IsFileCreate test, so the sent
        /// count is a subset of this total for the same period.
        /// </summary>
        private void SetBatchSummaryTotal()
        {
            CountCompleteBatch = 0;
            String sql = BatchSummaryTotalSQL();
            if (sql.Trim().Length > 0)
            {
                cCommand cmd = new cCommand(eCommandType.ParameterizedQuery, sql, "");

                cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
                cmd.Parameters.Include(new cParameter("@batFrom", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.PeriodDateFrom));
                cmd.Parameters.Include(new cParameter("@batTo", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.PeriodDateTo));

                using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(cmd))
                {
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        CountCompleteBatch = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
                    }
                }
            }
            lblCountFull.Text = CountCompleteBatch.ToString();
        }

        /// <summary>
        /// With CompleteReVerify every current row is verified. Otherwise only the flagged rows
        /// are. For example, 120 current rows with 15 flagged give CountVerify 15 and CountSkip
        /// 105. When the SQL is empty or returns no row, CountVerify keeps the full current count.
        /// </summary>
        private void SetBatchSummaryVerify()
        {
            CountVerify = CountCurrentBatch;
            if (!BatchFileSettings.CompleteReVerify)
            {
                String sql = BatchSummaryInvalidSQL();
                if (sql.Trim().Length > 0)
                {
                    cCommand cmd = new cCommand(eCommandType.TextStatement, sql, "");
                    using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(cmd))
                    {
                        if (ds != null && ds.Tables[0].Rows.Count > 0)
                        {
                            CountVerify = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
                        }
                    }
                }
            }
            CountSkip = CountCurrentBatch - CountVerify;
        }

        /// <summary>
        /// A null record set gives Fail. Zero rows during file creation asks the user whether to
        /// make a closure file: Yes gives CloseFile and anything else gives No. Zero rows otherwise
        /// shows a notice and gives No. Any rows give Yes.
        /// </summary>
        private eLoadFile CheckBatchRecordCount()
        {
            if (BatchDataSet == null)
            {
                return eLoadFile.Fail;
            }
            if ((BatchFileSettings.IsFileCreate) && (CountCurrentBatch == 0))
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "There are no records to submit for the selected period. Would you like to create a period closure file?") == eMessageResponse.Yes)
                {
                    return eLoadFile.CloseFile;
                }

                return eLoadFile.No;
            }
            else if (CountCurrentBatch == 0)
            {
                cShowMessageWindow.Execute(eMessageType.Information, "There are no records that match the selected criteria");

                return eLoadFile.No;
            }

            return eLoadFile.Yes;
        }

        private void ShowFileExplorer(string folder)
        {
            cShowWindowsExplorer.Execute(folder);
        }

        #endregion

        #region SQL

        /// <summary>
        /// Deletes this panel's list rows for the institution, batch year and batch period held in
        /// BatchFileSettings at call time.
        /// </summary>
        private void ClearFileCreateRecordList()
        {
            String sp = ClearFileCreateRecordListSQL();
            if (sp.Trim().Length > 0)
            {
                cCommand cmd = new cCommand(eCommandType.ParameterizedQuery, sp, "");

                cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
                cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
                cmd.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));

                cDataAccess.GetInstance().ExecuteStatement(cmd);
            }
        }

        private void DropBatchTempTableName()
        {
            String sp = DropBatchDataTableSQL();
            if (sp.Trim().Length == 0)
            {
                return;
            }
            cCommand cmd = new cCommand(eCommandType.TextStatement, sp, "");
            cDataAccess.GetInstance().ExecuteStatement(cmd);
        }

        /// <summary>
        /// Returns "" without a temp table. Otherwise it rewrites each temp row's IsValid and
        /// IsCustomValid from the matching VH_Status row.
        /// </summary>
        private string SyncBatchDataSQL()
        {
            if (BatchTempTableName.Trim().Length == 0)
            {
                return "";
            }

            StringBuilder sb = new StringBuilder();

            // A null status falls back to a code not listed in either CASE, so it maps to 3, the
            // value BatchSummaryInvalidSQL counts. Temp rows with no VH_Status row are untouched
            // because of the inner join.
            sb.Append(" update tn set IsValid = (case isnull(s.IsValid, 3983) when 3981 then 0 when 3982 then 4 when 3985 then 4 when 3986 then 4 else 3 end), ");
            sb.Append(" IsCustomValid = (case isnull(s.IsCustomValid, 3990) when 3988 then 0 when 4010 then 0 when 3989 then 4 else 3 end) ");
            sb.Append(" from [");
            sb.Append(BatchTempTableName);
            sb.Append("] tn with (nolock) inner join VH_Status s with (nolock) on tn.RecordID = s.RecordID ");

            return sb.ToString();
        }


        /// <summary>
        /// The same query as BatchSummaryTotalSQL plus the IsFileCreate filter. CommandStatus sets
        /// IsFileCreate to 4002 and IsLiteSubmit to 4551, so records written by a file creation
        /// fall within this count afterwards.
        /// </summary>
        private string BatchSummarySentSQL()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(" select count(r.RecordID) ");
            sb.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
            sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 and (r.IsDelete is null or r.IsDelete = 0) and s.IsLiteSubmit in (4550,4551) ");
            sb.Append(" and s.IsFileCreate in (4002, 4003) ");
            sb.Append(" and v.InstitutionNumber = @institution and v.AdmitDate between @batFrom and @batTo ");

            return sb.ToString();
        }

        private string BatchSummaryTotalSQL()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(" select count(r.RecordID) ");
            sb.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
            sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 and (r.IsDelete is null or r.IsDelete = 0) and s.IsLiteSubmit in (4550,4551)");
            sb.Append(" and v.InstitutionNumber = @institution and v.AdmitDate between @batFrom and @batTo ");

            return sb.ToString();
        }

        /// <summary>
        /// Counts rows flagged 3 in the column or columns chosen by EditLibrary. A value other than
        /// Both, System or Custom adds no where clause, so every temp row is counted.
        /// </summary>
        private string BatchSummaryInvalidSQL()
        {
            if (BatchTempTableName.Trim().Length == 0)
            {
                return "";
            }

            StringBuilder sb = new StringBuilder();

            sb.Append(" select count(RecordID) from [");
            sb.Append(BatchTempTableName);
            sb.Append("] ");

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


        #region File Create SQL

        /// <summary>
        /// Marks each listed record's status. FileCreateDate is stored as text in SQL Server's
        /// style 111, yyyy/mm/dd.
        /// </summary>
        private ICommand CommandStatus()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(" update s set s.IsFileCreate = 4002, s.IsLiteSubmit = 4551, s.IsComplete = 3991, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
            sb.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
            sb.Append(" where l.LayoutType = 155 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");

            cCommand cmd1 = new cCommand(eCommandType.ParameterizedQuery, sb.ToString(), "");

            cmd1.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            cmd1.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            cmd1.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));

            return cmd1;
        }

        private ICommand CommandAbstract()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(" update a set a.BatchYear = l.BatchYear, a.BatchPeriod = l.BatchPeriodID, a.AbstractNumber = l.AbstractNumber ");
            sb.Append(" from NACRS_Abstract a inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID ");
            sb.Append(" where l.LayoutType = 155 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");

            cCommand cmd1 = new cCommand(eCommandType.ParameterizedQuery, sb.ToString(), "");

            cmd1.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            cmd1.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            cmd1.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));

            return cmd1;
        }

        private ICommand CommandAssessment()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(" update a set a.SubmissionLevelCode = 3470 ");
            sb.Append(" from [NACRS_Assessment] a inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID ");
            sb.Append(" where l.LayoutType = 155 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");

            cCommand cmd1 = new cCommand(eCommandType.ParameterizedQuery, sb.ToString(), "");

            cmd1.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            cmd1.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            cmd1.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));

            return cmd1;
        }

        /// <summary>
        /// The not-exists test limits the insert to listed records that still have no assessment
        /// row. The left join does not change which rows are selected.
        /// </summary>
        private ICommand CommandAssessmentInsert()
        {
            StringBuilder sb = new StringBuilder();
          
            sb.Append(" insert into NACRS_Assessment (RecordID, SubmissionLevelCode) ");
            sb.Append(" select l.RecordID, 3470 ");
            sb.Append(" from W3_FileCreateRecordList l left join [NACRS_Assessment] a on l.RecordID = a.RecordID ");
            sb.Append(" where l.LayoutType = 155 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");
            sb.Append(" and not exists (select 1 from NACRS_Assessment na where na.RecordID = l.RecordID) ");

            cCommand cmd1 = new cCommand(eCommandType.ParameterizedQuery, sb.ToString(), "");

            cmd1.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            cmd1.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            cmd1.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));

            return cmd1;
        }

        /// <summary>
        /// UserID is written into the SQL text as a literal. ProcessDate uses style 111, and
        /// ProcessTime takes the first five characters of style 14, so only hh:mi is kept.
        /// </summary>
        private ICommand CommandFileCreateHistory()
        {
            StringBuilder sb = new StringBuilder();
            
            sb.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
            sb.Append(" select [RecordID], 155, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), ");
            sb.Append(CoreController.CoreControlDetail.User.UserID);
            sb.Append(" from W3_FileCreateRecordList where LayoutType = 155 and InstitutionNumber = @institution and BatchYear = @batchYear and BatchPeriod = @batchPeriod ");

            cCommand cmd1 = new cCommand(eCommandType.ParameterizedQuery, sb.ToString(), "");

            cmd1.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            cmd1.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            cmd1.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));

            return cmd1;
        }

        private ICommand CommandFileCreateAudit()
        {
            StringBuilder sb = new StringBuilder();        
            
            sb.Append("insert into\tAUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber],[RecordCount]) ");
            sb.Append("values('");
            sb.Append(Guid.NewGuid());
            sb.Append("',");
            sb.Append(30000);
            sb.Append(",");
            sb.Append(155);
            sb.Append(",'',0,");                    //.CareType,IsReSet
            sb.Append(BatchFileSettings.InstitutionSystem);         //[InstSystem]
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(BatchFileSettings.InstitutionDisplay));   //[InstNumber]
            sb.Append(",");
            sb.Append("@batchYear");     //[BatchYear],
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(BatchFileSettings.BatchPeriod));   //[BatchPeriod]
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(BatchFileSettings.DateFrom)); //[DateFrom]
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(BatchFileSettings.DateTo));//[DateTo],
            sb.Append(",");
            // The file name comes from GetFileName(0), and RecordCount takes BatchRecordCount as
            // it stands when this command is built.
            sb.Append(cCommonMethods.FormatVarchar(BatchFileSettings.GetFileName(0))); //[FileName],
            sb.Append(",getdate(), ");          //[CreateDate],
            sb.Append(CoreController.CoreControlDetail.User.UserID);        //[CoderNumber],
            sb.Append(",");
            sb.Append(BatchRecordCount);                    //[RecordCount]
            sb.Append(")");

            cCommand cmd1 = new cCommand(eCommandType.ParameterizedQuery, sb.ToString(), "");

            cmd1.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));

            return cmd1;
        }

        private string ClearFileCreateRecordListSQL()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(" delete [dbo].[W3_FileCreateRecordList] where [LayoutType] = 155 and [InstitutionNumber] = @institution and [BatchYear] = @batchYear and [BatchPeriod] = @batchPeriod");

            return sb.ToString();
        }

        #endregion

        /// <summary>
        /// The existence check against sysobjects, limited to user tables, lets Reset run
        /// repeatedly without failing once the table is gone.
        /// </summary>
        private string DropBatchDataTableSQL()
        {
            if (BatchTempTableName.Trim().Length == 0)
            {
                return "";
            }

            StringBuilder sb = new StringBuilder();

            sb.Append(" if exists (select * from dbo.sysobjects where id = object_id(N'[");
            sb.Append(BatchTempTableName);
            sb.Append("]') and OBJECTPROPERTY(id, N'IsUserTable') = 1) ");
            sb.Append(" drop table [");
            sb.Append(BatchTempTableName);
            sb.Append("] ");

            return sb.ToString();
        }

        #endregion

        /// <summary>
        /// Only a string Tag is passed to the explorer. DisplayCreatedFiles and Initialize both
        /// store strings there.
        /// </summary>
        private void lblFileLocationCIHI_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lblFileLocationCIHI.Tag is String)
            {
                ShowFileExplorer((String)lblFileLocationCIHI.Tag);
            }
        }
    }
}
