using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Provides functionality to support SDS/CIHI batch file creation
    /// </summary>
    public class FC_SDS_CIHI_SubmitData : UserControl
    {
        /// <summary>
        /// Designer requirement
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label lblCountFullDesc;
        private Label lblCountCurrentDesc;
        private Label lblCountVerifyDesc;
        private Label lblCountSentDesc;
        private Label lblCountVerify;
        private Label lblCountFull;
        private Label lblCountCurrent;
        private Label lblCountSent;
        private LinkLabel lblFileLocationCIHI;
        private Label lblCountInvalid;
        private Label lblCountGrouper;
        private Label lblCountGrouperDesc;
        private Label lblCountInvalidDesc;
        private Label lblFileDescCIHI;
        private Label lblFileDescMADE;
        private LinkLabel lblFileLocationMADE;

        /// <summary>
        /// Class Contructor
        /// </summary>
        public FC_SDS_CIHI_SubmitData()
        {
            // Initialize writes to the labels, so it must follow InitializeComponent.
            InitializeComponent();
            Initialize();

            BatchNumberSeed = 0;

            // The MADE labels stay hidden unless LoadBatchData finds MADE enabled in the profile.
            lblFileDescMADE.Visible = false;
            lblFileLocationMADE.Visible = false;

            lblFileLocationCIHI.LinkClicked += new LinkLabelLinkClickedEventHandler(lblFileLocationCIHI_LinkClicked);
            lblFileLocationMADE.LinkClicked += new LinkLabelLinkClickedEventHandler(lblFileLocationMADE_LinkClicked);
        }

        /// <summary>
        /// Indicates whether a batch has been loaded
        /// </summary>
        public bool BatchLoaded { get; private set; }
        /// <summary>
        /// The generated batch key for the current batch
        /// </summary>
        public string BatchKey { get; private set; }
        /// <summary>
        /// The database materialized temporary table name for the batch
        /// </summary>
        public string BatchTempTableName { get; private set; }
        /// <summary>
        /// the list of records (i.e. RecordIDs) includeded in the betch
        /// </summary>
        public DataSet BatchDataSet { get; private set; }
        /// <summary>
        /// Indicates whether the batch file will include a MADE file
        /// </summary>
        public bool CreateMADE { get; private set; }

        /// <summary>
        /// A count of the number of records included in the batch
        /// </summary>
        public int CountCurrentBatch { get; private set; }
        /// <summary>
        /// A total count of the number of records that match the
        /// selection criteria including those already sent
        /// </summary>
        public int CountCompleteBatch { get; private set; }
        /// <summary>
        /// A count of recordwe already sent
        /// </summary>
        public int CountSent { get; private set; }
        /// <summary>
        /// A count of records in the batch without grouper data
        /// </summary>
        public int CountGrouper { get; private set; }
        /// <summary>
        /// A count of records in the batch pending verification
        /// </summary>
        public int CountVerify { get; private set; }
        /// <summary>
        /// A count of records skipped because they have already
        /// been verified
        /// </summary>
        public int CountSkip { get; private set; }
        /// <summary>
        /// A count of records in the batch that have failed edits
        /// or user verify
        /// </summary>
        public int CountInvalid { get; private set; }
        /// <summary>
        /// A count of verified records in the batch
        /// i.e. have failed neither edit nor user verify
        /// </summary>
        public int CountValid { get; private set; }
        /// <summary>
        /// A count of all records that are going to be included in the file
        /// </summary>
        public int BatchRecordCount { get; set; }

        /// <summary>
        /// The core controller object
        /// </summary>
        LORLANIX.ClassInterfaces.ICoreController CoreController { get; set; }
        /// <summary>
        /// The settings for the file creation
        /// </summary>
        cBatchFileSettings BatchFileSettings { get; set; }
        Action ReleaseLock { get; set; }
        /// <summary>
        /// A increment to append to the batch number
        /// if there is more than one batch for that time period
        /// </summary>
        int BatchNumberSeed { get; set; }


        /// <summary>
        /// Determine and set the current batch key
        /// if not already existing
        /// </summary>
        public void SetUpBatchKey()
        {
            // BatchKey is an empty string after Initialize, never null. A key that is already set
            // is kept until Reset.
            if (BatchKey.Trim().Length == 0)
            {
                BatchKey = System.Guid.NewGuid().ToString();
            }
        }
        /// <summary>
        /// Using the batch parameters, load the batch and determine counts
        /// </summary>
        /// <param name="coreController">The core controller object</param>
        /// <param name="batchFileSettings">The settings object containing file creation parameters</param>
        /// <returns>A value indicating pass/fail or user abort</returns>
        public eLoadFile LoadBatchData(LORLANIX.ClassInterfaces.ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            CoreController = coreController;
            BatchFileSettings = batchFileSettings;

            // Removing every character outside letters, digits and underscore keeps the name
            // usable inside the bracketed identifiers built by the SQL methods below. The tick
            // count makes each load's name distinct. A user name "ab-c" gives "WR3FCabc" followed
            // by the ticks. The prefix and the 18 digits of current tick values take 23 of the 50
            // characters declared for @tableName.
            BatchTempTableName = "WR3FC" + Regex.Replace(CoreController.CoreControlDetail.User.UserName ?? "", "[^A-Za-z0-9_]", "") + DateTime.Now.Ticks.ToString();

            SetBatchRecordList();

            // put up a lock for the batch
            // this is so that if another worker attempts to work
            // on the same discharge date range and care type
            // they will receive a warning
            cBatchLock.Insert(CoreController.CoreControlDetail.User.UserID, eModuleType.SDS, BatchFileSettings.CareType,
                              BatchFileSettings.InstitutionSystem, BatchFileSettings.DateFrom, BatchFileSettings.DateTo);
            // Reset releases the lock with these values, kept here: the window's Clear empties
            // BatchFileSettings before it resets this panel.
            long userID = CoreController.CoreControlDetail.User.UserID, institution = BatchFileSettings.InstitutionSystem;
            string careType = BatchFileSettings.CareType, dateFrom = BatchFileSettings.DateFrom, dateTo = BatchFileSettings.DateTo;
            ReleaseLock = () => cBatchLock.Delete(userID, eModuleType.SDS, careType, institution, dateFrom, dateTo);

            // Reads BatchDataSet, so it must follow SetBatchRecordList. The grouper, verify and
            // valid counts are all derived by subtracting from CountCurrentBatch.
            SetBatchSummaryCurrent();
            // The full and sent counts use PeriodDateFrom and PeriodDateTo, not the user's
            // DateFrom and DateTo. They can therefore cover records outside the loaded list.
            SetBatchSummaryTotal();
            SetBatchSummarySent();

            // Set only after the record list and lock exist. Reset uses this flag to decide
            // whether to clear the record list and release the lock, and SyncBatchSummary returns
            // Fail while it is false.
            BatchLoaded = true;

            // Cleared on each load so a MADE setting from a previous batch does not carry over.
            // Once the MADE labels are shown, Initialize does not hide them again.
            CreateMADE = false;

            if (cCheckMADE.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber)))
            {
                CreateMADE = true;
                lblFileDescMADE.Visible = true;
                lblFileLocationMADE.Visible = true;
            }

            eLoadFile response = SyncBatchSummary();

            return response;
        }
        /// <summary>
        /// Resynchronize the batch, normally due to a user RunEdits
        /// </summary>
        /// <param name="batchFileSettings">The settings object containing file creation parameters</param>
        /// <returns>A value indicating pass/fail or user abort</returns>
        public eLoadFile SyncBatchData(cBatchFileSettings batchFileSettings)
        {
            BatchFileSettings = batchFileSettings;

            // Only the status columns of the existing temp table are refreshed. The record list
            // and the current, full and sent counts stay as first loaded.
            SetBatchRecordSync();

            return SyncBatchSummary();
        }
        /// <summary>
        /// Recompute the valid and invalid counts
        /// </summary>
        public void SetBatchValidCount()
        {
            // Status columns are refreshed first so the invalid count reflects the latest edit
            // results.
            SetBatchRecordSync();
            SetBatchSummaryValid();
        }


        /// <summary>
        /// Get the data from the database that constitutes the actual content
        /// of the batch file
        /// </summary>
        /// <returns>The batch file content</returns>
        public DataSet GetBatchFileContent()
        {
            // The seed is kept on the instance because GetBatchFileContentMADE reuses it, so this
            // method has to run first. Otherwise the MADE procedure receives 0 from the
            // constructor, or the seed of an earlier batch, since Initialize does not reset it.
            BatchNumberSeed = cGetNextBatchNumberSDS.Execute(BatchFileSettings.InstitutionSystem, BatchFileSettings.BatchYear, BatchFileSettings.BatchPeriod, BatchFileSettings.PeriodDateFrom, BatchFileSettings.PeriodDateTo);

            string spName = cGetStoredProcedureNameSDS.Execute("Submit_CIHI", BatchFileSettings.BatchYear);
            ICommand command = new cCommand(eCommandType.StoredProcedure, spName, "", 3600);

            command.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableName));
            // The province parameter is the first character of InstitutionDisplay.
            command.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(BatchFileSettings.InstitutionDisplay, 1)));
            command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
            command.Parameters.Include(new cParameter("@batchNumberI", ParameterDirection.Input, DbType.Int32, 0, BatchNumberSeed));
            command.Parameters.Include(new cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.LORLANIXCoder));
            command.Parameters.Include(new cParameter("@editLibrary", ParameterDirection.Input, DbType.Int32, 0, (int)BatchFileSettings.EditLibrary));

            DataSet ds = cDataAccess.GetInstance().RetrieveStatement(command);
            return ds;
        }
        
        /// <summary>
        /// Get the data from the database that constitutes the actual content
        /// of the MADE batch file
        /// </summary>
        /// <returns>The batch file content</returns>
        public DataSet GetBatchFileContentMADE()
        {
            string spName = cGetStoredProcedureNameSDS.Execute("Submit_MADE", BatchFileSettings.BatchYear);
            ICommand command = new cCommand(eCommandType.StoredProcedure, spName, "", 3600);

            command.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableName));
            command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
            // Uses the seed fetched in GetBatchFileContent rather than requesting another, so both
            // procedures receive the same batch number.
            command.Parameters.Include(new cParameter("@batchNumberI", ParameterDirection.Input, DbType.Int32, 0, BatchNumberSeed));
            command.Parameters.Include(new cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.LORLANIXCoder));
            command.Parameters.Include(new cParameter("@editLibrary", ParameterDirection.Input, DbType.Int32, 0, (int)BatchFileSettings.EditLibrary));

            DataSet ds = cDataAccess.GetInstance().RetrieveStatement(command);
            return ds;
        }
        /// <summary>
        /// Gets the commands representing the physical records
        /// that form the batch file content
        /// </summary>
        /// <param name="hasMADE">A flag indicating whether the file includes a MADE file</param>
        /// <returns>A set of commands to insert the records into the database</returns>
        public ICommands BatchRecordCommands(bool hasMADE)
        {
            // The status and abstract updates and the history inserts all select through
            // W3_FileCreateRecordList rows for this institution, year and period. If that list
            // holds no matching rows they change nothing, while the audit insert still adds a row.
            // MADE history and audit are added only when hasMADE is set.
            ICommands commands = new cCommands();

            commands.Include(CommandStatus());
            commands.Include(CommandAbstract());
            commands.Include(CommandFileCreateHistory());
            commands.Include(CommandFileCreateAudit());

            if (hasMADE)
            {
                commands.Include(CommandFileCreateHistoryMADE());
                commands.Include(CommandFileCreateAuditMADE());
            }

            return commands;
        }

        /// <summary>
        /// Indicate whether the file path for the CIHI and MADE files
        /// </summary>
        /// <param name="fileFolder">the folder where the files are written</param>
        /// <param name="fileCIHI">the CIHI batch file name (without path) that was written to the system</param>
        /// <param name="fileMADE">the MADE batch file name (without path) that was written to the system</param>
        public void DisplayCreatedFiles(string fileFolder, string fileCIHI, string fileMADE)
        {
            lblFileLocationCIHI.Text = fileCIHI;
            // The folder, not the file name, goes in Tag, so clicking either link opens the
            // folder.
            lblFileLocationCIHI.Tag = fileFolder; 
            
            lblFileLocationMADE.Text = fileMADE;
            lblFileLocationMADE.Tag = fileFolder;

            var messageResult = new StringBuilder();
            // fileFolder must not be null. When it is blank the labels are still updated, but no
            // message or Explorer window appears.
            if (fileFolder.Trim().Length > 0)
            {
                messageResult.AppendLine(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.FileCreated]);
                messageResult.AppendLine(fileCIHI);
                // The MADE name is listed even when no MADE file was made; an empty name adds a
                // blank line.
                messageResult.AppendLine(fileMADE);

                cShowMessageWindow.Execute(eMessageType.Information, messageResult.ToString());

                ShowFileExplorer(fileFolder);
            }
        }
        /// <summary>
        /// Clears everything
        /// </summary>
        public void Reset()
        {
            // if there is a lock, if it is still present
            // we don't want it to remain as the file creation
            // did not complete
            if (BatchLoaded)
            {
               // clear the data in the W3_FileCreateRecordList
               ClearFileCreateRecordList();

               // release the batch lock
               ReleaseLock();
            }

            // Runs whether or not a batch was loaded. The SQL is skipped when no temp table name
            // is set, and the existence check makes a repeated Reset harmless.
            DropBatchTempTableName();

            // Must follow the drop, because it clears the table name the drop needs.
            Initialize();
        }
        #region Private Class Functions

        /// <summary>
        /// Initialization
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

            // Counts show "TBD" until a load fills them. BatchNumberSeed and CreateMADE are not
            // reset here.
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
        /// Resynchronize the batch, resetting all counts
        /// </summary>
        /// <returns>A value indicating pass/fail or user abort</returns>
        private eLoadFile SyncBatchSummary()
        {
            // Until LoadBatchData sets BatchLoaded this returns Fail without querying. That also
            // keeps SyncBatchData from reaching code that reads CoreController before it is set.
            if (BatchLoaded == false) { return eLoadFile.Fail; }

            // lblCountCurrent should already be synchronized
            // lblCountFull should already be synchronized
            // lblCountSent should already be synchronized
            SetBatchSummaryGrouper();
            SetBatchSummaryVerify();

            // The grouper and verify counts must be refreshed first because this check reads
            // CountGrouper.
            eLoadFile response = CheckBatchRecordCount();
            return response;
        }
        /// <summary>
        /// Set all records that match the search criteria to
        /// the temporary (materialized) table
        /// </summary>
        private void SetBatchRecordList()
        {
            string spName = cGetStoredProcedureNameSDS.Execute("Submit_Load", BatchFileSettings.BatchYear);
            cCommand spCommand = new cCommand(eCommandType.StoredProcedure, spName);

            spCommand.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableName));
            spCommand.Parameters.Include(new cParameter("@includeSubmit", ParameterDirection.Input, DbType.Int32, 0, cCommonMethods.ParseInteger(BatchFileSettings.IncludeSubmitted)));
            spCommand.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            spCommand.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateFrom));
            spCommand.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateTo));
            spCommand.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.CareType));

            // SetBatchSummaryCurrent reads Tables[0] of this result, so the procedure has to
            // return at least one table.
            BatchDataSet = cDataAccess.GetInstance().RetrieveStatement(spCommand);
        }
        /// <summary>
        /// Prepare the SQL for updating the batch temporary table
        /// to properly set the Is Valid and Is Custom Valid values
        /// </summary>
        private void SetBatchRecordSync()
        {
            string sql = SyncBatchDataSQL();
            if (sql.Trim().Length == 0) { return; }

            cCommand cmdBase = new cCommand(eCommandType.TextStatement, sql, "");
            cDataAccess.GetInstance().ExecuteStatement(cmdBase);
        }
        /// <summary>
        /// Set the total count of records in the batch
        /// </summary>
        /// <remarks>Based on current user criteria</remarks>
        private void SetBatchSummaryCurrent()
        {
            CountCurrentBatch = BatchDataSet == null ? 0 : BatchDataSet.Tables[0].Rows.Count;
            lblCountCurrent.Text = CountCurrentBatch.ToString();
        }
        /// <summary>
        /// Set the total count of records that have already
        /// been created in other batch files
        /// </summary>
        private void SetBatchSummarySent()
        {
            CountSent = 0;

            string sql = BatchSummarySentSQL();
            if (sql.Trim().Length > 0)
            {
                cCommand cmd = new cCommand(eCommandType.ParameterizedQuery, sql, "");
                cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
                cmd.Parameters.Include(new cParameter("@batFrom", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.PeriodDateFrom));
                cmd.Parameters.Include(new cParameter("@batTo", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.PeriodDateTo));

                using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(cmd))
                {
                    // A result with no rows leaves the sent count at 0.
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        CountSent = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
                    }
                }
            }

            lblCountSent.Text = CountSent.ToString();
        }
        /// <summary>
        /// Set the total count of records that match the
        /// current user's selection criteria irrespective
        /// of whether they have already been sent
        /// </summary>
        private void SetBatchSummaryTotal()
        {
            CountCompleteBatch = 0;

            string sql = BatchSummaryTotalSQL();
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
                        // A result with no rows leaves the full count at 0.
                        CountCompleteBatch = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
                    }
                }
            }

            lblCountFull.Text = CountCompleteBatch.ToString();
        }
        /// <summary>
        /// Set the total count of records that match the
        /// current user's criteria BUT do NOT have
        /// grouper data
        /// </summary>
        private void SetBatchSummaryGrouper()
        {
            if (CoreController.CoreControlDetail.Profile.ProfileCDKey.CMG_Grouper == eCDKeyPermission.FULL)
            {
                CountGrouper = -1;
                lblCountGrouper.Text = "n/a";
            }

            int countWithGrouper = 0;
            CountGrouper = 0;

            string sql = BatchSummaryGrouperSQL();
            if (sql.Trim().Length > 0)
            {
                cCommand cmd = new cCommand(eCommandType.ParameterizedQuery, sql, "");
                cmd.Parameters.Include(new cParameter("@batYear", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.BatchYear));

                using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(cmd))
                {
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        countWithGrouper = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
                    }
                }
            }

            // Records without grouper data are the loaded count less those with an occurrence-1
            // grouper row for the batch year. Example: 120 loaded and 115 with grouper rows gives
            // 5, and any positive result makes CheckBatchRecordCount ask the user.
            CountGrouper = CountCurrentBatch - countWithGrouper;
            lblCountGrouper.Text = CountGrouper.ToString();
        }
        /// <summary>
        /// Sets the count of records that match the user criteria,
        /// do not have grouper data and are NOT valid
        /// </summary>
        private void SetBatchSummaryVerify()
        {
            // With CompleteReVerify every loaded record is to be verified and none are skipped.
            // Otherwise only invalid records are counted. Example: 200 loaded and 30 invalid gives
            // CountVerify 30 and CountSkip 170. No label displays these two counts.
            CountVerify = CountCurrentBatch;

            if (!BatchFileSettings.CompleteReVerify)
            {
                string sql = BatchSummaryInvalidSQL();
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

            // determine how many records are being skipped
            CountSkip = CountCurrentBatch - CountVerify;
        }
        /// <summary>
        /// Sets the count of records that match the user criteria,
        /// have grouper data and are NOT valid
        /// </summary>
        private void SetBatchSummaryValid()
        {
            CountInvalid = 0;

            string sql = BatchSummaryInvalidSQL();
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

            // Example: 200 loaded and 30 invalid shows 170 as verified. The verified label
            // displays CountValid, not CountVerify.
            CountValid = CountCurrentBatch - CountInvalid;

            lblCountInvalid.Text = CountInvalid.ToString();
            lblCountVerify.Text = CountValid.ToString();
        }
        /// <summary>
        /// Check the counts to determine whether it is
        /// OK to include records without grouper data
        /// </summary>
        /// <returns></returns>
        private eLoadFile CheckBatchRecordCount()
        {
            // check that something exists
            if (BatchDataSet == null) { return eLoadFile.Fail; }

            // ask if user if they want to do create a no separation file for MADE
            if (BatchFileSettings.IsFileCreate && CountCurrentBatch == 0 && CountCompleteBatch == 0)
            {
                // Asked only when creating a file and the period holds no discharges at all,
                // already-sent ones included. Yes returns CloseFile; any other answer returns No.
                eMessageResponse response = cShowMessageWindow.Execute(eMessageType.Question, "There are zero discharges in the selected batch period. Would you like to create a No Separation File?");

                if (response == eMessageResponse.Yes)
                {
                    return eLoadFile.CloseFile;
                }
                else
                {
                    return eLoadFile.No;
                }
            }

            // if count is 0 there is nothing to do
            if (CountCurrentBatch == 0)
            {
                // Reached when the period has records but none were loaded under the current
                // criteria.
                cShowMessageWindow.Execute(eMessageType.Information, "There are no records that match the selected criteria");
                return eLoadFile.No;
            }

            if (CountGrouper > 0)
            {
                // if there were records that don't match
                // ask user whether to
                // process anyway
                return CheckGrouperCount();
            }
            else
            {
                return eLoadFile.Yes;
            }
        }
        /// <summary>
        /// Check with user if it is ok to proceed without
        /// grouper data
        /// </summary>
        /// <returns></returns>
        private eLoadFile CheckGrouperCount()
        {
            // Only an explicit No stops the load with Grouper; any other response proceeds.
            if (cShowMessageWindow.Execute(eMessageType.Question, "The batch contains abstracts that do not have grouper data. Would you like to proceed anyway?") == eMessageResponse.NO)
            {
                return eLoadFile.Grouper;
            }
            else
            {
                return eLoadFile.Yes;
            }
        }
        /// <summary>
        /// Clear the W3_FileCreateRecordList table entries
        /// incase of no file creation or early abort
        /// </summary>
        private void ClearFileCreateRecordList()
        {
            string sql = ClearFileCreateRecordListSQL();

            if (sql.Trim().Length > 0)
            {
                cCommand cmd = new cCommand(eCommandType.ParameterizedQuery, sql, "");
                cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
                cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
                cmd.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));

                cDataAccess.GetInstance().ExecuteStatement(cmd);
            }
        }
        /// <summary>
        /// Drop the temporary (materialized) table
        /// incase of no file creation or early abort
        /// </summary>
        private void DropBatchTempTableName()
        {
            string sql = DropBatchDataTableSQL();
            if (sql.Trim().Length == 0) { return; }

            cCommand cmd = new cCommand(eCommandType.TextStatement, sql, "");
            cDataAccess.GetInstance().ExecuteStatement(cmd);
        }
        /// <summary>
        /// Open up explorer at the created files location
        /// </summary>
        /// <param name="folder">The path to the created files</param>
        private void ShowFileExplorer(string folder)
        {
            cShowWindowsExplorer.Execute(folder);
        }

        #endregion //Private Class Functions


        #region SQL
        /// <summary>
        /// Prepare the SQL to respectively
        /// update the batch temporary table
        /// with the latest Is Valid and Is Custom Valid values
        /// </summary>
        /// <returns></returns>
        private string SyncBatchDataSQL()
        {
            if (BatchTempTableName.Trim().Length == 0) { return ""; }

            StringBuilder sb = new StringBuilder();
            // Status values are folded to 0, 4 or 3 in the temp table. BatchSummaryInvalidSQL
            // counts rows equal to 3, so any value not named in the case, including a null
            // replaced by isnull, ends up counted as invalid.
            sb.Append(" update tn set IsValid = (case isnull(s.IsValid, 16063) when 16061 then 0 when 16062 then 4 else 3 end), ");
            sb.Append(" IsCustomValid = (case isnull(s.IsCustomValid, 16066) when 16064 then 0 when 16067 then 0 when 16064 then 4 else 3 end) ");
            sb.Append(" from [");
            sb.Append(BatchTempTableName);
            sb.Append("] tn with (nolock) inner join VH_Status s with (nolock) on tn.RecordID = s.RecordID ");

            return sb.ToString();
        }
        /// <summary>
        /// Create SQL statements to count records that have already
        /// been included in another batch
        /// </summary>
        /// <returns></returns>
        private string BatchSummarySentSQL()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(" select count(r.RecordID) ");
            sb.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
            sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = ");
            sb.Append((int)eModuleType.SDS);
            sb.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            // 16082 is the value CommandStatus writes when a file is created. This therefore
            // counts records stamped by an earlier file, and the two values have to stay in step.
            sb.Append(" and s.IsFileCreate = 16082 ");
            sb.Append(" and v.InstitutionNumber = @institution and v.DischargeDate between @batFrom and @batTo ");

            return sb.ToString();
        }
        /// <summary>
        /// Create SQL statements to count records that match the user selection
        /// criteria irrespective of whether they have been already been included
        /// in another batch
        /// </summary>
        /// <returns></returns>
        private string BatchSummaryTotalSQL()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(" select count(r.RecordID) ");
            sb.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
            sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = ");
            sb.Append((int)eModuleType.SDS);
            sb.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            sb.Append(" and v.InstitutionNumber = @institution and v.DischargeDate between @batFrom and @batTo ");

            return sb.ToString();
        }
        /// <summary>
        /// Create SQL statements to count records that match the user selection
        /// criteria but do not have grouper data
        /// </summary>
        /// <returns></returns>
        private string BatchSummaryGrouperSQL()
        {
            if (BatchTempTableName.Trim().Length == 0) { return ""; }

            StringBuilder sb = new StringBuilder();

            sb.Append(" select count(g.RecordID) from [");
            sb.Append(BatchTempTableName);
            // Only occurrence-1 rows for the batch year count as grouper data.
            sb.Append("] tn with (nolock) inner join SDS_GrouperCACS g with (nolock) on tn.RecordID = g.RecordID ");
            sb.Append(" where g.Occurrence = 1 and g.GrouperYear = @batYear ");

            return sb.ToString();
        }
        /// <summary>
        /// Create SQL statements to count records that match the user selection
        /// criteria but do not have are not valid
        /// </summary>
        /// <returns></returns>
        private string BatchSummaryInvalidSQL()
        {
            // Before a load this returns an empty string. Callers then keep zero invalid, or, in
            // SetBatchSummaryVerify, keep CountVerify at the full loaded count.
            if (BatchTempTableName.Trim().Length == 0) { return ""; }

            StringBuilder sb = new StringBuilder();

            sb.Append(" select count(RecordID) from [");
            sb.Append(BatchTempTableName);
            sb.Append("] ");

            // With an EditLibrary other than these three no filter is added, so every row in the
            // temp table is counted.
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
        /// Create SQL statements to clear the contents of the
        /// W3_FileCreateRecordList table in case of early abort
        /// or no file creation
        /// </summary>
        /// <returns></returns>
        private string ClearFileCreateRecordListSQL()
        {
            StringBuilder sb = new StringBuilder();

            // Removes layout 162 and 182 rows, the two layout types read by the CIHI and MADE
            // history inserts. The delete is scoped to the whole institution, year and period, not
            // to a batch key or user.
            sb.Append(" delete [dbo].[W3_FileCreateRecordList] where [LayoutType] in (162, 182) and [InstitutionNumber] = @institution and [BatchYear] = @batchYear and [BatchPeriod] = @batchPeriod");

            return sb.ToString();
        }
        /// <summary>
        /// Create SQL statements to drop the contents of the
        /// batch temporary table in case of early abort or
        /// no file creation
        /// </summary>
        /// <returns></returns>
        private string DropBatchDataTableSQL()
        {
            if (BatchTempTableName.Trim().Length == 0) { return ""; }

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

        #region Commands
        /// <summary>
        /// Produce a command for updating the VH_Status table
        /// </summary>
        /// <returns></returns>
        private ICommand CommandStatus()
        {
            StringBuilder sb = new StringBuilder();

            // Writes the IsFileCreate value that BatchSummarySentSQL counts, so records in this
            // file show as already sent on the next load. Style 111 gives the date as
            // year/month/day with slashes.
            sb.Append(" update s set s.IsFileCreate = 16082, s.IsComplete = 16071, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
            sb.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
            // Only layout 162 rows are stamped, so records listed only under 182 keep their
            // status.
            sb.Append(" where l.LayoutType = 162 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");

            cCommand cmd = new cCommand(eCommandType.ParameterizedQuery, sb.ToString(), "");
            cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            cmd.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));

            return cmd;
        }
        /// <summary>
        /// Produce a command for updating the SDS_Abstract table
        /// </summary>
        /// <returns></returns>
        private ICommand CommandAbstract()
        {
            StringBuilder sb = new StringBuilder();

            // BatchPeriod on the abstract takes the list's BatchPeriodID column, not its
            // BatchPeriod column, which is the one used for filtering.
            sb.Append(" update a set a.BatchYear = l.BatchYear, a.BatchPeriod = l.BatchPeriodID, a.BatchNumber = l.BatchNumber, a.AbstractNumber = l.AbstractNumber ");
            sb.Append(" from SDS_Abstract a inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID ");
            sb.Append(" where l.LayoutType = 162 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");

            cCommand cmd = new cCommand(eCommandType.ParameterizedQuery, sb.ToString(), "");
            cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            cmd.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));

            return cmd;
        }
        /// <summary>
        /// Produce a command for updating the VH_FileCreateHistory table
        /// </summary>
        /// <returns></returns>
        private ICommand CommandFileCreateHistory()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
            // Style 111 gives year/month/day. Style 14 cut to five characters keeps only hours and
            // minutes, for example 14:05.
            sb.Append(" select [RecordID], 162, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), ");
            sb.Append(CoreController.CoreControlDetail.User.UserID);
            sb.Append(" from W3_FileCreateRecordList where LayoutType = 162 and InstitutionNumber = ");
            sb.Append(BatchFileSettings.InstitutionSystem);
            sb.Append(" and BatchYear = @batchYear");
            sb.Append(" and BatchPeriod = ");
            // The period is placed in the SQL text through FormatVarchar, while the batch year
            // travels as a parameter.
            sb.Append(cCommonMethods.FormatVarchar(BatchFileSettings.BatchPeriod));

            cCommand cmd = new cCommand(eCommandType.ParameterizedQuery, sb.ToString(), "");
            cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));

            return cmd;
        }
        /// <summary>
        /// Produce a command for updating the AUD_FileCreate table
        /// </summary>
        /// <returns></returns>
        private ICommand CommandFileCreateAudit()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("insert into\tAUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber],[RecordCount]) values('");
            sb.Append(System.Guid.NewGuid());
            sb.Append("',");
            sb.Append((int)eModuleType.SDS);
            sb.Append(",");
            sb.Append((int)eFileCreateType.SDS_CIHI_Submit);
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
            // BatchRecordCount is set only by the caller and is zeroed by Initialize. It has to be
            // assigned before BatchRecordCommands is called, or the audit row records 0.
            sb.Append(BatchRecordCount);
            sb.Append(")");

            cCommand cmd = new cCommand(eCommandType.ParameterizedQuery, sb.ToString(), "");
            cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));

            return cmd;
        }
        /// <summary>
        /// Produce a command for updating the VH_FileCreateHistory table
        /// for a MADE file
        /// </summary>
        /// <returns></returns>
        private ICommand CommandFileCreateHistoryMADE()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
            sb.Append(" select [RecordID], 182, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), ");
            sb.Append(CoreController.CoreControlDetail.User.UserID);
            sb.Append(" from W3_FileCreateRecordList where LayoutType = 182 and InstitutionNumber = ");
            sb.Append(BatchFileSettings.InstitutionSystem);
            sb.Append(" and BatchYear = @batchYear");
            sb.Append(" and BatchPeriod = ");
            sb.Append(cCommonMethods.FormatVarchar(BatchFileSettings.BatchPeriod));

            cCommand cmd = new cCommand(eCommandType.ParameterizedQuery, sb.ToString(), "");
            cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));

            return cmd;
        }
        /// <summary>
        /// Produce a command for updating the AUD_FileCreate table
        /// for a MADE file
        /// </summary>
        /// <returns></returns>
        private ICommand CommandFileCreateAuditMADE()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("insert into\tAUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber],[RecordCount]) values('");
            sb.Append(System.Guid.NewGuid());
            sb.Append("',");
            sb.Append((int)eModuleType.SDS);
            sb.Append(",");
            sb.Append((int)eFileCreateType.MADE_SDS_Submit);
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
            sb.Append(cCommonMethods.FormatVarchar(BatchFileSettings.GetFileName(1)));
            sb.Append(",getdate(), ");
            sb.Append(CoreController.CoreControlDetail.User.UserID);
            sb.Append(",");
            sb.Append(BatchRecordCount);
            sb.Append(")");

            cCommand cmd = new cCommand(eCommandType.ParameterizedQuery, sb.ToString(), "");
            cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));

            return cmd;
        }
        #endregion

        /// <summary>
        /// upon a user click of the CIHI link label
        /// open up a File Explorer at the file batch location
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblFileLocationCIHI_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lblFileLocationCIHI.Tag is string)
            {
                // Tag is an empty string after Initialize, so a click before any files are created
                // passes an empty folder.
                ShowFileExplorer((string)lblFileLocationCIHI.Tag);
            }
        }
        /// <summary>
        /// upon a user click of the MADE link label
        /// open up a File Explorer at the file batch location
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblFileLocationMADE_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lblFileLocationMADE.Tag is string)
            {
                ShowFileExplorer((string)lblFileLocationMADE.Tag);
            }
        }

        /// <summary>
        /// Designer requirement
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer initialization
        /// </summary>
        private void InitializeComponent()
        {
            lblCountFullDesc = new Label();
            lblCountCurrentDesc = new Label();
            lblCountVerifyDesc = new Label();
            lblCountSentDesc = new Label();
            lblCountVerify = new Label();
            lblCountFull = new Label();
            lblCountCurrent = new Label();
            lblCountSent = new Label();
            lblFileLocationCIHI = new LinkLabel();
            lblCountInvalid = new Label();
            lblCountGrouper = new Label();
            lblCountGrouperDesc = new Label();
            lblCountInvalidDesc = new Label();
            lblFileDescCIHI = new Label();
            lblFileDescMADE = new Label();
            lblFileLocationMADE = new LinkLabel();
            SuspendLayout();
            // 
            // lblCountFullDesc
            // 
            lblCountFullDesc.AutoSize = true;
            lblCountFullDesc.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblCountFullDesc.Location = new Point(56, 61);
            lblCountFullDesc.Name = "lblCountFullDesc";
            lblCountFullDesc.Size = new Size(109, 13);
            lblCountFullDesc.TabIndex = 0;
            lblCountFullDesc.Text = "- Full Batch Count";
            // 
            // lblCountCurrentDesc
            // 
            lblCountCurrentDesc.AutoSize = true;
            lblCountCurrentDesc.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblCountCurrentDesc.Location = new Point(56, 9);
            lblCountCurrentDesc.Name = "lblCountCurrentDesc";
            lblCountCurrentDesc.Size = new Size(93, 13);
            lblCountCurrentDesc.TabIndex = 2;
            lblCountCurrentDesc.Text = "- Current Batch";
            // 
            // lblCountVerifyDesc
            // 
            lblCountVerifyDesc.AutoSize = true;
            lblCountVerifyDesc.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblCountVerifyDesc.Location = new Point(56, 137);
            lblCountVerifyDesc.Name = "lblCountVerifyDesc";
            lblCountVerifyDesc.Size = new Size(168, 13);
            lblCountVerifyDesc.TabIndex = 3;
            lblCountVerifyDesc.Text = "- Verified (Is Valid is W or Y)";
            // 
            // lblCountSentDesc
            // 
            lblCountSentDesc.AutoSize = true;
            lblCountSentDesc.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblCountSentDesc.Location = new Point(56, 35);
            lblCountSentDesc.Name = "lblCountSentDesc";
            lblCountSentDesc.Size = new Size(187, 13);
            lblCountSentDesc.TabIndex = 4;
            lblCountSentDesc.Text = "- Already Sent (In Previous File)";
            // 
            // lblCountVerify
            // 
            lblCountVerify.AutoSize = true;
            lblCountVerify.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblCountVerify.Location = new Point(8, 137);
            lblCountVerify.Name = "lblCountVerify";
            lblCountVerify.Size = new Size(32, 13);
            lblCountVerify.TabIndex = 5;
            lblCountVerify.Text = "TBD";
            // 
            // lblCountFull
            // 
            lblCountFull.AutoSize = true;
            lblCountFull.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblCountFull.Location = new Point(8, 61);
            lblCountFull.Name = "lblCountFull";
            lblCountFull.Size = new Size(32, 13);
            lblCountFull.TabIndex = 6;
            lblCountFull.Text = "TBD";
            // 
            // lblCountCurrent
            // 
            lblCountCurrent.AutoSize = true;
            lblCountCurrent.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblCountCurrent.Location = new Point(8, 9);
            lblCountCurrent.Name = "lblCountCurrent";
            lblCountCurrent.Size = new Size(32, 13);
            lblCountCurrent.TabIndex = 7;
            lblCountCurrent.Text = "TBD";
            // 
            // lblCountSent
            // 
            lblCountSent.AutoSize = true;
            lblCountSent.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblCountSent.Location = new Point(9, 35);
            lblCountSent.Name = "lblCountSent";
            lblCountSent.Size = new Size(32, 13);
            lblCountSent.TabIndex = 8;
            lblCountSent.Text = "TBD";
            // 
            // lblFileLocationCIHI
            // 
            lblFileLocationCIHI.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            lblFileLocationCIHI.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblFileLocationCIHI.Location = new Point(8, 195);
            lblFileLocationCIHI.Name = "lblFileLocationCIHI";
            lblFileLocationCIHI.Size = new Size(250, 59);
            lblFileLocationCIHI.TabIndex = 9;
            lblFileLocationCIHI.TabStop = true;
            lblFileLocationCIHI.Text = "File Location";
            // 
            // lblCountInvalid
            // 
            lblCountInvalid.AutoSize = true;
            lblCountInvalid.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblCountInvalid.Location = new Point(8, 113);
            lblCountInvalid.Name = "lblCountInvalid";
            lblCountInvalid.Size = new Size(32, 13);
            lblCountInvalid.TabIndex = 11;
            lblCountInvalid.Text = "TBD";
            // 
            // lblCountGrouper
            // 
            lblCountGrouper.AutoSize = true;
            lblCountGrouper.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblCountGrouper.Location = new Point(8, 87);
            lblCountGrouper.Name = "lblCountGrouper";
            lblCountGrouper.Size = new Size(32, 13);
            lblCountGrouper.TabIndex = 13;
            lblCountGrouper.Text = "TBD";
            // 
            // lblCountGrouperDesc
            // 
            lblCountGrouperDesc.AutoSize = true;
            lblCountGrouperDesc.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblCountGrouperDesc.Location = new Point(56, 87);
            lblCountGrouperDesc.Name = "lblCountGrouperDesc";
            lblCountGrouperDesc.Size = new Size(175, 13);
            lblCountGrouperDesc.TabIndex = 12;
            lblCountGrouperDesc.Text = "- Require Grouper Calculation";
            // 
            // lblCountInvalidDesc
            // 
            lblCountInvalidDesc.AutoSize = true;
            lblCountInvalidDesc.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblCountInvalidDesc.Location = new Point(56, 113);
            lblCountInvalidDesc.Name = "lblCountInvalidDesc";
            lblCountInvalidDesc.Size = new Size(160, 13);
            lblCountInvalidDesc.TabIndex = 10;
            lblCountInvalidDesc.Text = "- Invalid (Is Valid is E or N)";
            // 
            // lblFileDescCIHI
            // 
            lblFileDescCIHI.AutoSize = true;
            lblFileDescCIHI.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblFileDescCIHI.Location = new Point(9, 172);
            lblFileDescCIHI.Name = "lblFileDescCIHI";
            lblFileDescCIHI.Size = new Size(113, 13);
            lblFileDescCIHI.TabIndex = 14;
            lblFileDescCIHI.Text = "CIHI File Location:";
            // 
            // lblFileDescMADE
            // 
            lblFileDescMADE.AutoSize = true;
            lblFileDescMADE.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblFileDescMADE.Location = new Point(9, 266);
            lblFileDescMADE.Name = "lblFileDescMADE";
            lblFileDescMADE.Size = new Size(123, 13);
            lblFileDescMADE.TabIndex = 16;
            lblFileDescMADE.Text = "MADE File Location:";
            // 
            // lblFileLocationMADE
            // 
            lblFileLocationMADE.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            lblFileLocationMADE.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblFileLocationMADE.Location = new Point(8, 289);
            lblFileLocationMADE.Name = "lblFileLocationMADE";
            lblFileLocationMADE.Size = new Size(250, 59);
            lblFileLocationMADE.TabIndex = 15;
            lblFileLocationMADE.TabStop = true;
            lblFileLocationMADE.Text = "File Location";
            // 
            // FC_SDS_CIHI_SubmitData
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(lblFileDescMADE);
            Controls.Add(lblFileLocationMADE);
            Controls.Add(lblFileDescCIHI);
            Controls.Add(lblCountGrouper);
            Controls.Add(lblCountGrouperDesc);
            Controls.Add(lblCountInvalid);
            Controls.Add(lblCountInvalidDesc);
            Controls.Add(lblFileLocationCIHI);
            Controls.Add(lblCountSent);
            Controls.Add(lblCountCurrent);
            Controls.Add(lblCountFull);
            Controls.Add(lblCountVerify);
            Controls.Add(lblCountSentDesc);
            Controls.Add(lblCountVerifyDesc);
            Controls.Add(lblCountCurrentDesc);
            Controls.Add(lblCountFullDesc);
            Name = "FC_SDS_CIHI_SubmitData";
            Size = new Size(264, 361);
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
