/*
 * Loads a batch of deletion records into a temp table whose name is unique to each load, using
 * stored procedures chosen by batch year. It shows three counts: records in the batch, total
 * deletions in the period, and the difference. It also builds the data sets and audit and purge
 * commands used to write CIHI and, when the province check allows, MADE files. LoadBatchData must
 * run first: it stores the controller and settings, names and fills the temp table, inserts a
 * batch lock and keeps a delegate to release it, and sets BatchLoaded. The content getters,
 * command builders and Reset all read that state. Reset releases the lock, drops the temp table
 * and returns fields and labels to their unloaded values.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.Common;
using LORLANIX.Tools;
using LORLANIX.Encryption;
using LORLANIX.Utils.Logging;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    public class FC_SDS_CIHI_DeleteData : UserControl
    {
        private IContainer components;
        private Label lblCountTotalDesc;
        private Label lblCountBatchDesc;
        private Label lblCountRemainDesc;
        private Label lblCountTotal;
        private Label lblCountBatch;
        private Label lblCountRemain;
        /// <summary>
        /// Text holds the saved CIHI file name; Tag holds the folder that a click opens in the file
        /// explorer.
        /// </summary>
        private LinkLabel lblFileLocationCIHI;
        private Label lblFileDescCIHI;
        private Label lblFileDescMADE;
        private LinkLabel lblFileLocationMADE;

        /// <summary>
        /// InitializeComponent must run before Initialize, because Initialize writes to the label
        /// controls it creates. The MADE labels stay hidden until LoadBatchData finds that a MADE
        /// file applies.
        /// </summary>
        public FC_SDS_CIHI_DeleteData()
        {
            InitializeComponent();

            Initialize();
            lblFileDescMADE.Visible = false;
            lblFileLocationMADE.Visible = false;
            lblFileLocationCIHI.LinkClicked += new LinkLabelLinkClickedEventHandler(lblFileLocationCIHI_LinkClicked);
            lblFileLocationMADE.LinkClicked += new LinkLabelLinkClickedEventHandler(lblFileLocationMADE_LinkClicked);
        }

        #region public

        /// <summary>
        /// Becomes true only at the end of LoadBatchData and false again in Initialize. It gates
        /// SyncBatchSummary and the lock release in Reset.
        /// </summary>
        public bool BatchLoaded { get; private set; }
        /// <summary>
        /// Empty after Initialize. SetUpBatchKey gives it a GUID, and only Initialize clears it
        /// again.
        /// </summary>
        public string BatchKey { get; private set; }
        /// <summary>
        /// Built as "WR3FC" plus the user name plus the current tick count, so each load gets a new
        /// table name. It is empty when nothing is loaded, which makes DropBatchTempTableName do
        /// nothing.
        /// </summary>
        public string BatchTempTableName { get; private set; }
        public DataSet BatchDataSet { get; private set; }
        public bool CreateMADE { get; private set; }
        public int CountCurrentBatch { get; private set; }
        public int CountRemain { get; private set; }
        /// <summary>
        /// Total deletions in the period from the Delete_FullCount procedure. It falls back to the
        /// batch count when that procedure returns nothing.
        /// </summary>
        public int CountCompleteBatch { get; private set; }
        /// <summary>
        /// Set by the caller and written as RecordCount into both audit rows, so it must be
        /// assigned before BatchRecordCommands is called. Initialize returns it to 0.
        /// </summary>
        public int BatchRecordCount { get; set; }

        #endregion public

        #region private

        private ICoreController CoreController { get; set; }
        private cBatchFileSettings BatchFileSettings { get; set; }
        /// <summary>
        /// Assigned only in LoadBatchData, so it is null before the first load. Reset calls it only
        /// while BatchLoaded is true.
        /// </summary>
        private Action ReleaseLock { get; set; }

        #endregion private

        #region public methods

        /// <summary>
        /// If 1st time batch is being created, a new batch key gets created.
        /// When Settings change, we need to remove the previous batch key to ensure we dont try 
        /// to process a selection that is different from what is shown on the screen.
        /// </summary>
        public void SetUpBatchKey()
        {
            // Relies on BatchKey never being null, which holds because the constructor runs
            // Initialize and sets it to "". An existing key is kept, so repeated calls reuse the
            // same GUID.
            if (BatchKey.Trim().Length == 0)
                BatchKey = Guid.NewGuid().ToString();
        }

        public eLoadFile LoadBatchData(ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            // The controller and settings are stored first because every stored-procedure call
            // below reads them.
            CoreController = coreController;
            BatchFileSettings = batchFileSettings;
            // The name must exist before SetBatchRecordList, because Delete_Load receives it as
            // @tableName.
            BatchTempTableName = "WR3FC" + CoreController.CoreControlDetail.User.UserName + DateTime.Now.Ticks.ToString();

            SetBatchRecordList();

            // The lock is inserted only after the record load returns. If that load throws, no
            // lock is taken and BatchLoaded stays false.
            cBatchLock.Insert(CoreController.CoreControlDetail.User.UserID, eModuleType.SDS,
                              BatchFileSettings.CareType,               //Care Type X  S   H      'IN', 'IO', 'VU', 'WR', 'WRDC'
                              BatchFileSettings.InstitutionSystem,      //System Inst number 
                              BatchFileSettings.DateFrom,               //Discharge Date From
                              BatchFileSettings.DateTo);                //Discharge Date To
            // Reset removes the lock with these values, kept here: the window's Clear empties
            // BatchFileSettings before it resets this panel.
            long userID = CoreController.CoreControlDetail.User.UserID, institution = BatchFileSettings.InstitutionSystem;
            string careType = BatchFileSettings.CareType, dateFrom = BatchFileSettings.DateFrom, dateTo = BatchFileSettings.DateTo;
            ReleaseLock = () => cBatchLock.Delete(userID, eModuleType.SDS, careType, institution, dateFrom, dateTo);

            // The batch count must be set before the total, because SetBatchSummaryTotal starts
            // from CountCurrentBatch and subtracts it to get the remainder.
            SetBatchSummaryCurrent();                           //Got the deletions in batch
            SetBatchSummaryTotal();                            //Got the deletions in period (based on discharge date)

            BatchLoaded = true;

            // Recomputed on every load from the province profile element. The MADE labels are
            // shown when the check passes.
            CreateMADE = false;
            if (cCheckMADE.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber)))
            {
                CreateMADE = true;
                lblFileDescMADE.Visible = true;
                lblFileLocationMADE.Visible = true;
            }

            // The result comes from the data set and count just loaded: Fail for no data set, No
            // for zero rows, Yes otherwise.
            return SyncBatchSummary();
        }

        /// <summary>
        /// When the dates change there is a reprocess of the batch data
        /// </summary>
        /// <param name="batchFileSettings"></param>
        public eLoadFile SyncBatchData(cBatchFileSettings batchFileSettings)
        {
            // Only the settings are replaced. The temp table, BatchDataSet and lock stay as
            // loaded, but later file queries and audit rows read the year, period and dates from
            // these new settings.
            BatchFileSettings = batchFileSettings;

            return SyncBatchSummary();
        }

        /// <summary>
        /// Get the file contents to be saved based on loaded batch data.
        /// </summary>
        /// <returns></returns>
        public DataSet GetBatchFileContent()
        {
            // Reads back the rows in this load's temp table for the current batch year and period.
            // The procedure name is resolved per batch year.
            string sp = cGetStoredProcedureNameSDS.Execute("Delete_CIHI", BatchFileSettings.BatchYear);

            ICommand cmd = new cCommand(eCommandType.StoredProcedure, sp, "", 3600);

            cmd.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableName));
            cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            cmd.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));

            return cDataAccess.GetInstance().RetrieveStatement(cmd);
        }

        /// <summary>
        /// Get the MADE file contents to be saved based on loaded batch data.
        /// </summary>
        /// <returns></returns>
        public DataSet GetBatchFileContentMADE()
        {
            // Same query shape as GetBatchFileContent, but with the Delete_MADE procedure for the
            // MADE file.
            string sp = cGetStoredProcedureNameSDS.Execute("Delete_MADE", BatchFileSettings.BatchYear);

            ICommand cmd = new cCommand(eCommandType.StoredProcedure, sp, "", 3600);

            cmd.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableName));
            cmd.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
            cmd.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));

            return cDataAccess.GetInstance().RetrieveStatement(cmd);
        }

        /// <summary>
        /// Only builds the commands; the caller executes them in the order they were included.
        /// </summary>
        public ICommands BatchRecordCommands(bool hasMADE)
        {
            ICommands cmds = new cCommands();

            //NOTE:  purge removes ALL data in the temp table associated with this process instance.
            //Insert Audit and purge MUST happen in this order - FileCreateAudit must have access to current batch data.
            cmds.Include(CommandFileCreateAudit());
            cmds.Include(CommandPurge());
            if (hasMADE)
            {
                // The MADE audit row uses only settings, the user ID and BatchRecordCount, not the
                // temp table, so coming after the purge does not affect it.
                cmds.Include(CommandFileCreateAuditMADE());
            }

            return cmds;
        }

        /// <summary>
        /// A file location has been returned by the Save dialog.
        /// We stored the file location locally - hold onto the names and show the user
        /// </summary>
        /// <param name="fileFolder"></param>
        /// <param name="fileCIHI"></param>
        /// <param name="fileMADE"></param>
        public void DisplayCreatedFiles(string fileFolder, string fileCIHI, string fileMADE)
        {
            // Text and Tag are set even when the folder is empty. The message and file explorer
            // appear only for a non-blank folder, and fileFolder must not be null for Trim.
            lblFileLocationCIHI.Text = fileCIHI;
            lblFileLocationCIHI.Tag = fileFolder;

            lblFileLocationMADE.Text = fileMADE;
            lblFileLocationMADE.Tag = fileFolder;

            StringBuilder msg = new StringBuilder();
            if (fileFolder.Trim().Length > 0)
            {
                msg.AppendLine(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.FileCreated]);
                msg.AppendLine(fileCIHI);
                // fileMADE is appended even when empty, which leaves a blank line in the message.
                msg.AppendLine(fileMADE);

                cShowMessageWindow.Execute(eMessageType.Information, msg.ToString());

                ShowFileExplorer(fileFolder);
            }
        }

        /// <summary>
        /// Unlike ReleaseLock, which keeps its own copy of the load values, DropBatchTempTableName
        /// must run before Initialize. Initialize clears BatchTempTableName, which the drop
        /// statement needs.
        /// </summary>
        public void Reset()
        {
            // The lock is removed with the values of the load, whatever the settings hold now.
            if (BatchLoaded)
            {
                ReleaseLock();
            }

            DropBatchTempTableName();
            Initialize();
        }
        #endregion public methods

        #region private methods
        /// <summary>
        /// Returns the control to its unloaded state. It leaves CoreController, BatchFileSettings,
        /// CreateMADE, ReleaseLock and MADE label visibility unchanged.
        /// </summary>
        private void Initialize()
        {
            BatchLoaded = false;
            BatchKey = "";
            BatchTempTableName = "";
            BatchDataSet = null;

            CountCurrentBatch = 0;
            CountRemain = 0;
            CountCompleteBatch = 0;

            BatchRecordCount = 0;

            lblCountBatch.Text = "TBD";
            lblCountRemain.Text = "TBD";
            lblCountTotal.Text = "TBD";

            lblFileLocationCIHI.Text = "";
            lblFileLocationCIHI.Tag = "";
            
            lblFileLocationMADE.Text = "";
            lblFileLocationMADE.Tag = "";

        }

        /// <summary>
        /// Fails early when nothing is loaded, so SyncBatchData before LoadBatchData returns Fail
        /// without touching the database.
        /// </summary>
        private eLoadFile SyncBatchSummary()
        {
            if (!BatchLoaded)
                return eLoadFile.Fail;

            return CheckBatchRecordCount();
        }

        /// <summary>
        /// Passes the temp table name together with the institution, date range and care type. The
        /// returned data set, whose first table is the batch, becomes BatchDataSet.
        /// </summary>
        private void SetBatchRecordList()
        {
            string sp = cGetStoredProcedureNameSDS.Execute("Delete_Load", BatchFileSettings.BatchYear);
            ICommand cmd = new cCommand(eCommandType.StoredProcedure, sp);

            cmd.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableName));

            cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            cmd.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateFrom));
            cmd.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateTo));
            cmd.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.CareType));

            BatchDataSet = cDataAccess.GetInstance().RetrieveStatement(cmd);
        }

        private void SetBatchSummaryCurrent()
        {
            // A missing data set (the load failed) counts 0; CheckBatchRecordCount then returns
            // Fail.
            CountCurrentBatch = BatchDataSet == null ? 0 : BatchDataSet.Tables[0].Rows.Count;
            lblCountBatch.Text = CountCurrentBatch.ToString();
        }

        /// <summary>
        /// CountCompleteBatch starts at the batch count, so a null result or an empty first table
        /// leaves the total equal to the batch and the remainder 0.
        /// </summary>
        private void SetBatchSummaryTotal()
        {
            CountCompleteBatch = CountCurrentBatch;

            string sp = cGetStoredProcedureNameSDS.Execute("Delete_FullCount", BatchFileSettings.BatchYear);
            ICommand cmd = new cCommand(eCommandType.StoredProcedure, sp);
            cmd.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
            cmd.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateFrom));
            cmd.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateTo));
            cmd.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.CareType));

            using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(cmd))
            {
                if (ds != null)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                        CountCompleteBatch = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
                }
            }

            // Example: 600 rows in the batch and a full count of 1500 give a remainder of 900 and
            // trigger the warning below.
            CountRemain = CountCompleteBatch - CountCurrentBatch;

            lblCountTotal.Text = CountCompleteBatch.ToString();
            lblCountRemain.Text = CountRemain.ToString();

            // The check is on the period total, not the batch size, so it fires whenever more than
            // 999 deletions fall in the period.
            if (CountCompleteBatch > 999)
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "There are more than the 999 maximun allowed records in this batch. This will require a re-run, after this batch is complete, to collect the remaining records.");
            }
        }

        /// <summary>
        /// The no-records message appears on every load or sync that finds zero rows, not just the
        /// first.
        /// </summary>
        private eLoadFile CheckBatchRecordCount()
        {
            if (BatchDataSet == null)
                return eLoadFile.Fail;

            if (CountCurrentBatch == 0)
            {
                cShowMessageWindow.Execute(eMessageType.Information, "There are no records that match the selected criteria");
                return eLoadFile.No;
            }

            return eLoadFile.Yes;

        }


        /// <summary>
        /// Skipped when no table name is set, so a second Reset or a Reset before any load issues
        /// no statement.
        /// </summary>
        private void DropBatchTempTableName()
        {
            string sql = DropBatchDataTableSQL();
            if (sql.Trim().Length == 0)
                return;

            ICommand cmd = new cCommand(eCommandType.TextStatement, sql, "");
            cDataAccess.GetInstance().ExecuteStatement(cmd);
        }

        private void ShowFileExplorer(string folder)
        {
            cShowWindowsExplorer.Execute(folder);
        }

        #region Command maintenance
        /// <summary>
        /// Removes this load's temp-table data. The user ID is sent as a string parameter.
        /// </summary>
        private ICommand CommandPurge()
        {
            string sp = cGetStoredProcedureNameSDS.Execute("PurgeCIHI", BatchFileSettings.BatchYear);

            ICommand cmd = new cCommand(eCommandType.StoredProcedure, sp);
            cmd.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableName));
            cmd.Parameters.Include(new cParameter("@userID", ParameterDirection.Input, DbType.String, 50, CoreController.CoreControlDetail.User.UserID.ToString()));

            return cmd;
        }

        /// <summary>
        /// Builds a literal INSERT for the CIHI file audit. It differs from
        /// CommandFileCreateAuditMADE only in the file type value and in using GetFileName(0). Each
        /// call makes a new AuditID GUID, so calling it twice adds two rows. CareType is written as
        /// an empty string and IsReSet as 0. The institution display text goes into InstNumber and
        /// the user ID into CoderNumber.
        /// </summary>
        private ICommand CommandFileCreateAudit()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("insert into	AUD_FileCreate (");
            sql.Append(" [AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber],[RecordCount]");
            sql.Append(") values(");
            sql.Append("'" + Guid.NewGuid().ToString() + "',");
            sql.Append((int)eModuleType.SDS + ",");                                                                                              //App Type
            sql.Append(164 + ",");                                                                         //File Type
            sql.Append("'" + "',");                                                                                                               //Care Type
            sql.Append(0 + ",");                                                                                                                   //Is ReSet
            sql.Append(BatchFileSettings.InstitutionSystem + ",");                                          //Selected Institution Value
            sql.Append(cCommonMethods.FormatVarchar(BatchFileSettings.InstitutionDisplay) + ",");               //Selected Institution Desc
            sql.Append(cCommonMethods.ParseInteger(Convert.ToString(BatchFileSettings.BatchYear)) + ",");   //Batch year
            sql.Append(cCommonMethods.FormatVarchar(BatchFileSettings.BatchPeriod) + ",");                  //Batch Period
            sql.Append(cCommonMethods.FormatVarchar(BatchFileSettings.DateFrom) + ",");                     //Selection Date From
            sql.Append(cCommonMethods.FormatVarchar(BatchFileSettings.DateTo) + ",");                       //Selection Date To
            sql.Append(cCommonMethods.FormatVarchar(BatchFileSettings.GetFileName(0)) + ",");               //File Name Saved
            sql.Append("getdate(), ");                                                                      //AUDIT Created Date           
            sql.Append(CoreController.CoreControlDetail.User.UserID + ",");                                 //User ID
            sql.Append(BatchRecordCount);                                                                   //Record Count
            sql.Append(")");

            return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
        }

        /// <summary>
        /// Same row layout as the CIHI audit, with file type 184 and the second file name,
        /// GetFileName(1).
        /// </summary>
        private ICommand CommandFileCreateAuditMADE()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("insert into	AUD_FileCreate (");
            sql.Append(" [AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber],[RecordCount]");
            sql.Append(") values(");
            sql.Append("'" + Guid.NewGuid().ToString() + "',");
            sql.Append((int)eModuleType.SDS + ",");                                                                                              //App Type
            sql.Append(184 + ",");                                                                         //File Type
            sql.Append("'" + "',");                                                                                                               //Care Type
            sql.Append(0 + ",");                                                                                                                   //Is ReSet
            sql.Append(BatchFileSettings.InstitutionSystem + ",");                                          //Selected Institution Value
            sql.Append(cCommonMethods.FormatVarchar(BatchFileSettings.InstitutionDisplay) + ",");               //Selected Institution Desc
            sql.Append(cCommonMethods.ParseInteger(Convert.ToString(BatchFileSettings.BatchYear)) + ",");   //Batch year
            sql.Append(cCommonMethods.FormatVarchar(BatchFileSettings.BatchPeriod) + ",");                  //Batch Period
            sql.Append(cCommonMethods.FormatVarchar(BatchFileSettings.DateFrom) + ",");                     //Selection Date From
            sql.Append(cCommonMethods.FormatVarchar(BatchFileSettings.DateTo) + ",");                       //Selection Date To
            sql.Append(cCommonMethods.FormatVarchar(BatchFileSettings.GetFileName(1)) + ",");               //File Name Saved
            sql.Append("getdate(), ");                                                                      //AUDIT Created Date           
            sql.Append(CoreController.CoreControlDetail.User.UserID + ",");                                 //User ID
            sql.Append(BatchRecordCount);                                                                   //Record Count
            sql.Append(")");

            return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
        }
        #endregion Command maintenance

        /// <summary>
        /// Returns "" when no table is set, which DropBatchTempTableName treats as nothing to do.
        /// </summary>
        private string DropBatchDataTableSQL()
        {
            if (BatchTempTableName.Trim().Length == 0)
                return "";

            // "]" is doubled first so the name is safe inside brackets. The single quotes are then
            // doubled only where the name sits inside the N'...' literal.
            string tableName = BatchTempTableName.Replace("]", "]]");

            StringBuilder sql = new StringBuilder();
            // Example: the name a]b'c gives object_id(N'[a]]b''c]') and drop table [a]]b'c]. The
            // existence check on a user table means a table that is already gone causes no error.
            sql.Append(" if exists (select * from dbo.sysobjects where id = object_id(N'[");
            sql.Append(tableName.Replace("'", "''"));
            sql.Append("]') and OBJECTPROPERTY(id, N'IsUserTable') = 1) ");
            sql.Append(" drop table [");
            sql.Append(tableName);
            sql.Append("] ");

            return sql.ToString();
        }

        #endregion private methods

        #region events

        private void lblFileLocationCIHI_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the folder only when Tag holds a string. Both Initialize and
            // DisplayCreatedFiles store strings there.
            if (lblFileLocationCIHI.Tag is string path)
                ShowFileExplorer(path);
        }
        private void lblFileLocationMADE_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lblFileLocationMADE.Tag is string path)
                ShowFileExplorer(path);
        }
        #endregion events

        /// <summary>
        /// Disposes the designer container, if one exists, before the base control releases its
        /// child labels.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout: counts sit at the left edge with their descriptions beside them, and
        /// the CIHI file link sits above the MADE file link, which the constructor hides.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCountTotalDesc = new Label();
            this.lblCountBatchDesc = new Label();
            this.lblCountRemainDesc = new Label();
            this.lblCountTotal = new Label();
            this.lblCountBatch = new Label();
            this.lblCountRemain = new Label();
            this.lblFileLocationCIHI = new LinkLabel();
            this.lblFileDescCIHI = new Label();
            this.lblFileDescMADE = new Label();
            this.lblFileLocationMADE = new LinkLabel();
            this.SuspendLayout();
            // 
            // lblCountTotalDesc
            // 
            this.lblCountTotalDesc.AutoSize = true;
            this.lblCountTotalDesc.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCountTotalDesc.Location = new Point(56, 61);
            this.lblCountTotalDesc.Name = "lblCountTotalDesc";
            this.lblCountTotalDesc.Size = new Size(155, 13);
            this.lblCountTotalDesc.TabIndex = 0;
            this.lblCountTotalDesc.Text = "- Total Deletions in Period";
            // 
            // lblCountBatchDesc
            // 
            this.lblCountBatchDesc.AutoSize = true;
            this.lblCountBatchDesc.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCountBatchDesc.Location = new Point(56, 9);
            this.lblCountBatchDesc.Name = "lblCountBatchDesc";
            this.lblCountBatchDesc.Size = new Size(119, 13);
            this.lblCountBatchDesc.TabIndex = 2;
            this.lblCountBatchDesc.Text = "- Deletions in Batch";
            // 
            // lblCountRemainDesc
            // 
            this.lblCountRemainDesc.AutoSize = true;
            this.lblCountRemainDesc.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCountRemainDesc.Location = new Point(56, 35);
            this.lblCountRemainDesc.Name = "lblCountRemainDesc";
            this.lblCountRemainDesc.Size = new Size(131, 13);
            this.lblCountRemainDesc.TabIndex = 4;
            this.lblCountRemainDesc.Text = "- Deletions Remaining";
            // 
            // lblCountTotal
            // 
            this.lblCountTotal.AutoSize = true;
            this.lblCountTotal.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCountTotal.Location = new Point(8, 61);
            this.lblCountTotal.Name = "lblCountTotal";
            this.lblCountTotal.Size = new Size(32, 13);
            this.lblCountTotal.TabIndex = 6;
            this.lblCountTotal.Text = "TBD";
            // 
            // lblCountBatch
            // 
            this.lblCountBatch.AutoSize = true;
            this.lblCountBatch.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCountBatch.Location = new Point(8, 9);
            this.lblCountBatch.Name = "lblCountBatch";
            this.lblCountBatch.Size = new Size(32, 13);
            this.lblCountBatch.TabIndex = 7;
            this.lblCountBatch.Text = "TBD";
            // 
            // lblCountRemain
            // 
            this.lblCountRemain.AutoSize = true;
            this.lblCountRemain.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCountRemain.Location = new Point(9, 35);
            this.lblCountRemain.Name = "lblCountRemain";
            this.lblCountRemain.Size = new Size(32, 13);
            this.lblCountRemain.TabIndex = 8;
            this.lblCountRemain.Text = "TBD";
            // 
            // lblFileLocationCIHI
            // 
            this.lblFileLocationCIHI.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.lblFileLocationCIHI.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblFileLocationCIHI.Location = new Point(8, 119);
            this.lblFileLocationCIHI.Name = "lblFileLocationCIHI";
            this.lblFileLocationCIHI.Size = new Size(250, 59);
            this.lblFileLocationCIHI.TabIndex = 9;
            this.lblFileLocationCIHI.TabStop = true;
            this.lblFileLocationCIHI.Text = "File Location";
            // 
            // lblFileDescCIHI
            // 
            this.lblFileDescCIHI.AutoSize = true;
            this.lblFileDescCIHI.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblFileDescCIHI.Location = new Point(9, 96);
            this.lblFileDescCIHI.Name = "lblFileDescCIHI";
            this.lblFileDescCIHI.Size = new Size(113, 13);
            this.lblFileDescCIHI.TabIndex = 14;
            this.lblFileDescCIHI.Text = "CIHI File Location:";
            // 
            // lblFileDescMADE
            // 
            this.lblFileDescMADE.AutoSize = true;
            this.lblFileDescMADE.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblFileDescMADE.Location = new Point(9, 190);
            this.lblFileDescMADE.Name = "lblFileDescMADE";
            this.lblFileDescMADE.Size = new Size(123, 13);
            this.lblFileDescMADE.TabIndex = 16;
            this.lblFileDescMADE.Text = "MADE File Location:";
            // 
            // lblFileLocationMADE
            // 
            this.lblFileLocationMADE.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.lblFileLocationMADE.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblFileLocationMADE.Location = new Point(8, 213);
            this.lblFileLocationMADE.Name = "lblFileLocationMADE";
            this.lblFileLocationMADE.Size = new Size(250, 59);
            this.lblFileLocationMADE.TabIndex = 15;
            this.lblFileLocationMADE.TabStop = true;
            this.lblFileLocationMADE.Text = "File Location";
            // 
            // FC_SDS_CIHI_DeleteData
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.lblFileDescMADE);
            this.Controls.Add(this.lblFileLocationMADE);
            this.Controls.Add(this.lblFileDescCIHI);
            this.Controls.Add(this.lblFileLocationCIHI);
            this.Controls.Add(this.lblCountRemain);
            this.Controls.Add(this.lblCountBatch);
            this.Controls.Add(this.lblCountTotal);
            this.Controls.Add(this.lblCountRemainDesc);
            this.Controls.Add(this.lblCountBatchDesc);
            this.Controls.Add(this.lblCountTotalDesc);
            this.Name = "FC_SDS_CIHI_DeleteData";
            this.Size = new Size(264, 287);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
