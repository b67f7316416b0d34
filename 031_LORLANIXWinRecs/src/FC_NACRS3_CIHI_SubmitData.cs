/*
 * Loads a batch of records for a chosen institution and date range into a per-load database work
 * table, then shows counts of current, already-sent, full-period, grouper-needed, invalid and
 * verified records. LoadBatchData must run first: it fills the work table through the load
 * procedure, takes a batch lock and keeps a closure that releases it. SyncBatchData and
 * SetBatchValidCount then copy validity flags from VH_Status into that table and recount.
 * GetBatchFileContent and GetBatchFileContentCJRR run export procedures against the same table,
 * and BatchRecordCommands builds the updates that mark the listed records as filed. Reset clears
 * the record list, releases the lock, drops the table and restores every count and label; a second
 * set of CJRR counts and a file link is shown only when an institution setting turns it on.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Tools;
using LORLANIX.Utility;
using System;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    public partial class FC_NACRS3_CIHI_SubmitData : UserControl
    {
        /// <summary>
        /// Initialize sets every count to 0 and every count label to "TBD". The CJRR labels start
        /// hidden and only LoadBatchData shows them. The two link handlers open whatever folder
        /// DisplayCreatedFiles stored in each label's Tag.
        /// </summary>
        public FC_NACRS3_CIHI_SubmitData()
        {
            InitializeComponent();
            Initialize();
            lblCountCurrentCJRRDesc.Visible = false;
            lblCountCurrentCJRR.Visible = false;
            lblCountInvalidCJRRDesc.Visible = false;
            lblCountInvalidCJRR.Visible = false;
            lblCountVerifyCJRRDesc.Visible = false;
            lblCountVerifyCJRR.Visible = false;
            lblFileDescCJRR.Visible = false;
            lblFileLocationCJRR.Visible = false;
            lblFileLocationCIHI.LinkClicked += new LinkLabelLinkClickedEventHandler(lblFileLocationCIHI_LinkClicked);
            lblFileLocationCJRR.LinkClicked += new LinkLabelLinkClickedEventHandler(lblFileLocationCJRR_LinkClicked);
        }

        /// <summary>
        /// Set to true at the end of LoadBatchData and back to false by Initialize. Reset releases
        /// the lock and clears the record list only while this is true, and SyncBatchSummary
        /// returns Fail while it is false.
        /// </summary>
        public Boolean BatchLoaded { get; private set; }
        /// <summary>
        /// Initialize sets this to an empty string. SetUpBatchKey replaces it with a new GUID only
        /// while it is blank, so repeated calls keep the same key until the next Reset.
        /// </summary>
        public String BatchKey { get; private set; }
        /// <summary>
        /// Empty after Initialize. Every SQL builder here that puts this name into its text returns
        /// an empty string while it is blank, and its caller then skips the database call. So
        /// syncing, counting or dropping before a load does nothing.
        /// </summary>
        public String BatchTempTableName { get; private set; }
        /// <summary>
        /// The data set the load procedure returns. SetBatchSummaryCurrent counts its first table,
        /// and when it is null CheckBatchRecordCount returns Fail.
        /// </summary>
        public DataSet BatchDataSet { get; private set; }
        /// <summary>
        /// Set from the institution's "UseWorkSheetCJRR" element on each load. When it is false,
        /// the CJRR count methods return at once and the CJRR counts keep their Initialize value of
        /// 0.
        /// </summary>
        public Boolean CreateCJRR { get; private set; }

        /// <summary>
        /// CountCurrentBatch feeds the grouper, verify, skip and valid counts below, so it must be
        /// set before any of them. CountGrouper is -1 when the profile has no grouper permission,
        /// and CountSkip is CountCurrentBatch minus CountVerify.
        /// </summary>
        public Int32 CountCurrentBatch { get; private set; }
        public Int32 CountCurrentBatchCJRR { get; private set; }
        public Int32 CountCompleteBatch { get; private set; }
        public Int32 CountSent { get; private set; }
        public Int32 CountGrouper { get; private set; }
        public Int32 CountVerify { get; private set; }
        public Int32 CountSkip { get; private set; }
        public Int32 CountInvalid { get; private set; }
        public Int32 CountInvalidCJRR { get; private set; }
        public Int32 CountValid { get; private set; }
        public Int32 CountValidCJRR { get; private set; }
        /// <summary>
        /// Set by the caller, not by this control. The audit commands read these two values while
        /// BatchRecordCommands builds them, so they must hold the final file counts before that
        /// call.
        /// </summary>
        public Int32 BatchRecordCount { get; set; }
        public Int32 BatchRecordCountCJRR { get; set; }
        private ICoreController CoreController { get; set; }
        private cBatchFileSettings BatchFileSettings { get; set; }
        /// <summary>
        /// Null until the first LoadBatchData. Reset calls it only while BatchLoaded is true, which
        /// LoadBatchData sets only after assigning it.
        /// </summary>
        private Action ReleaseLock { get; set; }

        /// <summary>
        /// BatchKey must not be null here, because it is trimmed. Initialize guarantees this by
        /// setting it to an empty string.
        /// </summary>
        public void SetUpBatchKey()
        {
            if (BatchKey.Trim().Length == 0)
            {
                BatchKey = Guid.NewGuid().ToString();
            }
        }

        /// <summary>
        /// The order below matters. The work table must be loaded before any count query reads it,
        /// the current count must be set before the grouper and verify counts are taken from it,
        /// and BatchLoaded must be true before SyncBatchSummary, which otherwise returns Fail.
        /// </summary>
        public eLoadFile LoadBatchData(ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            CreateCJRR = false;
            // Only the value "1" turns the CJRR path on. The labels shown here are not hidden
            // again by Initialize, only by the constructor.
            if (cSelectInstitutionElement.Execute(batchFileSettings.InstitutionSystem, "UseWorkSheetCJRR") == "1")
            {
                CreateCJRR = true;
                lblCountCurrentCJRRDesc.Visible = true;
                lblCountCurrentCJRR.Visible = true;
                lblCountInvalidCJRRDesc.Visible = true;
                lblCountInvalidCJRR.Visible = true;
                lblCountVerifyCJRRDesc.Visible = true;
                lblCountVerifyCJRR.Visible = true;
                lblFileDescCJRR.Visible = true;
                lblFileLocationCJRR.Visible = true;
            }
            CoreController = coreController;
            BatchFileSettings = batchFileSettings;
            // The table name is "WR3FC", then the user name with every character except letters,
            // digits and underscore removed, then the current tick count. For example, "a.b-c"
            // gives "WR3FCabc" followed by the ticks. A null user name leaves only the prefix and
            // ticks. Only characters that fit inside the square-bracketed identifiers built below
            // are kept.
            BatchTempTableName = "WR3FC" + Regex.Replace(CoreController.CoreControlDetail.User.UserName ?? "", "[^A-Za-z0-9_]", "") + DateTime.Now.Ticks.ToString();
            // The load procedure gets the work-table name, and the later queries read rows back
            // from that table, so this call must come before the summary methods.
            SetBatchRecordList();
            // The lock uses the same user, module, care type, institution and dates that the
            // ReleaseLock closure below passes to cBatchLock.Delete.
            cBatchLock.Insert(CoreController.CoreControlDetail.User.UserID, eModuleType.NACRS, BatchFileSettings.CareType, BatchFileSettings.InstitutionSystem, BatchFileSettings.DateFrom, BatchFileSettings.DateTo);
            // Reset releases the lock with these values, kept here: the window's Clear empties
            // BatchFileSettings before it resets this panel.
            long userID = CoreController.CoreControlDetail.User.UserID, institution = BatchFileSettings.InstitutionSystem;
            string careType = BatchFileSettings.CareType, dateFrom = BatchFileSettings.DateFrom, dateTo = BatchFileSettings.DateTo;
            ReleaseLock = () => cBatchLock.Delete(userID, eModuleType.NACRS, careType, institution, dateFrom, dateTo);
            // The current count comes first because SetBatchSummaryGrouper and
            // SetBatchSummaryVerify, called from SyncBatchSummary, subtract from it. The CJRR,
            // total and sent counts do not depend on it.
            SetBatchSummaryCurrent();
            SetBatchSummaryCurrentCJRR();
            SetBatchSummaryTotal();
            SetBatchSummarySent();
            BatchLoaded = true;
            return SyncBatchSummary();
        }

        /// <summary>
        /// Takes new settings, such as a changed EditLibrary or CompleteReVerify, refreshes the
        /// validity flags in the work table, then recomputes the grouper and verify counts and runs
        /// the record checks again, prompts included. The current, sent and total counts are not
        /// recomputed.
        /// </summary>
        public eLoadFile SyncBatchData(cBatchFileSettings batchFileSettings)
        {
            BatchFileSettings = batchFileSettings;
            SetBatchRecordSync();
            return SyncBatchSummary();
        }

        /// <summary>
        /// Refreshes flags from VH_Status first, so the invalid count reflects the latest status
        /// values. Then it derives the valid count and moves on to the CJRR counts.
        /// </summary>
        public void SetBatchValidCount()
        {
            SetBatchRecordSync();
            CountInvalid = 0;
            String sql = BatchSummaryInvalidSQL();
            // With no work table the SQL is empty, so CountInvalid stays 0 and every current
            // record counts as valid.
            if (sql.Trim().Length > 0)
            {
                cCommand command = new cCommand(eCommandType.TextStatement, sql, "");
                using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(command))
                {
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        CountInvalid = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
                    }
                }
            }
            // For example, 120 current records with 15 invalid gives 105, which is shown on the
            // verified label.
            CountValid = CountCurrentBatch - CountInvalid;
            lblCountInvalid.Text = CountInvalid.ToString();
            lblCountVerify.Text = CountValid.ToString();
            SetBatchValidCountCJRR();
        }

        /// <summary>
        /// The abstract number is worked out first from the settings' abstract number and period
        /// dates, and the procedure name is chosen for the batch year. The province parameter is
        /// the first character of InstitutionDisplay, and EditLibrary is passed as its integer
        /// value.
        /// </summary>
        public DataSet GetBatchFileContent()
        {
            Int32 abstractNumber = cGetNextAbstractNumberNACRS.Execute(BatchFileSettings.AbstractNumber, BatchFileSettings.InstitutionSystem, BatchFileSettings.PeriodDateFrom, BatchFileSettings.PeriodDateTo);
            String storedprocedure = cGetStoredProcedureNameNACRS.Execute("Submit_CIHI3", BatchFileSettings.BatchYear);
            ICommand cmd = new cCommand(eCommandType.StoredProcedure, storedprocedure, "", 3600);
            cmd.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableName));
            cmd.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(BatchFileSettings.InstitutionDisplay, 1)));
            cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            cmd.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
            cmd.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateFrom));
            cmd.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateTo));
            cmd.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.CareType));
            cmd.Parameters.Include(new cParameter("@abstractNumberI", ParameterDirection.Input, DbType.Int32, 0, abstractNumber));
            cmd.Parameters.Include(new cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.LORLANIXCoder));
            cmd.Parameters.Include(new cParameter("@editLibrary", ParameterDirection.Input, DbType.Int32, 0, (int)BatchFileSettings.EditLibrary));
            return cDataAccess.GetInstance().RetrieveStatement(cmd);
        }

        public DataSet GetBatchFileContentCJRR()
        {
            // Returns null when there are no CJRR records, or none are valid and LORLANIXCoder does
            // not parse as true, so callers must handle null. With CreateCJRR false nothing sets
            // the CJRR count, so after Initialize this returns null.
            if (CountCurrentBatchCJRR == 0 || (CountValidCJRR == 0 && !cCommonMethods.ParseBoolean(BatchFileSettings.LORLANIXCoder)))
            {
                return null;
            }
            // Runs the CJRR procedure for the batch year against the same work table. It takes the
            // same parameters as GetBatchFileContent except the abstract number and edit library.
            String storedprocedure = cGetStoredProcedureNameNACRS.Execute("Submit_CJRR3", BatchFileSettings.BatchYear);
            ICommand cmd = new cCommand(eCommandType.StoredProcedure, storedprocedure, "", 3600);
            cmd.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableName));
            cmd.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(BatchFileSettings.InstitutionDisplay, 1)));
            cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            cmd.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
            cmd.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateFrom));
            cmd.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateTo));
            cmd.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.CareType));
            cmd.Parameters.Include(new cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.LORLANIXCoder));
            return cDataAccess.GetInstance().RetrieveStatement(cmd);
        }

        /// <summary>
        /// Only builds the commands; running them is up to the caller. Each command reads
        /// BatchFileSettings, the user and the record counts at the moment it is built. The base
        /// commands act on W3_FileCreateRecordList rows of layout 139 for the institution, batch
        /// year and period. The three CJRR commands, added only when hasCJRR is true, use layout
        /// 159.
        /// </summary>
        public ICommands BatchRecordCommands(Boolean hasCJRR)
        {
            ICommands cmds = new cCommands();
            cmds.Include(CommandStatusCorrect());  //clear my correct flag
            cmds.Include(CommandStatus());
            cmds.Include(CommandAbstract());
            // The update sets the submission level on assessments that already exist. The insert
            // after it adds a row with the same code for each listed record that has none, so
            // together they cover every listed record.
            cmds.Include(CommandAssessment());
            cmds.Include(CommandAssessmentInsert());
            cmds.Include(CommandFileCreateHistory());
            cmds.Include(CommandFileCreateAudit());
            if (hasCJRR)
            {
                cmds.Include(CommandFileCreateHistoryCJRR());
                cmds.Include(CommandFileCreateAuditCJRR());
                cmds.Include(CommandStatusFileCJRR());
            }
            return cmds;
        }

        /// <summary>
        /// The labels and their Tags are always set. The message and the file explorer appear only
        /// when fileFolder is not blank, and fileFolder must not be null, because it is trimmed.
        /// </summary>
        public void DisplayCreatedFiles(String fileFolder, String fileCIHI, String fileCJRR)
        {
            lblFileLocationCIHI.Text = fileCIHI;
            lblFileLocationCIHI.Tag = fileFolder;
            lblFileLocationCJRR.Text = fileCJRR;
            lblFileLocationCJRR.Tag = fileFolder;
            StringBuilder sb = new StringBuilder();
            if (fileFolder.Trim().Length > 0)
            {
                sb.AppendLine(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.FileCreated]);
                sb.AppendLine(fileCIHI);
                sb.AppendLine(fileCJRR);
                cShowMessageWindow.Execute(eMessageType.Information, sb.ToString());
                ShowFileExplorer(fileFolder);
            }
        }

        /// <summary>
        /// The lock is released and the record list cleared only after a load. The drop runs every
        /// time, and it does nothing when no table name is set. Initialize comes last because the
        /// drop still needs BatchTempTableName.
        /// </summary>
        public void Reset()
        {
            if (BatchLoaded)
            {
                ClearFileCreateRecordList();
                ReleaseLock();
            }
            DropBatchTempTableName();
            Initialize();
        }

        /// <summary>
        /// Clears the batch state, counts and labels. CreateCJRR, the CJRR label visibility,
        /// CoreController, BatchFileSettings and ReleaseLock keep their values.
        /// </summary>
        private void Initialize()
        {
            BatchLoaded = false;
            BatchKey = "";
            BatchTempTableName = "";
            BatchDataSet = null;

            CountCurrentBatch = 0;
            CountCurrentBatchCJRR = 0;
            CountSent = 0;
            CountCompleteBatch = 0;
            CountGrouper = 0;
            CountVerify = 0;
            CountSkip = 0;
            CountInvalid = 0;
            CountInvalidCJRR = 0;
            CountValid = 0;
            CountValidCJRR = 0;
            BatchRecordCount = 0;
            BatchRecordCountCJRR = 0;

            lblCountCurrent.Text = "TBD";
            lblCountSent.Text = "TBD";
            lblCountFull.Text = "TBD";
            lblCountGrouper.Text = "TBD";
            lblCountInvalid.Text = "TBD";
            lblCountVerify.Text = "TBD";
            lblFileLocationCIHI.Text = "";
            lblFileLocationCIHI.Tag = "";
            lblCountCurrentCJRR.Text = "TBD";
            lblCountInvalidCJRR.Text = "TBD";
            lblCountVerifyCJRR.Text = "TBD";
            lblFileLocationCJRR.Text = "";
            lblFileLocationCJRR.Tag = "";
        }

        /// <summary>
        /// Grouper runs before the check because CheckBatchRecordCount decides whether to prompt
        /// from CountGrouper.
        /// </summary>
        private eLoadFile SyncBatchSummary()
        {
            if (!BatchLoaded)
            {
                return eLoadFile.Fail;
            }
            SetBatchSummaryGrouper();
            SetBatchSummaryVerify();
            return CheckBatchRecordCount();
        }

        private void SetBatchRecordList()
        {
            String storedProcedure = cGetStoredProcedureNameNACRS.Execute("Submit_Load3", BatchFileSettings.BatchYear);
            cCommand command = new cCommand(eCommandType.StoredProcedure, storedProcedure);
            command.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableName));
            // IncludeSubmitted is turned into an integer before it goes to the procedure.
            command.Parameters.Include(new cParameter("@includeSubmit", ParameterDirection.Input, DbType.Int32, 0, cCommonMethods.ParseInteger(BatchFileSettings.IncludeSubmitted)));
            command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateFrom));
            command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateTo));
            command.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.CareType));
            BatchDataSet = cDataAccess.GetInstance().RetrieveStatement(command);
        }

        /// <summary>
        /// Does nothing before a load, when the work table has no name.
        /// </summary>
        private void SetBatchRecordSync()
        {
            String sql = SyncBatchDataSQL();
            if (sql.Trim().Length == 0)
            {
                return;
            }
            cCommand command = new cCommand(eCommandType.TextStatement, sql, "");
            cDataAccess.GetInstance().ExecuteStatement(command);
        }

        private void SetBatchSummaryCurrent()
        {
            // The current batch is the row count of the first table returned by the load
            // procedure, or 0 when it returns no data set.
            CountCurrentBatch = BatchDataSet != null ? BatchDataSet.Tables[0].Rows.Count : 0;
            lblCountCurrent.Text = CountCurrentBatch.ToString();
        }

        /// <summary>
        /// Returns before resetting the count, so when CreateCJRR is false the count keeps its
        /// earlier value, which is 0 after Initialize.
        /// </summary>
        private void SetBatchSummaryCurrentCJRR()
        {
            if (!CreateCJRR)
            {
                return;
            }
            CountCurrentBatchCJRR = 0;
            String sql = BatchRecordListCJRRSQL();
            if (sql.Trim().Length > 0)
            {
                cCommand command = new cCommand(eCommandType.TextStatement, sql, "");
                using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(command))
                {
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        CountCurrentBatchCJRR = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
                    }
                }
            }
            lblCountCurrentCJRR.Text = CountCurrentBatchCJRR.ToString();
        }

        /// <summary>
        /// Uses the period dates, not the selection dates, and reads the base tables instead of the
        /// work table, so it counts matching records for the whole period. The SQL builder never
        /// returns an empty string, so the query always runs.
        /// </summary>
        private void SetBatchSummarySent()
        {
            CountSent = 0;
            String sql = BatchSummarySentSQL();
            if (sql.Trim().Length > 0)
            {
                cCommand command = new cCommand(eCommandType.ParameterizedQuery, sql, "");
                command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
                command.Parameters.Include(new cParameter("@batFrom", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.PeriodDateFrom));
                command.Parameters.Include(new cParameter("@batTo", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.PeriodDateTo));
                using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(command))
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
        /// Uses the same filters as BatchSummarySentSQL except the IsFileCreate test, so the sent
        /// count can never exceed this full count for the same period.
        /// </summary>
        private void SetBatchSummaryTotal()
        {
            CountCompleteBatch = 0;
            String sql = BatchSummaryTotalSQL();
            if (sql.Trim().Length > 0)
            {
                cCommand command = new cCommand(eCommandType.ParameterizedQuery, sql, "");
                command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
                command.Parameters.Include(new cParameter("@batFrom", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.PeriodDateFrom));
                command.Parameters.Include(new cParameter("@batTo", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.PeriodDateTo));
                using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(command))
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
        /// Without grouper permission the count is -1 and the label shows "n/a". Because -1 is not
        /// greater than 0, CheckBatchRecordCount then skips the grouper prompt. Otherwise, for
        /// example, 50 current records with 42 grouped for the batch year gives 8, which triggers
        /// the prompt.
        /// </summary>
        private void SetBatchSummaryGrouper()
        {
            if (CoreController.CoreControlDetail.Profile.ProfileCDKey.CMG_Grouper == eCDKeyPermission.NONE)
            {
                CountGrouper = -1;
                lblCountGrouper.Text = "n/a";
                return;
            }
            Int32 countGrouped = 0;
            CountGrouper = 0;
            String sql = BatchSummaryGrouperSQL();
            if (sql.Trim().Length > 0)
            {
                cCommand command = new cCommand(eCommandType.ParameterizedQuery, sql, "");
                command.Parameters.Include(new cParameter("@batYear", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.BatchYear));
                using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(command))
                {
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        countGrouped = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
                    }
                }
            }
            CountGrouper = CountCurrentBatch - countGrouped;
            lblCountGrouper.Text = CountGrouper.ToString();
        }

        /// <summary>
        /// With CompleteReVerify every current record needs verifying. Otherwise only the records
        /// the invalid query finds need it. For example, 100 current records with 30 invalid and no
        /// re-verify give CountVerify 30 and CountSkip 70. No label is updated here.
        /// </summary>
        private void SetBatchSummaryVerify()
        {
            CountVerify = CountCurrentBatch;
            if (!BatchFileSettings.CompleteReVerify)
            {
                String sql = BatchSummaryInvalidSQL();
                if (sql.Trim().Length > 0)
                {
                    cCommand command = new cCommand(eCommandType.TextStatement, sql, "");
                    using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(command))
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
        /// When the batch has no CJRR records the query is skipped, and both counts show 0. For
        /// example, 12 CJRR records with 2 invalid gives 10 valid, which GetBatchFileContentCJRR
        /// tests against zero.
        /// </summary>
        private void SetBatchValidCountCJRR()
        {
            if (!CreateCJRR)
            {
                return;
            }
            CountInvalidCJRR = 0;
            CountValidCJRR = 0;
            if (CountCurrentBatchCJRR > 0)
            {
                String sql = BatchSummaryInvalidCJRRSQL();
                if (sql.Trim().Length > 0)
                {
                    cCommand command = new cCommand(eCommandType.TextStatement, sql, "");
                    using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(command))
                    {
                        if (ds != null && ds.Tables[0].Rows.Count > 0)
                        {
                            CountInvalidCJRR = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
                        }
                    }
                }
                CountValidCJRR = CountCurrentBatchCJRR - CountInvalidCJRR;
            }
            lblCountInvalidCJRR.Text = CountInvalidCJRR.ToString();
            lblCountVerifyCJRR.Text = CountValidCJRR.ToString();
        }

        /// <summary>
        /// The checks run in this order. A null data set returns Fail. Zero records while creating
        /// a file asks about a period closure file: Yes returns CloseFile, and anything else
        /// returns No. Zero records otherwise shows a notice and returns No. A positive grouper
        /// count goes to the grouper prompt. Anything else returns Yes.
        /// </summary>
        private eLoadFile CheckBatchRecordCount()
        {
            if (BatchDataSet == null)
            {
                return eLoadFile.Fail;
            }
            if (BatchFileSettings.IsFileCreate && CountCurrentBatch == 0)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "There are no records to submit for the selected period. Would you like to create a period closure file?") == eMessageResponse.Yes)
                {
                    return eLoadFile.CloseFile;
                }
                return eLoadFile.No;
            }
            if (CountCurrentBatch == 0)
            {
                cShowMessageWindow.Execute(eMessageType.Information, "There are no records that match the selected criteria");
                return eLoadFile.No;
            }
            if (CountGrouper > 0)
            {
                return CheckGrouperCount();
            }
            return eLoadFile.Yes;
        }

        /// <summary>
        /// Only a NO answer stops the load, returning Grouper. Any other response proceeds with
        /// Yes.
        /// </summary>
        private eLoadFile CheckGrouperCount()
        {
            if (cShowMessageWindow.Execute(eMessageType.Question, "The batch contains abstracts that do not have grouper data. Would you like to proceed anyway?") == eMessageResponse.NO)
            {
                return eLoadFile.Grouper;
            }
            return eLoadFile.Yes;
        }

        /// <summary>
        /// Deletes the list rows of both layouts, 139 and 159, for the institution, batch year and
        /// period. These are the same rows the BatchRecordCommands commands select.
        /// </summary>
        private void ClearFileCreateRecordList()
        {
            String sql = ClearFileCreateRecordListSQL();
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
        /// The SQL checks that the table exists first, so running this when no table was created
        /// raises no error.
        /// </summary>
        private void DropBatchTempTableName()
        {
            String sql = DropBatchDataTableSQL();
            if (sql.Trim().Length == 0)
            {
                return;
            }
            cCommand command = new cCommand(eCommandType.TextStatement, sql, "");
            cDataAccess.GetInstance().ExecuteStatement(command);
        }

        /// <summary>
        /// The Windows Explorer call goes through cShowWindowsExplorer. Both link handlers and
        /// DisplayCreatedFiles use this method.
        /// </summary>
        private void ShowFileExplorer(String folder)
        {
            cShowWindowsExplorer.Execute(folder);
        }

        /// <summary>
        /// Copies each work-table row's status into 0, 4 or 3 through the case lists. For example,
        /// IsValid 3982 becomes 4 and 3981 becomes 0. A null falls to its isnull default, which no
        /// branch lists, so it becomes 3, the value the invalid queries count. Only work-table rows
        /// with a VH_Status row are updated.
        /// </summary>
        private String SyncBatchDataSQL()
        {
            if (BatchTempTableName.Trim().Length == 0)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder();
            sb.Append(" update tn set IsValid = (case isnull(s.IsValid, 3983) when 3981 then 0 when 3982 then 4 when 3985 then 4 else 3 end), ");
            sb.Append(" IsCustomValid = (case isnull(s.IsCustomValid, 3990) when 3988 then 0 when 4010 then 0 when 3989 then 4 else 3 end) ");
            sb.Append(" from [");
            sb.Append(BatchTempTableName);
            sb.Append("] tn with (nolock) inner join VH_Status s with (nolock) on tn.RecordID = s.RecordID ");
            return sb.ToString();
        }

        /// <summary>
        /// Counts work-table records that have a CJRR row with Occurrence 1 and IsFile 0, and an
        /// intervention whose code starts with one of the four listed prefixes and whose status
        /// attribute is not 'A'. CommandStatusFileCJRR sets IsFile to 1, so records already filed
        /// drop out of this count on the next load.
        /// </summary>
        private String BatchRecordListCJRRSQL()
        {
            if (BatchTempTableName.Trim().Length == 0)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder();
            sb.Append(" select count(tn.RecordID) from [");
            sb.Append(BatchTempTableName);
            sb.Append("] tn with (nolock) ");
            sb.Append(" inner join VH_CJRR cj with (nolock) on tn.RecordID = cj.RecordID ");
            sb.Append(" left join NACRS_Intervention i with (nolock) on tn.RecordID = i.RecordID ");
            sb.Append(" left join ICD_Interventions10 l1 with (nolock) on i.[Code] = l1.RecordID ");
            sb.Append(" left join ICD_IntervAttStatus l2 with (nolock) on i.[StatusAttribute] = l2.RecordID ");
            sb.Append(" where left(l1.ValidateCode,5) in ('1VA53','1SQ53','1VG53','1VP53') and l2.ValidateCode <> 'A' ");
            sb.Append(" and cj.Occurrence = 1 and cj.IsFile = 0 ");
            return sb.ToString();
        }

        /// <summary>
        /// CommandStatus sets IsFileCreate to 4002, so records marked by BatchRecordCommands count
        /// as sent on the next load.
        /// </summary>
        private String BatchSummarySentSQL()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" select count(r.RecordID) ");
            sb.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
            sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 and (r.IsDelete is null or r.IsDelete = 0) and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552)) ");
            sb.Append(" and s.IsFileCreate = 4002 ");
            sb.Append(" and v.InstitutionNumber = @institution and v.AdmitDate between @batFrom and @batTo ");
            return sb.ToString();
        }

        private String BatchSummaryTotalSQL()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" select count(r.RecordID) ");
            sb.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
            sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 and (r.IsDelete is null or r.IsDelete = 0) and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552))");
            sb.Append(" and v.InstitutionNumber = @institution and v.AdmitDate between @batFrom and @batTo ");
            return sb.ToString();
        }

        /// <summary>
        /// The grouper year must equal the batch year. Grouper rows for another year leave a record
        /// counted as needing grouping.
        /// </summary>
        private String BatchSummaryGrouperSQL()
        {
            if (BatchTempTableName.Trim().Length == 0)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder();
            sb.Append(" select count(g.RecordID) from [");
            sb.Append(BatchTempTableName);
            sb.Append("] tn with (nolock) inner join NACRS_GrouperCACS g with (nolock) on tn.RecordID = g.RecordID ");
            sb.Append(" where g.Occurrence = 1 and g.GrouperYear = @batYear ");
            return sb.ToString();
        }

        /// <summary>
        /// Counts rows flagged 3 by SyncBatchDataSQL in the columns EditLibrary selects. For any
        /// EditLibrary other than the three listed, no where clause is added, so every work-table
        /// row counts as invalid.
        /// </summary>
        private String BatchSummaryInvalidSQL()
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

        /// <summary>
        /// Applies the same CJRR filters as BatchRecordListCJRRSQL, then adds the EditLibrary test
        /// with "and". With another EditLibrary value it counts every CJRR record.
        /// </summary>
        private String BatchSummaryInvalidCJRRSQL()
        {
            if (BatchTempTableName.Trim().Length == 0)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder();
            sb.Append(" select count(tn.RecordID) from [");
            sb.Append(BatchTempTableName);
            sb.Append("] tn with (nolock) ");
            sb.Append(" inner join VH_CJRR cj with (nolock) on tn.RecordID = cj.RecordID ");
            sb.Append(" left join NACRS_Intervention i with (nolock) on tn.RecordID = i.RecordID ");
            sb.Append(" left join ICD_Interventions10 l1 with (nolock) on i.[Code] = l1.RecordID ");
            sb.Append(" left join ICD_IntervAttStatus l2 with (nolock) on i.[StatusAttribute] = l2.RecordID ");
            sb.Append(" where left(l1.ValidateCode,5) in ('1VA53','1SQ53','1VG53','1VP53') and l2.ValidateCode <> 'A' ");
            sb.Append(" and cj.Occurrence = 1 and cj.IsFile = 0 ");
            if (BatchFileSettings.EditLibrary == eEditLibrary.Both)
            {
                sb.Append(" and (IsValid = 3 or IsCustomValid = 3) ");
            }
            else if (BatchFileSettings.EditLibrary == eEditLibrary.System)
            {
                sb.Append(" and IsValid = 3 ");
            }
            else if (BatchFileSettings.EditLibrary == eEditLibrary.Custom)
            {
                sb.Append(" and IsCustomValid = 3 ");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Changes IsCorrect from 4015 to 4011 only for status rows of the listed records. Rows
        /// with any other IsCorrect value are untouched.
        /// </summary>
        private ICommand CommandStatusCorrect()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" update s set s.IsCorrect = 4011 ");
            sql.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
            sql.Append(" where s.IsCorrect = 4015 and l.LayoutType = 139 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");
            ICommand cmd = new cCommand(eCommandType.ParameterizedQuery, sql.ToString(), "");
            cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            cmd.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
            return cmd;
        }

        /// <summary>
        /// FileCreateDate is stored as text in style 111, yyyy/mm/dd, taken from the database
        /// server's clock rather than the client's.
        /// </summary>
        private ICommand CommandStatus()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" update s set s.IsFileCreate = 4002, s.IsComplete = 3991, s.IsLiteSubmit = 4552, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
            sql.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
            sql.Append(" where l.LayoutType = 139 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");
            ICommand cmd = new cCommand(eCommandType.ParameterizedQuery, sql.ToString(), "");
            cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            cmd.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
            return cmd;
        }

        /// <summary>
        /// Copies batch year, period and abstract number from each list row onto its abstract. The
        /// abstract's period comes from the list's BatchPeriodID, while the filter matches on
        /// BatchPeriod.
        /// </summary>
        private ICommand CommandAbstract()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" update a set a.BatchYear = l.BatchYear, a.BatchPeriod = l.BatchPeriodID, a.AbstractNumber = l.AbstractNumber ");
            sql.Append(" from NACRS_Abstract a inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID ");
            sql.Append(" where l.LayoutType = 139 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");
            ICommand cmd = new cCommand(eCommandType.ParameterizedQuery, sql.ToString(), "");
            cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            cmd.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
            return cmd;
        }

        private ICommand CommandAssessment()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" update a set a.SubmissionLevelCode = 3473 ");
            sql.Append(" from [NACRS_Assessment] a inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID ");
            sql.Append(" where l.LayoutType = 139 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");
            ICommand cmd = new cCommand(eCommandType.ParameterizedQuery, sql.ToString(), "");
            cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            cmd.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
            return cmd;
        }

        /// <summary>
        /// The not-exists test keeps this insert from adding a second assessment row for a record,
        /// so running it after the update above adds rows only where none existed.
        /// </summary>
        private ICommand CommandAssessmentInsert()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" insert into NACRS_Assessment (RecordID, SubmissionLevelCode) ");
            sql.Append(" select l.RecordID, 3473 ");
            sql.Append(" from W3_FileCreateRecordList l left join [NACRS_Assessment] a on l.RecordID = a.RecordID ");
            sql.Append(" where l.LayoutType = 139 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");
            sql.Append(" and not exists (select 1 from NACRS_Assessment na where na.RecordID = l.RecordID) ");
            ICommand cmd = new cCommand(eCommandType.ParameterizedQuery, sql.ToString(), "");
            cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            cmd.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
            return cmd;
        }

        /// <summary>
        /// ProcessTime uses style 14, hh:mi:ss:mmm, cut to five characters, so 14:07:33:120 is
        /// stored as "14:07". One history row is written per listed record of layout 139.
        /// </summary>
        private ICommand CommandFileCreateHistory()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
            sql.Append(" select [RecordID], 139, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), ");
            sql.Append("@userID");
            sql.Append(" from W3_FileCreateRecordList where LayoutType = 139 and InstitutionNumber = @institution");
            sql.Append(" and BatchYear = @batchYear");
            sql.Append(" and BatchPeriod = @batchPeriod");
            ICommand cmd = new cCommand(eCommandType.ParameterizedQuery, sql.ToString(), "");
            cmd.Parameters.Include(new cParameter("@userID", ParameterDirection.Input, DbType.Int32, 0, CoreController.CoreControlDetail.User.UserID));
            cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            cmd.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
            return cmd;
        }

        /// <summary>
        /// The module type and the 139 file type are written into the SQL text, with an empty care
        /// type and IsReSet 0. Each build makes a new GUID, so building the commands twice writes
        /// two audit rows with different ids. The file name comes from GetFileName(0), and the
        /// record count is BatchRecordCount as it stands at build time.
        /// </summary>
        private ICommand CommandFileCreateAudit()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("insert into\tAUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber],[RecordCount]) values(");
            sql.Append("@auditID,");
            sql.Append((Int32)eModuleType.NACRS);
            sql.Append(",");
            sql.Append(139);
            sql.Append(",'',0,");
            sql.Append("@institution,@instNumber,@batchYear,@batchPeriod,@dateFrom,@dateTo,@fileName");
            sql.Append(",getdate(), ");
            sql.Append("@userID,@recordCount");
            sql.Append(")");
            ICommand cmd = new cCommand(eCommandType.ParameterizedQuery, sql.ToString(), "");
            cmd.Parameters.Include(new cParameter("@auditID", ParameterDirection.Input, DbType.String, 36, Guid.NewGuid().ToString()));
            cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            cmd.Parameters.Include(new cParameter("@instNumber", ParameterDirection.Input, DbType.String, 50, BatchFileSettings.InstitutionDisplay));
            cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            cmd.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
            cmd.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateFrom));
            cmd.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateTo));
            cmd.Parameters.Include(new cParameter("@fileName", ParameterDirection.Input, DbType.String, 260, BatchFileSettings.GetFileName(0)));
            cmd.Parameters.Include(new cParameter("@userID", ParameterDirection.Input, DbType.Int32, 0, CoreController.CoreControlDetail.User.UserID));
            cmd.Parameters.Include(new cParameter("@recordCount", ParameterDirection.Input, DbType.Int32, 0, BatchRecordCount));
            return cmd;
        }

        /// <summary>
        /// Setting IsFile to 1 removes these records from the CJRR count queries, which require
        /// IsFile = 0.
        /// </summary>
        private ICommand CommandStatusFileCJRR()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" update s set s.IsFile = 1 ");
            sql.Append(" from [VH_CJRR] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
            sql.Append(" where l.LayoutType = 159 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");
            ICommand cmd = new cCommand(eCommandType.ParameterizedQuery, sql.ToString(), "");
            cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            cmd.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
            return cmd;
        }

        /// <summary>
        /// Matches CommandFileCreateHistory, but for list rows and history type 159.
        /// </summary>
        private ICommand CommandFileCreateHistoryCJRR()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
            sql.Append(" select [RecordID], 159, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), ");
            sql.Append("@userID");
            sql.Append(" from W3_FileCreateRecordList where LayoutType = 159 and InstitutionNumber = @institution");
            sql.Append(" and BatchYear = @batchYear");
            sql.Append(" and BatchPeriod = @batchPeriod");
            ICommand cmd = new cCommand(eCommandType.ParameterizedQuery, sql.ToString(), "");
            cmd.Parameters.Include(new cParameter("@userID", ParameterDirection.Input, DbType.Int32, 0, CoreController.CoreControlDetail.User.UserID));
            cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            cmd.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
            return cmd;
        }

        /// <summary>
        /// Matches CommandFileCreateAudit, but with file type 159, the file name from
        /// GetFileName(1) and BatchRecordCountCJRR as the count.
        /// </summary>
        private ICommand CommandFileCreateAuditCJRR()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("insert into\tAUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber],[RecordCount]) values(");
            sql.Append("@auditID,");
            sql.Append((Int32)eModuleType.NACRS);
            sql.Append(",");
            sql.Append(159);
            sql.Append(",'',0,");
            sql.Append("@institution,@instNumber,@batchYear,@batchPeriod,@dateFrom,@dateTo,@fileName");
            sql.Append(",getdate(), ");
            sql.Append("@userID,@recordCount");
            sql.Append(")");
            ICommand cmd = new cCommand(eCommandType.ParameterizedQuery, sql.ToString(), "");
            cmd.Parameters.Include(new cParameter("@auditID", ParameterDirection.Input, DbType.String, 36, Guid.NewGuid().ToString()));
            cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            cmd.Parameters.Include(new cParameter("@instNumber", ParameterDirection.Input, DbType.String, 50, BatchFileSettings.InstitutionDisplay));
            cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            cmd.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
            cmd.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateFrom));
            cmd.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateTo));
            cmd.Parameters.Include(new cParameter("@fileName", ParameterDirection.Input, DbType.String, 260, BatchFileSettings.GetFileName(1)));
            cmd.Parameters.Include(new cParameter("@userID", ParameterDirection.Input, DbType.Int32, 0, CoreController.CoreControlDetail.User.UserID));
            cmd.Parameters.Include(new cParameter("@recordCount", ParameterDirection.Input, DbType.Int32, 0, BatchRecordCountCJRR));
            return cmd;
        }

        /// <summary>
        /// The SQL always has text, so ClearFileCreateRecordList always runs it.
        /// </summary>
        private String ClearFileCreateRecordListSQL()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" delete [dbo].[W3_FileCreateRecordList] where [LayoutType] in (139, 159) and [InstitutionNumber] = @institution and [BatchYear] = @batchYear and [BatchPeriod] = @batchPeriod");
            return sql.ToString();
        }

        /// <summary>
        /// The name is checked against user tables only, and the same bracketed name is used in
        /// both the check and the drop.
        /// </summary>
        private String DropBatchDataTableSQL()
        {
            if (BatchTempTableName.Trim().Length == 0)
            {
                return "";
            }
            StringBuilder sql = new StringBuilder();
            sql.Append(" if exists (select * from dbo.sysobjects where id = object_id(N'[");
            sql.Append(BatchTempTableName);
            sql.Append("]') and OBJECTPROPERTY(id, N'IsUserTable') = 1) ");
            sql.Append(" drop table [");
            sql.Append(BatchTempTableName);
            sql.Append("] ");
            return sql.ToString();
        }

        /// <summary>
        /// DisplayCreatedFiles stores the folder in Tag, and the type test keeps a non-string Tag
        /// from being cast.
        /// </summary>
        private void lblFileLocationCIHI_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lblFileLocationCIHI.Tag is String)
            {
                ShowFileExplorer((String)lblFileLocationCIHI.Tag);
            }
        }

        /// <summary>
        /// Uses the same folder Tag as the CIHI link, because DisplayCreatedFiles gives both links
        /// the same folder.
        /// </summary>
        private void lblFileLocationCJRR_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lblFileLocationCJRR.Tag is String)
            {
                ShowFileExplorer((String)lblFileLocationCJRR.Tag);
            }
        }
    }
}
