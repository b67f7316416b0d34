/*
 * A WinForms panel that loads a batch of records through a stored procedure, counts the rows of a
 * per-session work table by several categories and shows those counts in label pairs.
 * LoadBatchData fills the panel: it runs the load, takes a batch lock, computes every count and
 * reports whether any record matched. SyncBatchData and SetBatchValidCount later copy status codes
 * from VH_Status into the work table and recount from it. Reset releases the lock, drops the work
 * table and returns every count and label to its initial state, ready for a new load. Each
 * work-table SQL builder returns an empty string while BatchTempTableName is empty, and then
 * nothing is sent to the database.
 */
#nullable disable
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
    public class FC_IRRS_CIHI_BatchData : UserControl
    {
        /// <summary>
        /// Designer container released in Dispose; InitializeComponent never assigns it, so it
        /// stays null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The labels come in pairs: the value label sits at x=9 and its matching Desc label at
        /// x=65 on the same row. Only the value labels are rewritten by code; the Desc texts are
        /// fixed by the designer.
        /// </summary>
        private Label lblCountInvalid;
        private Label lblCountInvalidDesc;
        private Label lblCountCurrent;
        private Label lblCountVerify;
        private Label lblCountVerifyDesc;
        private Label lblCountCurrentDesc;
        private Label lblCountCurrent06;
        private Label lblCountCurrent06Desc;
        private Label lblCountCurrent01;
        private Label lblCountCurrent02;
        private Label lblCountCurrent02Desc;
        private Label lblCountCurrent01Desc;
        private Label lblCountCorrect;
        private Label lblCountCorrectDesc;
        private Label lblCountInsert;
        private Label lblCountInsertDesc;
        private Label lblCountCurrent04;
        private Label lblCountCurrent04Desc;
        private Label lblCountCurrent03;
        private Label lblCountCurrent05;
        private Label lblCountCurrent05Desc;
        private Label lblCountCurrent03Desc;
        private Label lblCountUpdate;
        private Label lblCountUpdateDesc;

        public FC_IRRS_CIHI_BatchData()
        {
            // InitializeComponent must run first, because Initialize writes the Text of labels
            // that it creates.
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// Set true only at the end of LoadBatchData, after ReleaseLock has been assigned, so Reset
        /// can call ReleaseLock whenever this is true. SyncBatchSummary returns Fail while it is
        /// false.
        /// </summary>
        public bool BatchLoaded { get; private set; }

        public string BatchKey { get; private set; }

        /// <summary>
        /// Empty until LoadBatchData builds it and again after Reset. The SQL builders treat an
        /// empty value as "no work table" and produce no statement.
        /// </summary>
        public string BatchTempTableName { get; private set; }

        /// <summary>
        /// Result of the load procedure; its first table's row count becomes CountCurrentBatchAll.
        /// A null value makes CheckBatchRecordCount return Fail.
        /// </summary>
        public DataSet BatchDataSet { get; private set; }

        public int CountCurrentBatchAll { get; private set; }

        public int CountInsert { get; private set; }

        public int CountCorrect { get; private set; }
        
        public int CountUpdate { get; private set; }

        public int CountCurrent01 { get; private set; }

        public int CountCurrent02 { get; private set; }

        public int CountCurrent03 { get; private set; }

        public int CountCurrent04 { get; private set; }

        public int CountCurrent05 { get; private set; }

        public int CountCurrent06 { get; private set; }

        public int CountVerify { get; private set; }

        /// <summary>
        /// Derived in SetBatchSummaryVerify as CountInsert + CountCorrect - CountVerify; it is not
        /// read from the database.
        /// </summary>
        public int CountSkip { get; private set; }

        public int CountInvalid { get; private set; }

        public int CountValid { get; private set; }

        private ICoreController CoreController { get; set; }

        private cBatchFileSettings BatchFileSettings { get; set; }

        /// <summary>
        /// Holds a lambda over values captured at load time, so the lock is deleted with the same
        /// key it was inserted with, whatever BatchFileSettings holds later.
        /// </summary>
        private Action ReleaseLock { get; set; }

        public void SetUpBatchKey()
        {
            // Only an empty key is replaced, so repeated calls keep the first GUID until
            // Initialize clears it back to an empty string.
            if (BatchKey.Trim().Length == 0)
            {
                BatchKey = Guid.NewGuid().ToString();
            }
        }

        /// <summary>
        /// The order is required: the load procedure must run before the count queries read the
        /// work table; BatchLoaded must be true before SyncBatchSummary or it returns Fail; and
        /// CountInsert and CountCorrect must be set before SyncBatchSummary derives CountVerify and
        /// CountSkip from them.
        /// </summary>
        public eLoadFile LoadBatchData(ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            this.CoreController = coreController;
            this.BatchFileSettings = batchFileSettings;
            // Non-word characters are stripped from the user name and the current tick count is
            // appended, so a user named "ab-c" gets "WR3FCabc" followed by 18 digits. With an
            // 18-digit tick count the name fits the 50-character @tableName parameter when the
            // cleaned user name has at most 27 characters.
            this.BatchTempTableName = "WR3FC" + Regex.Replace(CoreController.CoreControlDetail.User.UserName ?? string.Empty, @"[^\w]", string.Empty) + DateTime.Now.Ticks.ToString();

            SetBatchRecordListSC();
            // The lock is taken only after the load call returns. Reset removes it with the same
            // values, kept here: the window's Clear empties BatchFileSettings before it resets this panel.
            cBatchLock.Insert(CoreController.CoreControlDetail.User.UserID, eModuleType.IRRS, this.BatchFileSettings.CareType, Convert.ToInt64(this.BatchFileSettings.InstitutionSystem), this.BatchFileSettings.DateFrom, this.BatchFileSettings.DateTo);
            long userID = CoreController.CoreControlDetail.User.UserID, institution = Convert.ToInt64(this.BatchFileSettings.InstitutionSystem);
            string careType = this.BatchFileSettings.CareType, dateFrom = this.BatchFileSettings.DateFrom, dateTo = this.BatchFileSettings.DateTo;
            this.ReleaseLock = () => cBatchLock.Delete(userID, eModuleType.IRRS, careType, institution, dateFrom, dateTo);

            SetBatchSummaryCurrent();
            SetBatchCount01();
            SetBatchCount02();
            SetBatchCount03();
            SetBatchCount04();
            SetBatchCount05();
            SetBatchCount06();
            SetBatchCountInsert();
            SetBatchCountCorrect();
            SetBatchCountUpdate();

            this.BatchLoaded = true;

            return SyncBatchSummary();
        }

        public eLoadFile SyncBatchData(cBatchFileSettings batchFileSettings)
        {
            // The new settings replace the stored ones before the sync, so a later
            // BatchSummaryInvalidSQL uses the new EditLibrary and CompleteReVerify values.
            this.BatchFileSettings = batchFileSettings;

            // Before any load the table name is empty and no update runs; SyncBatchSummary then
            // returns Fail.
            SetBatchRecordSync();

            return SyncBatchSummary();
        }

        public void SetBatchValidCount()
        {
            // The status codes are copied into the work table first, so the invalid count below
            // reflects the current VH_Status values.
            SetBatchRecordSync();

            // Reset to zero so that an empty table name, a null result or an empty result all
            // leave zero.
            CountInvalid = 0;

            string sql = BatchSummaryInvalidSQL();
            if (sql.Trim().Length > 0)
            {
                cCommand objCommand = new cCommand(eCommandType.TextStatement, sql, "");
                using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(objCommand))
                {
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        CountInvalid = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
                    }
                }
            }

            // Example: 40 inserts, 5 corrections and 3 invalid rows give 42. The result is shown
            // in lblCountVerify, whose Desc label reads as the verified count.
            CountValid = CountInsert + CountCorrect - CountInvalid;

            this.lblCountInvalid.Text = CountInvalid.ToString();
            this.lblCountVerify.Text = CountValid.ToString();
        }

        /// <summary>
        /// Only builds the two status updates; the caller decides when to execute them. They read
        /// BatchFileSettings when built, so this must follow a load or sync that set it.
        /// </summary>
        public ICommands BatchRecordCommands()
        {
            cCommands objCommands = new cCommands();

            objCommands.Include(CommandStatusCorrect());
            objCommands.Include(CommandStatusFile());

            return objCommands;
        }

        public void Reset()
        {
            if (BatchLoaded)
            {
                // ReleaseLock is non-null here because LoadBatchData assigns it before setting
                // BatchLoaded.
                this.ReleaseLock();
            }

            // Runs even when nothing was loaded; with an empty name DropBatchDataTableSQL returns
            // an empty string and no statement is executed.
            DropBatchTempTableName(BatchTempTableName);

            Initialize();
        }

        #region Private

        /// <summary>
        /// Returns the panel to its constructed state. BatchKey and BatchTempTableName become empty
        /// strings rather than null, so the Trim calls elsewhere can run on them.
        /// </summary>
        private void Initialize()
        {
            BatchLoaded = false;

            BatchKey = string.Empty;
            BatchTempTableName = string.Empty;

            BatchDataSet = null;

            CountCurrentBatchAll = 0;
            CountCurrent01 = 0;
            CountCurrent02 = 0;
            CountCurrent03 = 0;
            CountCurrent04 = 0;
            CountCurrent05 = 0;
            CountCurrent06 = 0;
            CountInsert = 0;
            CountCorrect = 0;
            CountUpdate = 0;
            CountVerify = 0;
            CountSkip = 0;
            CountInvalid = 0;
            CountValid = 0;

            // Every value label shows "TBD" until a load fills it; lblCountVerify and
            // lblCountInvalid stay at "TBD" after a load until SetBatchValidCount runs.
            this.lblCountCurrent.Text = "TBD";
            this.lblCountCurrent01.Text = "TBD";
            this.lblCountCurrent03.Text = "TBD";
            this.lblCountCurrent04.Text = "TBD";
            this.lblCountCurrent05.Text = "TBD";
            this.lblCountCurrent06.Text = "TBD";
            this.lblCountCurrent02.Text = "TBD";
            this.lblCountInsert.Text = "TBD";
            this.lblCountCorrect.Text = "TBD";
            this.lblCountUpdate.Text = "TBD";
            this.lblCountInvalid.Text = "TBD";
            this.lblCountVerify.Text = "TBD";
        }

        #region Sync Summary Data

        /// <summary>
        /// Shared tail of LoadBatchData and SyncBatchData: it refreshes CountVerify and CountSkip,
        /// then turns the loaded row count into the eLoadFile result.
        /// </summary>
        private eLoadFile SyncBatchSummary()
        {
            if (!BatchLoaded)
            {
                return eLoadFile.Fail;
            }

            // Must come after the insert and correction counts, since both derived values start
            // from CountInsert + CountCorrect.
            SetBatchSummaryVerify();

            return CheckBatchRecordCount();
        }

        #endregion Sync Summary Data

        #region Batch Record List

        private void SetBatchRecordListSC()
        {
            // The generated table name is passed to the procedure together with the institution
            // and date range from the settings; the dates are sent as strings of up to 10
            // characters.
            cCommand objCommand = new cCommand(eCommandType.StoredProcedure, "IRRS_BatchVerify_Load");
            objCommand.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableName));
            objCommand.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            objCommand.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateFrom));
            objCommand.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateTo));

            // Replaces any earlier data set without disposing it; a null result later makes
            // CheckBatchRecordCount return Fail.
            BatchDataSet = cDataAccess.GetInstance().RetrieveStatement(objCommand);
        }

        private void SetBatchRecordSync()
        {
            // Executed as a plain statement with no parameters, since the table name is
            // concatenated into the SQL text.
            string sql = SyncBatchDataSQL();
            if (sql.Trim().Length == 0)
            {
                return;
            }

            cCommand objCommand = new cCommand(eCommandType.TextStatement, sql, "");
            cDataAccess.GetInstance().ExecuteStatement(objCommand);
        }

        #endregion Batch Record List

        #region Batch Summary Count

        private void SetBatchSummaryCurrent()
        {
            // Counts rows in the procedure's first result table, not rows in the work table; a
            // null data set counts as zero.
            CountCurrentBatchAll = BatchDataSet == null ? 0 : BatchDataSet.Tables[0].Rows.Count;
            this.lblCountCurrent.Text = CountCurrentBatchAll.ToString();
        }

        private void SetBatchCount01()
        {
            // Each SetBatchCount method follows this pattern: reset to zero, query a single count,
            // parse its first cell and write it to the label. A missing table name, a null data
            // set or no rows all leave zero on the label.
            CountCurrent01 = 0;

            string sql = SetBatchCount01SQL(BatchTempTableName);
            if (sql.Trim().Length > 0)
            {
                cCommand objCommand = new cCommand(eCommandType.TextStatement, sql, "");
                using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(objCommand))
                {
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        // ParseInteger converts the text of the first column of the first row; the
                        // count query returns one row with one column.
                        CountCurrent01 = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
                    }
                }
            }

            this.lblCountCurrent01.Text = CountCurrent01.ToString();
        }

        private void SetBatchCount02()
        {
            CountCurrent02 = 0;

            string sql = SetBatchCount02SQL(BatchTempTableName);
            if (sql.Trim().Length > 0)
            {
                cCommand objCommand = new cCommand(eCommandType.TextStatement, sql, "");
                using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(objCommand))
                {
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        CountCurrent02 = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
                    }
                }
            }

            this.lblCountCurrent02.Text = CountCurrent02.ToString();
        }

        private void SetBatchCount03()
        {
            CountCurrent03 = 0;

            string sql = SetBatchCount03SQL(BatchTempTableName);
            if (sql.Trim().Length > 0)
            {
                cCommand objCommand = new cCommand(eCommandType.TextStatement, sql, "");
                using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(objCommand))
                {
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        CountCurrent03 = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
                    }
                }
            }

            this.lblCountCurrent03.Text = CountCurrent03.ToString();
        }

        private void SetBatchCount04()
        {
            CountCurrent04 = 0;

            string sql = SetBatchCount04SQL(BatchTempTableName);
            if (sql.Trim().Length > 0)
            {
                cCommand objCommand = new cCommand(eCommandType.TextStatement, sql, "");
                using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(objCommand))
                {
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        CountCurrent04 = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
                    }
                }
            }

            this.lblCountCurrent04.Text = CountCurrent04.ToString();
        }

        private void SetBatchCount05()
        {
            CountCurrent05 = 0;

            string sql = SetBatchCount05SQL(BatchTempTableName);
            if (sql.Trim().Length > 0)
            {
                cCommand objCommand = new cCommand(eCommandType.TextStatement, sql, "");
                using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(objCommand))
                {
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        CountCurrent05 = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
                    }
                }
            }

            this.lblCountCurrent05.Text = CountCurrent05.ToString();
        }

        private void SetBatchCount06()
        {
            CountCurrent06 = 0;

            string sql = SetBatchCount06SQL(BatchTempTableName);
            if (sql.Trim().Length > 0)
            {
                cCommand objCommand = new cCommand(eCommandType.TextStatement, sql, "");
                using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(objCommand))
                {
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        CountCurrent06 = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
                    }
                }
            }

            this.lblCountCurrent06.Text = CountCurrent06.ToString();
        }

        private void SetBatchCountInsert()
        {
            // Counts rows whose IsCorrect lies outside the five codes that the correction and
            // update counts split between them.
            CountInsert = 0;

            string sql = SetBatchCountInsertSQL();
            if (sql.Trim().Length > 0)
            {
                cCommand objCommand = new cCommand(eCommandType.TextStatement, sql, "");
                using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(objCommand))
                {
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        CountInsert = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
                    }
                }
            }

            this.lblCountInsert.Text = CountInsert.ToString();
        }

        private void SetBatchCountCorrect()
        {
            CountCorrect = 0;

            string sql = SetBatchCountCorrectSQL();
            if (sql.Trim().Length > 0)
            {
                cCommand objCommand = new cCommand(eCommandType.TextStatement, sql, "");
                using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(objCommand))
                {
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        CountCorrect = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
                    }
                }
            }

            this.lblCountCorrect.Text = CountCorrect.ToString();
        }

        private void SetBatchCountUpdate()
        {
            CountUpdate = 0;

            string sql = SetBatchCountUpdateSQL();
            if (sql.Trim().Length > 0)
            {
                cCommand objCommand = new cCommand(eCommandType.TextStatement, sql, "");
                using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(objCommand))
                {
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        CountUpdate = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
                    }
                }
            }

            this.lblCountUpdate.Text = CountUpdate.ToString();
        }

        private void SetBatchSummaryVerify()
        {
            // Starts from the full insert-plus-correction total; this value stands when
            // CompleteReVerify is set.
            CountVerify = CountInsert + CountCorrect;

            if (!BatchFileSettings.CompleteReVerify)
            {
                string sql = BatchSummaryInvalidSQL();
                if (sql.Trim().Length > 0)
                {
                    cCommand objCommand = new cCommand(eCommandType.TextStatement, sql, "");
                    using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(objCommand))
                    {
                        if (ds != null && ds.Tables[0].Rows.Count > 0)
                        {
                            // Replaced by the result of BatchSummaryInvalidSQL. Example: 40
                            // inserts and 5 corrections give 45; if the query returns 3,
                            // CountVerify becomes 3 and CountSkip 42, while with CompleteReVerify
                            // set CountVerify stays 45 and CountSkip 0.
                            CountVerify = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
                        }
                    }
                }
            }

            CountSkip = CountInsert + CountCorrect - CountVerify;
        }

        #endregion Batch Summary Count

        #region Batch Record Count

        private eLoadFile CheckBatchRecordCount()
        {
            // Null means the load procedure returned nothing, so this is reported as Fail,
            // separate from an empty result.
            if (BatchDataSet == null)
            {
                return eLoadFile.Fail;
            }
            else if (CountCurrentBatchAll == 0)
            {
                // Only an empty but non-null result shows this message and returns No; the caller
                // can then tell a failure from an empty batch.
                cShowMessageWindow.Execute(eMessageType.Information, "There are no records that match the selected criteria");
                return eLoadFile.No;
            }

            return eLoadFile.Yes;
        }

        #endregion Batch Record Count

        #region Drop Batch Data Table

        private void DropBatchTempTableName(string table)
        {
            // The builder checks for the table itself, so calling this for a table that was never
            // created or was already dropped does nothing.
            string sql = DropBatchDataTableSQL(table);
            if (sql.Trim().Length == 0)
            {
                return;
            }

            cCommand objCommand = new cCommand(eCommandType.TextStatement, sql, "");
            cDataAccess.GetInstance().ExecuteStatement(objCommand);
        }

        #endregion Drop Batch Data Table

        #region SQL (Statements)

        #region Sync Data

        private string SyncBatchDataSQL()
        {
            // All builders that use the work table guard this way, so callers only need to check
            // for an empty string before executing.
            if (BatchTempTableName.Trim().Length == 0)
            {
                return "";
            }

            StringBuilder sql = new StringBuilder();

            // The VH_Status code is mapped to 0, 4 or 3; a null code is replaced by 335503 and so
            // falls into the else branch, giving 3, the value BatchSummaryInvalidSQL counts.
            sql.Append(" update tn set IsValid = (case when(isnull(s.IsValid, 335503) = 335501) then 0 when(isnull(s.IsValid, 335503) = 335502) then 4 else 3 end) ");
            sql.Append(" from [");
            sql.Append(BatchTempTableName);
            // The inner joins mean work-table rows with no matching VH_Status or VH_Record row
            // keep their existing IsValid value.
            sql.Append("] tn with (nolock) inner join VH_Status s with (nolock) on tn.RecordID = s.RecordID ");
            sql.Append(" inner join VH_Record r with (nolock) on tn.RecordID = r.RecordID ");

            return sql.ToString();
        }

        #endregion Sync Data

        #region Summary Count

        private string SetBatchCount01SQL(string table)
        {
            if (table.Trim().Length == 0)
            {
                return "";
            }

            StringBuilder sql = new StringBuilder();

            sql.Append(" select count(tn.RecordID) from [");
            sql.Append(table);
            // The six SetBatchCountNNSQL builders differ only in the AssessmentType code they
            // count; each takes the table name as a parameter rather than reading the property.
            sql.Append("] tn with (nolock) where AssessmentType = 330001 ");

            return sql.ToString();
        }

        private string SetBatchCount02SQL(string table)
        {
            if (table.Trim().Length == 0)
            {
                return "";
            }

            StringBuilder sql = new StringBuilder();

            sql.Append(" select count(tn.RecordID) from [");
            sql.Append(table);
            sql.Append("] tn with (nolock) where AssessmentType = 330002 ");

            return sql.ToString();
        }

        private string SetBatchCount03SQL(string table)
        {
            if (table.Trim().Length == 0)
            {
                return "";
            }

            StringBuilder sql = new StringBuilder();

            sql.Append(" select count(tn.RecordID) from [");
            sql.Append(table);
            sql.Append("] tn with (nolock) where AssessmentType = 330003 ");

            return sql.ToString();
        }

        private string SetBatchCount04SQL(string table)
        {
            if (table.Trim().Length == 0)
            {
                return "";
            }

            StringBuilder sql = new StringBuilder();

            sql.Append(" select count(tn.RecordID) from [");
            sql.Append(table);
            sql.Append("] tn with (nolock) where AssessmentType = 330004 ");

            return sql.ToString();
        }

        private string SetBatchCount05SQL(string table)
        {
            if (table.Trim().Length == 0)
            {
                return "";
            }

            StringBuilder sql = new StringBuilder();

            sql.Append(" select count(tn.RecordID) from [");
            sql.Append(table);
            sql.Append("] tn with (nolock) where AssessmentType = 330005 ");

            return sql.ToString();
        }

        private string SetBatchCount06SQL(string table)
        {
            if (table.Trim().Length == 0)
            {
                return "";
            }

            StringBuilder sql = new StringBuilder();

            sql.Append(" select count(tn.RecordID) from [");
            sql.Append(table);
            sql.Append("] tn with (nolock) where AssessmentType = 330006 ");

            return sql.ToString();
        }

        private string SetBatchCountInsertSQL()
        {
            if (BatchTempTableName.Trim().Length == 0)
            {
                return "";
            }

            StringBuilder sql = new StringBuilder();

            sql.Append(" select count(tn.RecordID) from [");
            sql.Append(BatchTempTableName);
            // In SQL, NOT IN yields unknown for a null IsCorrect, so rows with a null IsCorrect
            // are counted in none of the insert, correction and update totals.
            sql.Append("] tn with (nolock) where IsCorrect not in (335532, 335533, 335534, 335538, 335539) ");

            return sql.ToString();
        }

        private string SetBatchCountCorrectSQL()
        {
            if (BatchTempTableName.Trim().Length == 0)
            {
                return "";
            }

            StringBuilder sql = new StringBuilder();

            sql.Append(" select count(tn.RecordID) from [");
            sql.Append(BatchTempTableName);
            // Together with the three codes in SetBatchCountUpdateSQL these are the five codes
            // excluded from the insert count, so each row with a non-null IsCorrect is counted in
            // exactly one of the three totals.
            sql.Append("] tn with (nolock) where IsCorrect in (335532, 335538)");

            return sql.ToString();
        }

        private string SetBatchCountUpdateSQL()
        {
            if (BatchTempTableName.Trim().Length == 0)
            {
                return "";
            }

            StringBuilder sql = new StringBuilder();

            sql.Append(" select count(tn.RecordID) from [");
            sql.Append(BatchTempTableName);
            sql.Append("] tn with (nolock) where IsCorrect in (335533, 335534, 335539)");

            return sql.ToString();
        }

        private string BatchSummaryInvalidSQL()
        {
            if (this.BatchTempTableName.Trim().Length == 0)
            {
                return "";
            }

            StringBuilder sql = new StringBuilder();

            sql.Append(" select count(RecordID) from [");
            sql.Append(this.BatchTempTableName);
            sql.Append("] ");

            // When EditLibrary matches none of the three branches, no where clause is added and
            // the query counts every row in the table.
            if (this.BatchFileSettings.EditLibrary == eEditLibrary.Both)
            {
                // With both libraries in use a row is counted once if either column is 3, not once
                // per column.
                sql.Append(" where IsValid = 3 or IsCustomValid = 3 ");
            }
            else if (this.BatchFileSettings.EditLibrary == eEditLibrary.System)
            {
                sql.Append(" where IsValid = 3 ");
            }
            else if (this.BatchFileSettings.EditLibrary == eEditLibrary.Custom)
            {
                sql.Append(" where IsCustomValid = 3 ");
            }

            return sql.ToString();
        }

        #endregion Summary Count

        #region Batch Record Status

        private ICommand CommandStatusCorrect()
        {
            StringBuilder sql = new StringBuilder();

            // Only rows whose IsCorrect is still 27092 are changed, so running this a second time
            // for the same batch updates nothing. Style 111 of convert formats the date as
            // yyyy/mm/dd.
            sql.Append(" update s set s.IsCorrect = 27093, s.IsComplete = 27088, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
            sql.Append(" from [VH_Status] s inner join W3_FileCreateListIRRS l on s.RecordID = l.RecordID ");
            // Records are chosen through W3_FileCreateListIRRS by institution, batch year and
            // period, not through the work table, so this command does not depend on a loaded
            // batch.
            sql.Append(" where s.IsCorrect = 27092 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");

            cCommand objCommand = new cCommand(eCommandType.ParameterizedQuery, sql.ToString(), "");
            objCommand.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            // The year comes from ClinicYear and is sent as a string of up to 4 characters; the
            // period allows up to 2 characters.
            objCommand.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.ClinicYear));
            objCommand.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));

            return objCommand;
        }

        private ICommand CommandStatusFile()
        {
            StringBuilder sql = new StringBuilder();

            // Same selection as CommandStatusCorrect but driven by IsFileCreate; only rows still
            // at 27090 change, so a repeat run does nothing.
            sql.Append(" update s set s.IsFileCreate = 27089, s.IsComplete = 27088, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
            sql.Append(" from [VH_Status] s inner join W3_FileCreateListIRRS l on s.RecordID = l.RecordID ");
            sql.Append(" where s.IsFileCreate = 27090 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");

            cCommand objCommand = new cCommand(eCommandType.ParameterizedQuery, sql.ToString(), "");
            objCommand.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            objCommand.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.ClinicYear));
            objCommand.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));

            return objCommand;
        }

        #endregion Batch Record Status

        #region Drop Batch Data Table

        private string DropBatchDataTableSQL(string table)
        {
            if (table.Trim().Length == 0)
            {
                return "";
            }

            StringBuilder sql = new StringBuilder();

            // The sysobjects lookup limits the drop to an existing user table of that name, so a
            // missing table raises no error.
            sql.Append(" if exists (select * from dbo.sysobjects where id = object_id(N'[");
            sql.Append(table);
            sql.Append("]') and OBJECTPROPERTY(id, N'IsUserTable') = 1) ");
            sql.Append(" drop table [");
            sql.Append(table);
            sql.Append("] ");

            return sql.ToString();
        }

        #endregion Drop Batch Data Table

        #endregion SQL (Statements)

        #endregion Private

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard designer cleanup; the labels are disposed by the base class through the
            // Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCountInvalid = new System.Windows.Forms.Label();
            this.lblCountInvalidDesc = new System.Windows.Forms.Label();
            this.lblCountCurrent = new System.Windows.Forms.Label();
            this.lblCountVerify = new System.Windows.Forms.Label();
            this.lblCountVerifyDesc = new System.Windows.Forms.Label();
            this.lblCountCurrentDesc = new System.Windows.Forms.Label();
            this.lblCountCurrent06 = new System.Windows.Forms.Label();
            this.lblCountCurrent06Desc = new System.Windows.Forms.Label();
            this.lblCountCurrent01 = new System.Windows.Forms.Label();
            this.lblCountCurrent02 = new System.Windows.Forms.Label();
            this.lblCountCurrent02Desc = new System.Windows.Forms.Label();
            this.lblCountCurrent01Desc = new System.Windows.Forms.Label();
            this.lblCountCorrect = new System.Windows.Forms.Label();
            this.lblCountCorrectDesc = new System.Windows.Forms.Label();
            this.lblCountInsert = new System.Windows.Forms.Label();
            this.lblCountInsertDesc = new System.Windows.Forms.Label();
            this.lblCountCurrent04 = new System.Windows.Forms.Label();
            this.lblCountCurrent04Desc = new System.Windows.Forms.Label();
            this.lblCountCurrent03 = new System.Windows.Forms.Label();
            this.lblCountCurrent05 = new System.Windows.Forms.Label();
            this.lblCountCurrent05Desc = new System.Windows.Forms.Label();
            this.lblCountCurrent03Desc = new System.Windows.Forms.Label();
            this.lblCountUpdate = new System.Windows.Forms.Label();
            this.lblCountUpdateDesc = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblCountInvalid
            // 
            this.lblCountInvalid.AutoSize = true;
            this.lblCountInvalid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountInvalid.Location = new System.Drawing.Point(9, 275);
            this.lblCountInvalid.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCountInvalid.Name = "lblCountInvalid";
            this.lblCountInvalid.Size = new System.Drawing.Size(32, 13);
            this.lblCountInvalid.TabIndex = 20;
            this.lblCountInvalid.Text = "TBD";
            // 
            // lblCountInvalidDesc
            // 
            this.lblCountInvalidDesc.AutoSize = true;
            this.lblCountInvalidDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountInvalidDesc.Location = new System.Drawing.Point(65, 275);
            this.lblCountInvalidDesc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCountInvalidDesc.Name = "lblCountInvalidDesc";
            this.lblCountInvalidDesc.Size = new System.Drawing.Size(160, 13);
            this.lblCountInvalidDesc.TabIndex = 21;
            this.lblCountInvalidDesc.Text = "- Invalid (Is Valid is E or N)";
            // 
            // lblCountCurrent
            // 
            this.lblCountCurrent.AutoSize = true;
            this.lblCountCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountCurrent.Location = new System.Drawing.Point(9, 10);
            this.lblCountCurrent.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCountCurrent.Name = "lblCountCurrent";
            this.lblCountCurrent.Size = new System.Drawing.Size(32, 13);
            this.lblCountCurrent.TabIndex = 0;
            this.lblCountCurrent.Text = "TBD";
            // 
            // lblCountVerify
            // 
            this.lblCountVerify.AutoSize = true;
            this.lblCountVerify.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountVerify.Location = new System.Drawing.Point(9, 303);
            this.lblCountVerify.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCountVerify.Name = "lblCountVerify";
            this.lblCountVerify.Size = new System.Drawing.Size(32, 13);
            this.lblCountVerify.TabIndex = 22;
            this.lblCountVerify.Text = "TBD";
            // 
            // lblCountVerifyDesc
            // 
            this.lblCountVerifyDesc.AutoSize = true;
            this.lblCountVerifyDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountVerifyDesc.Location = new System.Drawing.Point(65, 303);
            this.lblCountVerifyDesc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCountVerifyDesc.Name = "lblCountVerifyDesc";
            this.lblCountVerifyDesc.Size = new System.Drawing.Size(168, 13);
            this.lblCountVerifyDesc.TabIndex = 23;
            this.lblCountVerifyDesc.Text = "- Verified (Is Valid is W or Y)";
            // 
            // lblCountCurrentDesc
            // 
            this.lblCountCurrentDesc.AutoSize = true;
            this.lblCountCurrentDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountCurrentDesc.Location = new System.Drawing.Point(65, 10);
            this.lblCountCurrentDesc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCountCurrentDesc.Name = "lblCountCurrentDesc";
            this.lblCountCurrentDesc.Size = new System.Drawing.Size(93, 13);
            this.lblCountCurrentDesc.TabIndex = 1;
            this.lblCountCurrentDesc.Text = "- Current Batch";
            // 
            // lblCountCurrent06
            // 
            this.lblCountCurrent06.AutoSize = true;
            this.lblCountCurrent06.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountCurrent06.Location = new System.Drawing.Point(9, 167);
            this.lblCountCurrent06.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCountCurrent06.Name = "lblCountCurrent06";
            this.lblCountCurrent06.Size = new System.Drawing.Size(32, 13);
            this.lblCountCurrent06.TabIndex = 12;
            this.lblCountCurrent06.Text = "TBD";
            // 
            // lblCountCurrent06Desc
            // 
            this.lblCountCurrent06Desc.AutoSize = true;
            this.lblCountCurrent06Desc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountCurrent06Desc.Location = new System.Drawing.Point(65, 167);
            this.lblCountCurrent06Desc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCountCurrent06Desc.Name = "lblCountCurrent06Desc";
            this.lblCountCurrent06Desc.Size = new System.Drawing.Size(216, 13);
            this.lblCountCurrent06Desc.TabIndex = 13;
            this.lblCountCurrent06Desc.Text = "- Current Batch - Discharge Tracking";
            // 
            // lblCountCurrent01
            // 
            this.lblCountCurrent01.AutoSize = true;
            this.lblCountCurrent01.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountCurrent01.Location = new System.Drawing.Point(9, 36);
            this.lblCountCurrent01.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCountCurrent01.Name = "lblCountCurrent01";
            this.lblCountCurrent01.Size = new System.Drawing.Size(32, 13);
            this.lblCountCurrent01.TabIndex = 2;
            this.lblCountCurrent01.Text = "TBD";
            // 
            // lblCountCurrent02
            // 
            this.lblCountCurrent02.AutoSize = true;
            this.lblCountCurrent02.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountCurrent02.Location = new System.Drawing.Point(9, 62);
            this.lblCountCurrent02.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCountCurrent02.Name = "lblCountCurrent02";
            this.lblCountCurrent02.Size = new System.Drawing.Size(32, 13);
            this.lblCountCurrent02.TabIndex = 4;
            this.lblCountCurrent02.Text = "TBD";
            // 
            // lblCountCurrent02Desc
            // 
            this.lblCountCurrent02Desc.AutoSize = true;
            this.lblCountCurrent02Desc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountCurrent02Desc.Location = new System.Drawing.Point(65, 62);
            this.lblCountCurrent02Desc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCountCurrent02Desc.Name = "lblCountCurrent02Desc";
            this.lblCountCurrent02Desc.Size = new System.Drawing.Size(219, 13);
            this.lblCountCurrent02Desc.TabIndex = 5;
            this.lblCountCurrent02Desc.Text = "- Current Batch - Routine Assessment";
            // 
            // lblCountCurrent01Desc
            // 
            this.lblCountCurrent01Desc.AutoSize = true;
            this.lblCountCurrent01Desc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountCurrent01Desc.Location = new System.Drawing.Point(65, 36);
            this.lblCountCurrent01Desc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCountCurrent01Desc.Name = "lblCountCurrent01Desc";
            this.lblCountCurrent01Desc.Size = new System.Drawing.Size(199, 13);
            this.lblCountCurrent01Desc.TabIndex = 3;
            this.lblCountCurrent01Desc.Text = "- Current Batch - First Assessment";
            // 
            // lblCountCorrect
            // 
            this.lblCountCorrect.AutoSize = true;
            this.lblCountCorrect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountCorrect.Location = new System.Drawing.Point(9, 223);
            this.lblCountCorrect.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCountCorrect.Name = "lblCountCorrect";
            this.lblCountCorrect.Size = new System.Drawing.Size(32, 13);
            this.lblCountCorrect.TabIndex = 16;
            this.lblCountCorrect.Text = "TBD";
            // 
            // lblCountCorrectDesc
            // 
            this.lblCountCorrectDesc.AutoSize = true;
            this.lblCountCorrectDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountCorrectDesc.Location = new System.Drawing.Point(65, 223);
            this.lblCountCorrectDesc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCountCorrectDesc.Name = "lblCountCorrectDesc";
            this.lblCountCorrectDesc.Size = new System.Drawing.Size(112, 13);
            this.lblCountCorrectDesc.TabIndex = 17;
            this.lblCountCorrectDesc.Text = "- Total Corrections";
            // 
            // lblCountInsert
            // 
            this.lblCountInsert.AutoSize = true;
            this.lblCountInsert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountInsert.Location = new System.Drawing.Point(9, 196);
            this.lblCountInsert.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCountInsert.Name = "lblCountInsert";
            this.lblCountInsert.Size = new System.Drawing.Size(32, 13);
            this.lblCountInsert.TabIndex = 14;
            this.lblCountInsert.Text = "TBD";
            // 
            // lblCountInsertDesc
            // 
            this.lblCountInsertDesc.AutoSize = true;
            this.lblCountInsertDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountInsertDesc.Location = new System.Drawing.Point(65, 196);
            this.lblCountInsertDesc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCountInsertDesc.Name = "lblCountInsertDesc";
            this.lblCountInsertDesc.Size = new System.Drawing.Size(86, 13);
            this.lblCountInsertDesc.TabIndex = 15;
            this.lblCountInsertDesc.Text = "- Total Inserts";
            // 
            // lblCountCurrent04
            // 
            this.lblCountCurrent04.AutoSize = true;
            this.lblCountCurrent04.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountCurrent04.Location = new System.Drawing.Point(9, 114);
            this.lblCountCurrent04.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCountCurrent04.Name = "lblCountCurrent04";
            this.lblCountCurrent04.Size = new System.Drawing.Size(32, 13);
            this.lblCountCurrent04.TabIndex = 8;
            this.lblCountCurrent04.Text = "TBD";
            // 
            // lblCountCurrent04Desc
            // 
            this.lblCountCurrent04Desc.AutoSize = true;
            this.lblCountCurrent04Desc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountCurrent04Desc.Location = new System.Drawing.Point(65, 114);
            this.lblCountCurrent04Desc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCountCurrent04Desc.Name = "lblCountCurrent04Desc";
            this.lblCountCurrent04Desc.Size = new System.Drawing.Size(233, 13);
            this.lblCountCurrent04Desc.TabIndex = 9;
            this.lblCountCurrent04Desc.Text = "- Current Batch - Change Reassessment";
            // 
            // lblCountCurrent03
            // 
            this.lblCountCurrent03.AutoSize = true;
            this.lblCountCurrent03.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountCurrent03.Location = new System.Drawing.Point(9, 88);
            this.lblCountCurrent03.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCountCurrent03.Name = "lblCountCurrent03";
            this.lblCountCurrent03.Size = new System.Drawing.Size(32, 13);
            this.lblCountCurrent03.TabIndex = 6;
            this.lblCountCurrent03.Text = "TBD";
            // 
            // lblCountCurrent05
            // 
            this.lblCountCurrent05.AutoSize = true;
            this.lblCountCurrent05.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountCurrent05.Location = new System.Drawing.Point(9, 141);
            this.lblCountCurrent05.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCountCurrent05.Name = "lblCountCurrent05";
            this.lblCountCurrent05.Size = new System.Drawing.Size(32, 13);
            this.lblCountCurrent05.TabIndex = 10;
            this.lblCountCurrent05.Text = "TBD";
            // 
            // lblCountCurrent05Desc
            // 
            this.lblCountCurrent05Desc.AutoSize = true;
            this.lblCountCurrent05Desc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountCurrent05Desc.Location = new System.Drawing.Point(65, 141);
            this.lblCountCurrent05Desc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCountCurrent05Desc.Name = "lblCountCurrent05Desc";
            this.lblCountCurrent05Desc.Size = new System.Drawing.Size(232, 13);
            this.lblCountCurrent05Desc.TabIndex = 11;
            this.lblCountCurrent05Desc.Text = "- Current Batch - Discharge Assessment";
            // 
            // lblCountCurrent03Desc
            // 
            this.lblCountCurrent03Desc.AutoSize = true;
            this.lblCountCurrent03Desc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountCurrent03Desc.Location = new System.Drawing.Point(65, 88);
            this.lblCountCurrent03Desc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCountCurrent03Desc.Name = "lblCountCurrent03Desc";
            this.lblCountCurrent03Desc.Size = new System.Drawing.Size(213, 13);
            this.lblCountCurrent03Desc.TabIndex = 7;
            this.lblCountCurrent03Desc.Text = "- Current Batch - Return Assessment";
            // 
            // lblCountUpdate
            // 
            this.lblCountUpdate.AutoSize = true;
            this.lblCountUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountUpdate.Location = new System.Drawing.Point(9, 248);
            this.lblCountUpdate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCountUpdate.Name = "lblCountUpdate";
            this.lblCountUpdate.Size = new System.Drawing.Size(32, 13);
            this.lblCountUpdate.TabIndex = 18;
            this.lblCountUpdate.Text = "TBD";
            // 
            // lblCountUpdateDesc
            // 
            this.lblCountUpdateDesc.AutoSize = true;
            this.lblCountUpdateDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountUpdateDesc.Location = new System.Drawing.Point(65, 248);
            this.lblCountUpdateDesc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCountUpdateDesc.Name = "lblCountUpdateDesc";
            this.lblCountUpdateDesc.Size = new System.Drawing.Size(95, 13);
            this.lblCountUpdateDesc.TabIndex = 19;
            this.lblCountUpdateDesc.Text = "- Total Updates";
            // 
            // FC_IRRS_CIHI_BatchData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblCountUpdate);
            this.Controls.Add(this.lblCountUpdateDesc);
            this.Controls.Add(this.lblCountCurrent04);
            this.Controls.Add(this.lblCountCurrent04Desc);
            this.Controls.Add(this.lblCountCurrent03);
            this.Controls.Add(this.lblCountCurrent05);
            this.Controls.Add(this.lblCountCurrent05Desc);
            this.Controls.Add(this.lblCountCurrent03Desc);
            this.Controls.Add(this.lblCountCorrect);
            this.Controls.Add(this.lblCountCorrectDesc);
            this.Controls.Add(this.lblCountInsert);
            this.Controls.Add(this.lblCountInsertDesc);
            this.Controls.Add(this.lblCountCurrent06);
            this.Controls.Add(this.lblCountCurrent06Desc);
            this.Controls.Add(this.lblCountCurrent01);
            this.Controls.Add(this.lblCountCurrent02);
            this.Controls.Add(this.lblCountCurrent02Desc);
            this.Controls.Add(this.lblCountCurrent01Desc);
            this.Controls.Add(this.lblCountInvalid);
            this.Controls.Add(this.lblCountInvalidDesc);
            this.Controls.Add(this.lblCountCurrent);
            this.Controls.Add(this.lblCountVerify);
            this.Controls.Add(this.lblCountVerifyDesc);
            this.Controls.Add(this.lblCountCurrentDesc);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "FC_IRRS_CIHI_BatchData";
            this.Size = new System.Drawing.Size(308, 358);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Component Designer generated code

    }
}
