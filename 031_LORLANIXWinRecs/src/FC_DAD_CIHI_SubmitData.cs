/*
 * A WinForms user control that loads a DAD batch into a per-load server table, shows the batch
 * counts in its labels, and builds the database commands that produce the CIHI file content, the
 * optional MADE file content and their status, history and audit records. LoadBatchData must run
 * first: it sets CoreController, BatchFileSettings and BatchTempTableName, fills the table, takes
 * a batch lock and computes the summary that every later call reads. SyncBatchData and
 * SetBatchValidCount then refresh the table and recount it. GetBatchFileContent has to come before
 * GetBatchFileContentMADE because it fetches the batch number both use. Reset clears the record
 * list, releases the lock, drops the table and returns every count and label to its initial state.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.FileCreate;
using LORLANIX.Tools;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs
{
    public partial class FC_DAD_CIHI_SubmitData : UserControl
    {
        #region Constructors

        /// <summary>
        /// Leaves the control in its unloaded state: counts at zero, labels at "TBD", and the MADE
        /// labels hidden until LoadBatchData shows them. Both link handlers are attached only here,
        /// so they are attached once per control.
        /// </summary>
        public FC_DAD_CIHI_SubmitData()
        {
            // The InitializeComponent() call is required for Windows Forms designer support.
            InitializeComponent();
      
            // Must follow InitializeComponent because Initialize writes to the labels, which
            // InitializeComponent creates.
            Initialize();

            // Initialize does not touch BatchNumberSeed, so only this line and GetBatchFileContent
            // ever set it.
            BatchNumberSeed = 0;
            // Initialize does not reset Visible, so once LoadBatchData shows the MADE labels they
            // stay visible after Reset.
            lblFileDescMADE.Visible = false;
            lblFileLocationMADE.Visible = false;

            lblFileLocationCIHI.LinkClicked += lblFileLocationCIHI_LinkClicked;
            lblFileLocationMADE.LinkClicked += lblFileLocationMADE_LinkClicked;
        }
        #endregion

        #region Properties

        /// <summary>
        /// True only between a completed LoadBatchData and the next Reset; SyncBatchSummary returns
        /// Fail while it is false, and Reset releases the lock only while it is true.
        /// </summary>
        public bool BatchLoaded { get; private set; }
        /// <summary>
        /// Initialize sets it to "" rather than null, so the Trim in SetUpBatchKey does not throw.
        /// </summary>
        public string BatchKey { get; private set; }
        /// <summary>
        /// Empty until LoadBatchData runs; every SQL builder that names this table returns "" while
        /// it is empty, so the matching query is skipped.
        /// </summary>
        public string BatchTempTableName { get; private set; }
        /// <summary>
        /// Result of the Submit_Load procedure; the row count of its first table becomes
        /// CountCurrentBatch, and null makes CheckBatchRecordCount return Fail.
        /// </summary>
        public DataSet BatchDataSet { get; private set; }

        public bool CreateMADE { get; private set; }

        public int CountCurrentBatch { get; private set; }
        public int CountCompleteBatch { get; private set; }
        public int CountSent { get; private set; }
        /// <summary>
        /// Set to -1 when the profile has no CMG grouper permission; otherwise it holds the number
        /// of loaded records that lack a grouper row.
        /// </summary>
        public int CountGrouper { get; private set; }
        public int CountVerify { get; private set; }
        /// <summary>
        /// CountCurrentBatch minus CountVerify; it is recomputed only by SetBatchSummaryVerify.
        /// </summary>
        public int CountSkip { get; private set; }
        public int CountInvalid { get; private set; }
        public int CountValid { get; private set; }
        /// <summary>
        /// Publicly settable and zeroed by Initialize. The audit commands write its value at the
        /// moment BatchRecordCommands builds them, so it has to be set before that call.
        /// </summary>
        public int BatchRecordCount { get; set; }

        private ICoreController CoreController { get; set; }
        private cBatchFileSettings BatchFileSettings { get; set; }
        private int BatchNumberSeed { get; set; }
        /// <summary>
        /// Built by LoadBatchData and captures the lock keys at the time the lock was taken, so it
        /// does not depend on BatchFileSettings later.
        /// </summary>
        private Action ReleaseLock { get; set; }

        #endregion

        #region Public Methods
        
        /// <summary>
        /// Creates a key only when none exists, so repeated calls keep the same GUID until
        /// Initialize empties BatchKey again.
        /// </summary>
        public void SetUpBatchKey()
        {
            if (BatchKey.Trim().Length == 0)
            {
                BatchKey = Guid.NewGuid().ToString();
            }
        }

        /// <summary>
        /// Loads the records, takes the lock, computes the current, full and sent counts, decides
        /// whether a MADE file applies, and returns the result of SyncBatchSummary, which may ask
        /// the user questions.
        /// </summary>
        public eLoadFile LoadBatchData(ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            CoreController = coreController;
            BatchFileSettings = batchFileSettings;
            // The user name plus the current tick count gives each load its own table name; the
            // name is later placed inside square brackets in the SQL text.
            BatchTempTableName = "WR3FC" + CoreController.CoreControlDetail.User.UserName + DateTime.Now.Ticks.ToString();

            // Must come after the table name is set, because Submit_Load receives it as
            // @tableName.
            SetBatchRecordList();

            // The lock is inserted only after the load returns, so an exception from Submit_Load
            // leaves no lock and BatchLoaded still false.
            cBatchLock.Insert(CoreController.CoreControlDetail.User.UserID,
                              eModuleType.DAD,
                              BatchFileSettings.CareType,
                              Convert.ToInt64(BatchFileSettings.InstitutionSystem),
                              BatchFileSettings.DateFrom,
                              BatchFileSettings.DateTo);
            // Reset releases the lock with these values, kept here: the window's Clear empties
            // BatchFileSettings before it resets this panel.
            long userID = CoreController.CoreControlDetail.User.UserID, institution = Convert.ToInt64(BatchFileSettings.InstitutionSystem);
            string careType = BatchFileSettings.CareType, dateFrom = BatchFileSettings.DateFrom, dateTo = BatchFileSettings.DateTo;
            ReleaseLock = () => cBatchLock.Delete(userID, eModuleType.DAD, careType, institution, dateFrom, dateTo);

            // The current count has to come first, because the grouper, verify and valid counts
            // are all computed as differences from CountCurrentBatch. The total and sent counts
            // filter on PeriodDateFrom and PeriodDateTo, while the load filters on DateFrom and
            // DateTo.
            SetBatchSummaryCurrent();
            SetBatchSummaryTotal();
            SetBatchSummarySent();

            // Must be set before SyncBatchSummary, which returns Fail while BatchLoaded is false.
            BatchLoaded = true;

            // Reset on every load, so a later load for a province that cCheckMADE rejects sets it
            // back to false; the labels, however, stay visible once shown.
            CreateMADE = false;

            if (cCheckMADE.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber)))
            {
                CreateMADE = true;
                lblFileDescMADE.Visible = true;
                lblFileLocationMADE.Visible = true;
            }

            return SyncBatchSummary();

        }

        /// <summary>
        /// Replaces only BatchFileSettings; CoreController and the table name are still those from
        /// LoadBatchData. The sync runs even before any load, but then SyncBatchDataSQL returns ""
        /// and SyncBatchSummary returns Fail.
        /// </summary>
        public eLoadFile SyncBatchData(cBatchFileSettings batchFileSettings)
        {
            BatchFileSettings = batchFileSettings;

            SetBatchRecordSync();
  
            return SyncBatchSummary();
        }

        /// <summary>
        /// The sync has to run first so that the IsValid and IsCustomValid columns counted by
        /// SetBatchSummaryValid reflect the current statuses.
        /// </summary>
        public void SetBatchValidCount()
        {
            SetBatchRecordSync();

            SetBatchSummaryValid();
        }

        /// <summary>
        /// Fetches the next batch number and stores it in BatchNumberSeed, then runs the
        /// year-specific Submit_CIHI procedure against the loaded table. Each call fetches a new
        /// number.
        /// </summary>
        public DataSet GetBatchFileContent()
        {

            BatchNumberSeed = cGetNextBatchNumberDAD.Execute(BatchFileSettings.InstitutionSystem,
                                                          BatchFileSettings.BatchYear,
                                                          BatchFileSettings.BatchPeriod,
                                                          BatchFileSettings.PeriodDateFrom,
                                                          BatchFileSettings.PeriodDateTo);

            string cmd;
            ICommand cmCIHI;

            // The procedure name is chosen from the batch year, so a different year can run a
            // different procedure.
            cmd = cGetStoredProcedureNameDAD.Execute("Submit_CIHI", BatchFileSettings.BatchYear);

            cmCIHI = new cCommand(eCommandType.StoredProcedure, cmd, "", 3600);
            cmCIHI.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableName));
            // Only the CIHI call passes @province; its value is one character taken from
            // InstitutionDisplay.
            cmCIHI.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(BatchFileSettings.InstitutionDisplay, 1)));
            cmCIHI.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            cmCIHI.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            cmCIHI.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
            cmCIHI.Parameters.Include(new cParameter("@batchNumberI", ParameterDirection.Input, DbType.Int32, 0, BatchNumberSeed));
            cmCIHI.Parameters.Include(new cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.LORLANIXCoder));
            // The edit library is passed as its integer enum value, the same as in the MADE call.
            cmCIHI.Parameters.Include(new cParameter("@editLibrary", ParameterDirection.Input, DbType.Int32, 0, (int)BatchFileSettings.EditLibrary));

            return cDataAccess.GetInstance().RetrieveStatement(cmCIHI);

        }

        /// <summary>
        /// Does not fetch a batch number of its own; it reuses BatchNumberSeed, which holds 0 from
        /// the constructor until GetBatchFileContent has run, and otherwise keeps the value of the
        /// last run, even across Reset.
        /// </summary>
        public DataSet GetBatchFileContentMADE()
        {
            string cmd;
            ICommand cmMADE;

            cmd = cGetStoredProcedureNameDAD.Execute("Submit_MADE", BatchFileSettings.BatchYear);

            cmMADE = new cCommand(eCommandType.StoredProcedure, cmd, "", 3600);
            cmMADE.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableName));
            cmMADE.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            cmMADE.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            cmMADE.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
            cmMADE.Parameters.Include(new cParameter("@batchNumberI", ParameterDirection.Input, DbType.Int32, 0, BatchNumberSeed));
            cmMADE.Parameters.Include(new cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.LORLANIXCoder));
            cmMADE.Parameters.Include(new cParameter("@editLibrary", ParameterDirection.Input, DbType.Int32, 0, (int)BatchFileSettings.EditLibrary));

            return cDataAccess.GetInstance().RetrieveStatement(cmMADE);
        }

        /// <summary>
        /// Builds the commands without executing them: status, abstract, history and audit for the
        /// CIHI records, plus history and audit for the MADE records when hasMADE is true. Each
        /// command selects rows from W3_FileCreateRecordList by institution, batch year and batch
        /// period, so those rows must exist when the caller executes them.
        /// </summary>
        public ICommands BatchRecordCommands(bool hasMADE)
        {
            ICommands cmds = new cCommands();

            cmds.Include(CommandStatus());
            cmds.Include(CommandAbstract());
            cmds.Include(CommandFileCreateHistory());
            cmds.Include(CommandFileCreateAudit());

            if(hasMADE)
            {
                cmds.Include(CommandFileCreateHistoryMADE());
                cmds.Include(CommandFileCreateAuditMADE());
            }

            return cmds;
        }

        /// <summary>
        /// Both link labels get the folder as their Tag. The message and the Explorer window appear
        /// only when the folder is not blank, and fileFolder must not be null because Trim is
        /// called on it.
        /// </summary>
        public void DisplayCreatedFiles(string fileFolder, string fileCIHI, string fileMADE)
        {
            lblFileLocationCIHI.Text = fileCIHI;
            lblFileLocationCIHI.Tag = fileFolder;

            lblFileLocationMADE.Text = fileMADE;
            lblFileLocationMADE.Tag = fileFolder;

            var sb = new StringBuilder();

            if (fileFolder.Trim().Length > 0)
            {
                sb.AppendLine(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.FileCreated]);
                sb.AppendLine(fileCIHI);
                // Added even when fileMADE is empty, which leaves a blank line in the message.
                sb.AppendLine(fileMADE);

                cShowMessageWindow.Execute(eMessageType.Information, sb.ToString());

                ShowFileExplorer(fileFolder);
            }
        }

        public void Reset()
        {
            // The lock release and the record list clear need CoreController and
            // BatchFileSettings, which only LoadBatchData sets, so both are skipped until a batch
            // has loaded. The lock is deleted with the values LoadBatchData kept.
            if (BatchLoaded)
            {
                // Removes the record list before releasing the lock; both use the loaded settings
                // and the user's lock keys.
                ClearFileCreateRecordList();
                ReleaseLock();
            }

            // Runs whether or not a batch loaded; with an empty table name DropBatchDataTableSQL
            // returns "" and nothing is executed.
            DropBatchTempTableName();
            
            // Must come last, because it empties BatchTempTableName, which the drop above needs.
            Initialize();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Leaves CreateMADE, BatchNumberSeed, CoreController, BatchFileSettings, ReleaseLock and
        /// the visibility of the MADE labels as they are.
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
            CountGrouper = 0;
            CountVerify = 0;
            CountSkip = 0;
            CountInvalid = 0;
            CountValid = 0;
            BatchRecordCount = 0;

            lblCountCurrent.Text = "TBD";
            lblCountSent.Text = "TBD";
            lblCountFull.Text = "TBD";
            lblCountGrouper.Text = "TBD";
            lblCountInvalid.Text = "TBD";
            lblCountVerify.Text = "TBD";

            lblFileLocationCIHI.Text = "";
            lblFileLocationCIHI.Tag = "";
            lblFileLocationMADE.Text = "";
            lblFileLocationMADE.Tag = "";
        }

        /// <summary>
        /// The grouper count is computed before CheckBatchRecordCount, which reads CountGrouper to
        /// decide whether to show the grouper question.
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

        /// <summary>
        /// Fills the named table on the server and keeps the returned data set; a null result is
        /// not checked here but makes the current count 0 and CheckBatchRecordCount return Fail.
        /// </summary>
        private void SetBatchRecordList()
        {
            //Load the batch data

            string cmd;

            cmd = cGetStoredProcedureNameDAD.Execute("Submit_Load", BatchFileSettings.BatchYear);

            var cmLoad = new cCommand(eCommandType.StoredProcedure, cmd);
            cmLoad.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableName));
            // IncludeSubmitted is a string setting parsed into the integer the procedure expects.
            cmLoad.Parameters.Include(new cParameter("@includeSubmit", ParameterDirection.Input, DbType.Int32, 0, cCommonMethods.ParseInteger(BatchFileSettings.IncludeSubmitted)));
            cmLoad.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            cmLoad.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateFrom));
            cmLoad.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateTo));
            cmLoad.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.CareType));

            BatchDataSet = cDataAccess.GetInstance().RetrieveStatement(cmLoad);
        }

        private void SetBatchRecordSync()
        {
            //Syncs the batch data to the abstract (is valid is changed when edits are run)

            string cmd = SyncBatchDataSQL();

            if (cmd.Trim().Length == 0)
            {
                return;
            }

            var cmSync = new cCommand(eCommandType.TextStatement, cmd, "");

            cDataAccess.GetInstance().ExecuteStatement(cmSync);
        }
    
        /// <summary>
        /// Rows come from the first table of the data set only.
        /// </summary>
        private void SetBatchSummaryCurrent()
        {
            // Current Batch

            CountCurrentBatch = BatchDataSet == null ? 0 : BatchDataSet.Tables[0].Rows.Count;

            this.lblCountCurrent.Text = CountCurrentBatch.ToString();
        }

        /// <summary>
        /// Counts the records for the institution and period that already carry status 2082 in
        /// VH_Status. It reads the main tables rather than the loaded table, and starts at 0 so the
        /// label shows 0 when nothing is returned.
        /// </summary>
        private void SetBatchSummarySent()
        {
            // Count of Records already submitted

            CountSent = 0;

            string cmd = BatchSummarySentSQL();

            if (cmd.Trim().Length > 0)
            {
                var cmSent = new cCommand(eCommandType.TextStatement, cmd, "");
                cmSent.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
                cmSent.Parameters.Include(new cParameter("@batFrom", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.PeriodDateFrom));
                cmSent.Parameters.Include(new cParameter("@batTo", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.PeriodDateTo));

                using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(cmSent))
                {
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        // Only the first column of the first row is read, parsed from its string
                        // form.
                        CountSent = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
                    }
                }
            }

            this.lblCountSent.Text = CountSent.ToString();
        }

        /// <summary>
        /// Uses the same joins and filters as BatchSummarySentSQL without the IsFileCreate
        /// condition, so for the same settings the full count is never smaller than the sent count.
        /// </summary>
        private void SetBatchSummaryTotal()
        {
            //Full batch count

            CountCompleteBatch = 0;

            string cmd = BatchSummaryTotalSQL();

            if (cmd.Trim().Length > 0)
            {
                var cmTotal = new cCommand(eCommandType.TextStatement, cmd, "");
                cmTotal.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
                cmTotal.Parameters.Include(new cParameter("@batFrom", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.PeriodDateFrom));
                cmTotal.Parameters.Include(new cParameter("@batTo", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.PeriodDateTo));

                using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(cmTotal))
                {
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        CountCompleteBatch = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
                    }
                }
            }

            this.lblCountFull.Text = CountCompleteBatch.ToString();
        }

        /// <summary>
        /// Without CMG grouper permission the count is -1 and the label shows "n/a", so the "&gt;
        /// 0" test in CheckBatchRecordCount skips the grouper question.
        /// </summary>
        private void SetBatchSummaryGrouper()
        {
            if(CoreController.CoreControlDetail.Profile.ProfileCDKey.CMG_Grouper == eCDKeyPermission.NONE)
            {
                CountGrouper = -1;
                lblCountGrouper.Text = "n/a";
                return;
            }

            //Count of Grouper Records

            int CountGrouperRecords = 0;
            CountGrouper = 0;

            string cmd = BatchSummaryGrouperSQL();

            if (cmd.Trim().Length > 0)
            {
                var cmGrouper = new cCommand(eCommandType.TextStatement, cmd, "");
                // The batch year is passed here as Int32, while the other commands pass it as a
                // four-character string.
                cmGrouper.Parameters.Include(new cParameter("@batYear", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.BatchYear));

                using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(cmGrouper))
                {
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        CountGrouperRecords = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString()); ;
                    }
                }
            }

            // Loaded records minus records with a grouper row: 120 loaded and 115 matched gives 5,
            // which triggers the grouper question. With an empty table name the query is skipped
            // and every loaded record counts as lacking grouper data.
            CountGrouper = CountCurrentBatch - CountGrouperRecords;

            this.lblCountGrouper.Text = CountGrouper.ToString();
        }

        /// <summary>
        /// CountVerify starts as the whole batch. When CompleteReVerify is false it becomes the
        /// number of rows that the invalid query flags, and CountSkip takes the rest: 100 loaded
        /// with 8 flagged gives CountVerify 8 and CountSkip 92. No label is updated here.
        /// </summary>
        private void SetBatchSummaryVerify()
        {
            CountVerify = CountCurrentBatch;

            if(!BatchFileSettings.CompleteReVerify)
            {
                string cmd = BatchSummaryInvalidSQL();

                if (cmd.Trim().Length > 0)
                {
                    var cmVerify = new cCommand(eCommandType.TextStatement, cmd, "");
                
                    using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(cmVerify))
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
        /// The counted rows become CountInvalid and the rest become CountValid: 100 loaded with 8
        /// flagged shows 8 invalid and 92 verified.
        /// </summary>
        private void SetBatchSummaryValid()
        {
            // Count Valid Records

            CountInvalid = 0;

            string cmd = BatchSummaryInvalidSQL();

            if (cmd.Trim().Length > 0)
            {
                var cmVerify = new cCommand(eCommandType.TextStatement, cmd, "");
                
                using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(cmVerify))
                {
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        CountInvalid = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString()); ;
                    }
                }
            }

            CountValid = CountCurrentBatch - CountInvalid;

            this.lblCountInvalid.Text = CountInvalid.ToString();
            this.lblCountVerify.Text = CountValid.ToString();
        }

        /// <summary>
        /// Decides the load result. No data set gives Fail. When a file is being created and both
        /// the current and full counts are 0, the user chooses between CloseFile (Yes) and No. Any
        /// other empty current batch shows a notice and gives No. Missing grouper data leads to the
        /// grouper question, and all other cases give Yes.
        /// </summary>
        private eLoadFile CheckBatchRecordCount()
        {
            if (BatchDataSet == null)
            {
                return eLoadFile.Fail;
            }
 
            if (BatchFileSettings.IsFileCreate && CountCurrentBatch == 0 && CountCompleteBatch == 0)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "There are zero discharges in the selected batch period. Would you like to create a No Separation File?") == eMessageResponse.Yes)
                {
                    return eLoadFile.CloseFile;
                }
                else
                {
                    return eLoadFile.No;
                }
            }

            // Also reached by file creation when the current batch is empty but the full count is
            // not.
            if (CountCurrentBatch == 0)
            {
                cShowMessageWindow.Execute(eMessageType.Information, "There are no records that match the selected criteria");
                return eLoadFile.No;
            }

            //Check Grouper
            if (CountGrouper > 0)
            {
                return CheckGrouperCount();
            }

            return eLoadFile.Yes;
        }

        /// <summary>
        /// Only a NO answer returns Grouper; any other answer lets the batch proceed with Yes.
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
        /// Deletes the record list rows for both layout values, 132 and 172, for the loaded
        /// institution, year and period.
        /// </summary>
        private void ClearFileCreateRecordList()
        {
            string cmd;
            ICommand cmDelete;

            cmd = ClearFileCreateRecordListSQL();

            if (cmd.Trim().Length > 0)
            {
                cmDelete = new cCommand(eCommandType.TextStatement, cmd, "");
                cmDelete.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
                cmDelete.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
                cmDelete.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
                cDataAccess.GetInstance().ExecuteStatement(cmDelete);
            }
        }

        /// <summary>
        /// A blank statement means no table name, so there is nothing to drop.
        /// </summary>
        private void DropBatchTempTableName()
        {
            string cmd = DropBatchDataTableSQL();

            if (cmd.Trim().Length == 0)
            {
                return;
            }

            var cmDrop = new cCommand(eCommandType.TextStatement, cmd, "");

            cDataAccess.GetInstance().ExecuteStatement(cmDrop);
        }

        private void ShowFileExplorer(string folder)
        {
            cShowWindowsExplorer.Execute(folder);
        }
        
        #endregion

        #region SQL  

        /// <summary>
        /// Copies each loaded record's current edit status from VH_Status into the loaded table's
        /// IsValid and IsCustomValid columns. Rows with no VH_Status match are left unchanged by
        /// the inner join.
        /// </summary>
        private string SyncBatchDataSQL()
        {
            //create the sql to sync results
            if (BatchTempTableName.Trim().Length == 0)
            {
                return "";
            }

            var sb = new StringBuilder();

            // Status codes map to 0, 4 or 3. A null status falls back to a code that no when
            // branch matches, so it becomes 3, the value that BatchSummaryInvalidSQL counts.
            sb.Append(" update tn set IsValid = (case isnull(s.IsValid, 2063) when 2061 then 0 when 2062 then 4 else 3 end), ");
            sb.Append(" IsCustomValid = (case isnull(s.IsCustomValid, 2178) when 2176 then 0 when 2179 then 0 when 2177 then 4 else 3 end) ");
            sb.Append(" from [");
            sb.Append(BatchTempTableName);
            sb.Append("] tn with (nolock) inner join VH_Status s with (nolock) on tn.RecordID = s.RecordID ");
           
            return sb.ToString();
        }

        private string BatchSummarySentSQL()
        {
            var sb = new StringBuilder();

            sb.Append(" select count(r.RecordID) ");
            sb.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
            sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 10000 and (r.IsDelete is null or r.IsDelete = 0) ");
            sb.Append(" and s.IsFileCreate = 2082 ");
            sb.Append(" and v.InstitutionNumber = @institution and v.DischargeDate between @batFrom and @batTo ");

            return sb.ToString();
        }

        private string BatchSummaryTotalSQL()
        {
            var sb = new StringBuilder();

            sb.Append(" select count(r.RecordID) ");
            sb.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
            sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 10000 and (r.IsDelete is null or r.IsDelete = 0) ");
            sb.Append(" and v.InstitutionNumber = @institution and v.DischargeDate between @batFrom and @batTo ");

            return sb.ToString();
        }

        /// <summary>
        /// Counts loaded records that join a grouper row with Occurrence 1 for the batch year.
        /// </summary>
        private string BatchSummaryGrouperSQL()
        {
            if (BatchTempTableName.Trim().Length == 0)
            {
                return "";
            }

            var sb = new StringBuilder();

            sb.Append(" select count(g.RecordID) from [");
            sb.Append(BatchTempTableName);
            sb.Append("] tn with (nolock) inner join DAD_GrouperCMG g with (nolock) on tn.RecordID = g.RecordID ");
            sb.Append(" where g.Occurrence = 1 and g.GrouperYear = @batYear ");

            return sb.ToString();

        }

        /// <summary>
        /// Counts the loaded rows that hold 3 in the columns the edit library selects. For any
        /// EditLibrary value other than Both, System or Custom no where clause is added, so every
        /// loaded row is counted.
        /// </summary>
        private string BatchSummaryInvalidSQL()
        {
            if (BatchTempTableName.Trim().Length == 0)
            {
                return "";
            }

            var sb = new StringBuilder();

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
        /// Sets status 2082, the value BatchSummarySentSQL counts, on every record in the list with
        /// layout 132, so after execution those records count as already sent. The date is stored
        /// as text in SQL Server style 111, yyyy/mm/dd.
        /// </summary>
        private ICommand CommandStatus()
        {
            var sb = new StringBuilder();

            sb.Append(" update s set s.IsFileCreate = 2082, s.IsComplete = 2071, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
            sb.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
            sb.Append(" where l.LayoutType = 132 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");

            cCommand cmd = new cCommand(eCommandType.TextStatement, sb.ToString(), "");
            cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            cmd.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));

            return cmd;
        }

        private ICommand CommandAbstract()
        {
            var sb = new StringBuilder();

            // The abstract's BatchPeriod is taken from the list's BatchPeriodID column, not from
            // its BatchPeriod column, which only filters.
            sb.Append(" update a set a.BatchYear = l.BatchYear, a.BatchPeriod = l.BatchPeriodID, a.BatchNumber = l.BatchNumber, a.AbstractNumber = l.AbstractNumber ");
            sb.Append(" from DAD_Abstract a inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID ");
            sb.Append(" where l.LayoutType = 132 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");

            cCommand cmd = new cCommand(eCommandType.TextStatement, sb.ToString(), "");
            cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            cmd.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));

            return cmd;
        }

        /// <summary>
        /// Inserts one history row per listed record with layout 132. Style 14 cut to five
        /// characters keeps hh:mm, and the user ID is written directly into the SQL text.
        /// </summary>
        private ICommand CommandFileCreateHistory()
        {
            var sb = new StringBuilder();

            sb.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
            sb.Append(" select [RecordID], 132, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), ");
            sb.Append(CoreController.CoreControlDetail.User.UserID);
            sb.Append(" from W3_FileCreateRecordList where LayoutType = 132 and InstitutionNumber = @institution and BatchYear = @batchYear and BatchPeriod = @batchPeriod ");

            cCommand cmd = new cCommand(eCommandType.TextStatement, sb.ToString(), "");
            cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            cmd.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));

            return cmd;
        }

        /// <summary>
        /// Inserts one audit row whose GUID is created when the command is built, so each call
        /// yields a different ID. The file name comes from GetFileName(0), the CareType column is
        /// written as an empty string, and the record count is BatchRecordCount at build time.
        /// </summary>
        private ICommand CommandFileCreateAudit()
        {
            var sb = new StringBuilder();

            sb.Append("insert into\tAUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber],[RecordCount]) values('");
            sb.Append(Guid.NewGuid());
            sb.Append("',");
            sb.Append(10000);
            sb.Append(",");
            sb.Append(132);
            sb.Append(",'',0,");

            sb.Append("@institution, @instNumber, @batchYear, @batchPeriod, @dateFrom, @dateTo, @fileName");
            sb.Append(",getdate(), ");
            sb.Append(CoreController.CoreControlDetail.User.UserID);
            sb.Append(",");
            sb.Append(BatchRecordCount);
            sb.Append(")");

            cCommand cmd = new cCommand(eCommandType.TextStatement, sb.ToString(), "");
            cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            cmd.Parameters.Include(new cParameter("@instNumber", ParameterDirection.Input, DbType.String, 255, BatchFileSettings.InstitutionDisplay));
            cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            cmd.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
            cmd.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateFrom));
            cmd.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateTo));
            cmd.Parameters.Include(new cParameter("@fileName", ParameterDirection.Input, DbType.String, 255, BatchFileSettings.GetFileName(0)));

            return cmd;
        }

        /// <summary>
        /// Same as CommandFileCreateHistory, but it selects and writes layout value 172 instead of
        /// 132.
        /// </summary>
        private ICommand CommandFileCreateHistoryMADE()
        {
            var sb = new StringBuilder();

            sb.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
            sb.Append(" select [RecordID], 172, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), ");
            sb.Append(CoreController.CoreControlDetail.User.UserID);
            sb.Append(" from W3_FileCreateRecordList where LayoutType = 172 and InstitutionNumber = @institution and BatchYear = @batchYear and BatchPeriod = @batchPeriod ");

            cCommand cmd = new cCommand(eCommandType.TextStatement, sb.ToString(), "");
            cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            cmd.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));

            return cmd;
        }

        /// <summary>
        /// Same as CommandFileCreateAudit, but it writes file type 172 and the file name from
        /// GetFileName(1).
        /// </summary>
        private ICommand CommandFileCreateAuditMADE()
        {
            var sb = new StringBuilder();

            sb.Append("insert into\tAUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber],[RecordCount]) values('");
            sb.Append(Guid.NewGuid());
            sb.Append("',");
            sb.Append(10000);
            sb.Append(",");
            sb.Append(172);
            sb.Append(",'',0,");

            sb.Append("@institution, @instNumber, @batchYear, @batchPeriod, @dateFrom, @dateTo, @fileName");
            sb.Append(",getdate(), ");
            sb.Append(CoreController.CoreControlDetail.User.UserID);
            sb.Append(",");
            sb.Append(BatchRecordCount);
            sb.Append(")");

            cCommand cmd = new cCommand(eCommandType.TextStatement, sb.ToString(), "");
            cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            cmd.Parameters.Include(new cParameter("@instNumber", ParameterDirection.Input, DbType.String, 255, BatchFileSettings.InstitutionDisplay));
            cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            cmd.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
            cmd.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateFrom));
            cmd.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateTo));
            cmd.Parameters.Include(new cParameter("@fileName", ParameterDirection.Input, DbType.String, 255, BatchFileSettings.GetFileName(1)));

            return cmd;
        }

        private string ClearFileCreateRecordListSQL()
        {
            var sb = new StringBuilder();

            sb.Append(" delete [dbo].[W3_FileCreateRecordList] where [LayoutType] in (132, 172) and [InstitutionNumber] = @institution and [BatchYear] = @batchYear and [BatchPeriod] = @batchPeriod");

            return sb.ToString();
        }

        /// <summary>
        /// The drop runs only if a user table of that name exists, so it does not fail when
        /// Submit_Load never created the table.
        /// </summary>
        private string DropBatchDataTableSQL()
        {
            //sql to drop table

            if (BatchTempTableName.Trim().Length == 0)
            {
                return "";
            }

            var sb = new StringBuilder();

            sb.Append(" if exists (select * from dbo.sysobjects where id = object_id(N'[");
            sb.Append(BatchTempTableName);
            sb.Append("]') and OBJECTPROPERTY(id, N'IsUserTable') = 1) ");
            sb.Append(" drop table [");
            sb.Append(BatchTempTableName);
            sb.Append("] ");

            return sb.ToString();
        }

        #endregion
        
        #region Events

        /// <summary>
        /// Tag holds the folder set by DisplayCreatedFiles, or "" after Initialize; both are
        /// strings, so the Explorer call runs in either case.
        /// </summary>
        private void lblFileLocationCIHI_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lblFileLocationCIHI.Tag is string)
            {
                ShowFileExplorer((string)lblFileLocationCIHI.Tag);
            }
        }

        /// <summary>
        /// Uses the same folder Tag as the CIHI link, since DisplayCreatedFiles gives both labels
        /// the same folder.
        /// </summary>
        private void lblFileLocationMADE_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lblFileLocationMADE.Tag is string)
            {
                ShowFileExplorer((string)lblFileLocationMADE.Tag);
            }
        }

        #endregion
    }
}
