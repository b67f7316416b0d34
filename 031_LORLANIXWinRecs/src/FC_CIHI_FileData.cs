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
    /// The batch data panel of the CCRS, MHRS, IAR MHRS, VALREFEN and OCAN file-create windows
    /// (fFileCreateCCRS/MHRS/IAR_MHRS/VALREFEN/OCAN: fc_Data), written from the members those windows
    /// call after the IRRS and DAD panels (FC_IRRS_CIHI_BatchData, FC_DAD_CIHI_SubmitData). One class for
    /// every file type: the type's procedures are named by its cGetStoredProcedureName* ("VALREFEN_2022_" +
    /// piece, ...): Submit_Load fills the work table and returns the batch (RecordID, AppID, IsValid,
    /// IsCustomValid, IsCorrect: 0 insert, 1 correction, 2 delete), Submit_Sync re-reads the work table's
    /// IsValid/IsCustomValid, Submit_CIHI lists the records of the file under the type's layout
    /// (W3_FileCreateRecordList) and returns their content, Submit_Status marks the listed records sent.
    /// </summary>
    public class FC_CIHI_FileData : UserControl
    {
        private readonly Label lblCountCurrent;
        private readonly Label lblCountInsert;
        private readonly Label lblCountCorrect;
        private readonly Label lblCountDelete;
        private readonly Label lblCountInvalid;
        private readonly Label lblCountVerify;
        private readonly LinkLabel lblFileLocationCIHI;

        public FC_CIHI_FileData(string fileType, eModuleType moduleType, int appType, int layoutType, Func<string, string, string> procedureName)
        {
            this.FileType = fileType;
            this.ModuleType = moduleType;
            this.AppType = appType;
            this.LayoutType = layoutType;
            this.ProcedureName = procedureName;

            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            this.lblCountCurrent = AddCount(table, "Records in batch");
            this.lblCountInsert = AddCount(table, "Records to submit");
            this.lblCountCorrect = AddCount(table, "Records to correct");
            this.lblCountDelete = AddCount(table, "Records to delete");
            this.lblCountInvalid = AddCount(table, "Records invalid");
            this.lblCountVerify = AddCount(table, "Records verified");
            this.lblFileLocationCIHI = new LinkLabel { AutoSize = true };
            table.Controls.Add(new Label { Text = fileType + " file", AutoSize = true });
            table.Controls.Add(this.lblFileLocationCIHI);
            this.Controls.Add(table);
            this.lblFileLocationCIHI.LinkClicked += lblFileLocationCIHI_LinkClicked;

            this.Initialize();
        }

        public string FileType { get; private set; }
        public bool BatchLoaded { get; private set; }
        public string BatchKey { get; private set; }
        public string BatchTempTableName { get; private set; }
        public DataSet BatchDataSet { get; private set; }
        public DataSet BatchDataSetSC { get; private set; }
        public int BatchRecordCount { get; set; }
        public int CountCurrentBatchAll { get; private set; }
        public int CountInsert { get; private set; }
        public int CountCorrect { get; private set; }
        public int CountDelete { get; private set; }
        public int CountVerify { get; private set; }
        public int CountSkip { get; private set; }
        public int CountInvalid { get; private set; }
        public int CountValid { get; private set; }

        private eModuleType ModuleType { get; set; }
        private int AppType { get; set; }
        private int LayoutType { get; set; }
        private Func<string, string, string> ProcedureName { get; set; }
        private ICoreController CoreController { get; set; }
        protected cBatchFileSettings BatchFileSettings { get; private set; }
        private Action ReleaseBatch { get; set; }

        /// <summary>Keeps an existing key; makes one only when the key is blank.</summary>
        public void SetUpBatchKey()
        {
            if (this.BatchKey.Trim().Length == 0)
            {
                this.BatchKey = Guid.NewGuid().ToString();
            }
        }

        public eLoadFile LoadBatchData(ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            this.CoreController = coreController;
            this.BatchFileSettings = batchFileSettings;
            this.BatchTempTableName = "WR3FC" + Regex.Replace(coreController.CoreControlDetail.User.UserName ?? string.Empty, @"[^\w]", string.Empty) + DateTime.Now.Ticks.ToString();

            ICommand command = new cCommand(eCommandType.StoredProcedure, this.ProcedureName("Submit_Load", this.BatchFileSettings.BatchYear), "", 3600);
            command.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, this.BatchTempTableName));
            command.Parameters.Include(new cParameter("@includeSubmit", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.IncludeSubmitted ? 1 : 0));
            command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
            command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.DateFrom));
            command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.DateTo));
            command.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.CareType));
            this.BatchDataSet = cDataAccess.GetInstance().RetrieveStatement(command);

            cBatchLock.Insert(coreController.CoreControlDetail.User.UserID, this.ModuleType, this.BatchFileSettings.CareType, this.BatchFileSettings.InstitutionSystem, this.BatchFileSettings.DateFrom, this.BatchFileSettings.DateTo);
            // Reset runs after the window has cleared its settings (Clear), so the batch's own values are kept for it.
            long userID = coreController.CoreControlDetail.User.UserID;
            int institution = this.BatchFileSettings.InstitutionSystem;
            string careType = this.BatchFileSettings.CareType, dateFrom = this.BatchFileSettings.DateFrom, dateTo = this.BatchFileSettings.DateTo;
            string batchYear = this.BatchFileSettings.BatchYear, batchPeriod = this.BatchFileSettings.BatchPeriod;
            this.ReleaseBatch = () =>
            {
                ICommand delete = new cCommand(eCommandType.TextStatement, " delete [dbo].[W3_FileCreateRecordList] where [LayoutType] = @layoutType and [InstitutionNumber] = @institution and [BatchYear] = @batchYear and [BatchPeriod] = @batchPeriod", "");
                delete.Parameters.Include(new cParameter("@layoutType", ParameterDirection.Input, DbType.Int32, 0, this.LayoutType));
                delete.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, institution));
                delete.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, batchYear));
                delete.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, batchPeriod));
                cDataAccess.GetInstance().ExecuteStatement(delete);
                cBatchLock.Delete(userID, this.ModuleType, careType, institution, dateFrom, dateTo);
            };

            this.CountCurrentBatchAll = this.BatchDataSet == null ? 0 : this.BatchDataSet.Tables[0].Rows.Count;
            this.CountInsert = this.CountRows(" where IsCorrect = 0 ");
            this.CountCorrect = this.CountRows(" where IsCorrect = 1 ");
            this.CountDelete = this.CountRows(" where IsCorrect = 2 ");
            this.lblCountCurrent.Text = this.CountCurrentBatchAll.ToString();
            this.lblCountInsert.Text = this.CountInsert.ToString();
            this.lblCountCorrect.Text = this.CountCorrect.ToString();
            this.lblCountDelete.Text = this.CountDelete.ToString();

            // Set before SyncBatchSummary, which answers Fail while nothing is loaded; Reset then
            // releases the lock taken above.
            this.BatchLoaded = true;

            return this.SyncBatchSummary();
        }

        /// <summary>Re-reads the work table's valid codes; the record list and its counts stay as loaded.</summary>
        public eLoadFile SyncBatchData(cBatchFileSettings batchFileSettings)
        {
            this.BatchFileSettings = batchFileSettings;
            this.SetBatchRecordSync();
            return this.SyncBatchSummary();
        }

        public void SetBatchValidCount()
        {
            this.SetBatchRecordSync();

            this.CountInvalid = this.CountRows(this.InvalidWhereSQL());
            this.CountValid = this.CountInsert + this.CountCorrect - this.CountInvalid;

            this.lblCountInvalid.Text = this.CountInvalid.ToString();
            this.lblCountVerify.Text = this.CountValid.ToString();
        }

        /// <summary>The records of the file, listed under the layout for BatchRecordCommands, with the window's columns.</summary>
        public virtual DataSet GetBatchFileContent()
        {
            ICommand command = new cCommand(eCommandType.StoredProcedure, this.ProcedureName("Submit_CIHI", this.BatchFileSettings.BatchYear), "", 3600);
            command.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, this.BatchTempTableName));
            command.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(this.BatchFileSettings.InstitutionDisplay, 1)));
            command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
            command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.BatchFileSettings.BatchYear));
            command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, this.BatchFileSettings.BatchPeriod));
            command.Parameters.Include(new cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, cCommonMethods.ParseInteger(this.BatchFileSettings.LORLANIXCoder)));
            command.Parameters.Include(new cParameter("@editLibrary", ParameterDirection.Input, DbType.Int32, 0, (int)this.BatchFileSettings.EditLibrary));

            return cDataAccess.GetInstance().RetrieveStatement(command);
        }

        /// <summary>
        /// Built, not run: the listed records marked sent (the type's Submit_Status), their file history
        /// and the file's audit row, which writes BatchRecordCount (set by the window before).
        /// </summary>
        public ICommands BatchRecordCommands()
        {
            ICommands commands = new cCommands();

            ICommand status = new cCommand(eCommandType.StoredProcedure, this.ProcedureName("Submit_Status", this.BatchFileSettings.BatchYear), "", 3600);
            this.IncludeBatch(status);
            commands.Include(status);

            StringBuilder sb = new StringBuilder();
            sb.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
            sb.Append(" select [RecordID], @layoutType, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), ");
            sb.Append(this.CoreController.CoreControlDetail.User.UserID);
            sb.Append(" from W3_FileCreateRecordList where LayoutType = @layoutType and InstitutionNumber = @institution and BatchYear = @batchYear and BatchPeriod = @batchPeriod ");
            ICommand history = new cCommand(eCommandType.TextStatement, sb.ToString(), "");
            history.Parameters.Include(new cParameter("@layoutType", ParameterDirection.Input, DbType.Int32, 0, this.LayoutType));
            this.IncludeBatch(history);
            commands.Include(history);

            sb = new StringBuilder();
            sb.Append("insert into\tAUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber],[RecordCount]) values('");
            sb.Append(Guid.NewGuid());
            sb.Append("',");
            sb.Append(this.AppType);
            sb.Append(",");
            sb.Append(this.LayoutType);
            sb.Append(",'',0,@institution, @instNumber, @batchYear, @batchPeriod, @dateFrom, @dateTo, @fileName, getdate(), ");
            sb.Append(this.CoreController.CoreControlDetail.User.UserID);
            sb.Append(",");
            sb.Append(this.BatchRecordCount);
            sb.Append(")");
            ICommand audit = new cCommand(eCommandType.TextStatement, sb.ToString(), "");
            this.IncludeBatch(audit);
            audit.Parameters.Include(new cParameter("@instNumber", ParameterDirection.Input, DbType.String, 255, this.BatchFileSettings.InstitutionDisplay));
            audit.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.DateFrom));
            audit.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.DateTo));
            audit.Parameters.Include(new cParameter("@fileName", ParameterDirection.Input, DbType.String, 255, this.BatchFileSettings.GetFileName(0)));
            commands.Include(audit);

            return commands;
        }

        /// <summary>fileFolder must not be null; the message and the explorer come only when it is not blank.</summary>
        public void DisplayCreatedFiles(string fileFolder, string filePath)
        {
            this.lblFileLocationCIHI.Text = filePath;
            this.lblFileLocationCIHI.Tag = fileFolder;

            if (fileFolder.Trim().Length > 0)
            {
                cShowMessageWindow.Execute(eMessageType.Information, this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.FileCreated] + Environment.NewLine + filePath);
                cShowWindowsExplorer.Execute(fileFolder);
            }
        }

        public void Reset()
        {
            // Only a loaded batch has list rows and a lock.
            if (this.BatchLoaded)
            {
                this.ReleaseBatch();
            }

            // Before Initialize, which blanks the name the drop needs.
            if (this.BatchTempTableName.Trim().Length > 0)
            {
                cDataAccess.GetInstance().ExecuteStatement(new cCommand(eCommandType.TextStatement, " if exists (select * from dbo.sysobjects where id = object_id(N'[" + this.BatchTempTableName
                    + "]') and OBJECTPROPERTY(id, N'IsUserTable') = 1) drop table [" + this.BatchTempTableName + "] ", ""));
            }

            this.Initialize();
        }

        private void Initialize()
        {
            this.BatchLoaded = false;
            this.BatchKey = string.Empty;
            this.BatchTempTableName = string.Empty;
            this.BatchDataSet = null;
            this.BatchDataSetSC = null;
            this.BatchRecordCount = 0;
            this.CountCurrentBatchAll = this.CountInsert = this.CountCorrect = this.CountDelete = 0;
            this.CountVerify = this.CountSkip = this.CountInvalid = this.CountValid = 0;

            this.lblCountCurrent.Text = this.lblCountInsert.Text = this.lblCountCorrect.Text = "TBD";
            this.lblCountDelete.Text = this.lblCountInvalid.Text = this.lblCountVerify.Text = "TBD";
            this.lblFileLocationCIHI.Text = string.Empty;
            this.lblFileLocationCIHI.Tag = string.Empty;
        }

        /// <summary>
        /// The records to verify (inserts and corrections, with their codes as synced) and, unless every
        /// record is verified again, the count of those still to verify.
        /// </summary>
        private eLoadFile SyncBatchSummary()
        {
            if (!this.BatchLoaded)
            {
                return eLoadFile.Fail;
            }

            this.BatchDataSetSC = this.BatchTempTableName.Trim().Length == 0 ? null : cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement,
                " select RecordID, AppID, IsValid, IsCustomValid, IsCorrect from [" + this.BatchTempTableName + "] where IsCorrect in (0, 1) order by RecordID ", ""));

            this.CountVerify = this.BatchFileSettings.CompleteReVerify ? this.CountInsert + this.CountCorrect : this.CountRows(this.InvalidWhereSQL());
            this.CountSkip = this.CountInsert + this.CountCorrect - this.CountVerify;

            if (this.BatchDataSet == null)
            {
                return eLoadFile.Fail;
            }
            if (this.CountCurrentBatchAll == 0)
            {
                cShowMessageWindow.Execute(eMessageType.Information, "There are no records that match the selected criteria");
                return eLoadFile.No;
            }

            return eLoadFile.Yes;
        }

        private void SetBatchRecordSync()
        {
            if (this.BatchTempTableName.Trim().Length == 0)
            {
                return;
            }

            ICommand command = new cCommand(eCommandType.StoredProcedure, this.ProcedureName("Submit_Sync", this.BatchFileSettings.BatchYear), "", 3600);
            command.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, this.BatchTempTableName));
            cDataAccess.GetInstance().ExecuteStatement(command);
        }

        /// <summary>The records (not deletes) that failed their edits under the chosen edit library: code 3.</summary>
        private string InvalidWhereSQL()
        {
            switch (this.BatchFileSettings.EditLibrary)
            {
                case eEditLibrary.Both: return " where IsCorrect <> 2 and (IsValid = 3 or IsCustomValid = 3) ";
                case eEditLibrary.Custom: return " where IsCorrect <> 2 and IsCustomValid = 3 ";
                default: return " where IsCorrect <> 2 and IsValid = 3 ";
            }
        }

        private int CountRows(string where)
        {
            if (this.BatchTempTableName.Trim().Length == 0)
            {
                return 0;
            }

            using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, " select count(RecordID) from [" + this.BatchTempTableName + "] " + where, "")))
            {
                return ds != null && ds.Tables[0].Rows.Count > 0 ? cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString()) : 0;
            }
        }

        private void IncludeBatch(ICommand command)
        {
            command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
            command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.BatchFileSettings.BatchYear));
            command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, this.BatchFileSettings.BatchPeriod));
        }

        private static Label AddCount(TableLayoutPanel table, string text)
        {
            Label count = new Label { AutoSize = true, Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold) };
            table.Controls.Add(new Label { Text = text, AutoSize = true });
            table.Controls.Add(count);
            return count;
        }

        private void lblFileLocationCIHI_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.lblFileLocationCIHI.Tag is string)
            {
                cShowWindowsExplorer.Execute((string)this.lblFileLocationCIHI.Tag);
            }
        }
    }

    public class FC_CCRS_CIHI_FileData : FC_CIHI_FileData { public FC_CCRS_CIHI_FileData() : base("CCRS", eModuleType.CCRS, 200000, 200, cGetStoredProcedureNameCCRS.Execute) { } }

    public class FC_MHRS_CIHI_FileData : FC_CIHI_FileData { public FC_MHRS_CIHI_FileData() : base("MHRS", eModuleType.MHRS, 300000, 197, cGetStoredProcedureNameMHRS.Execute) { } }

    /// <summary>
    /// IAR MHRS: Submit_CIHI returns the listed assessments' rows (the record classes' columns), which the IAR XML writer
    /// (001 cIAR_CreateXML, as cFileLayoutIAR_MHRS runs it) turns into the file: one content row (Data) per line, as cFileLayoutIAR_MHRS splits it.
    /// </summary>
    public class FC_IAR_MHRS_CIHI_FileData : FC_CIHI_FileData
    {
        public FC_IAR_MHRS_CIHI_FileData() : base("IAR MHRS", eModuleType.MHRS, 300000, 198, cGetStoredProcedureNameIAR_MHRS.Execute) { }

        public override DataSet GetBatchFileContent()
        {
            using (DataSet assessments = base.GetBatchFileContent())
            {
                if (assessments == null)
                {
                    return null;
                }
                IFileSettings fileSettings = new LORLANIX.FileCreate.cFileSettings();
                fileSettings[eFileSetting.BatchYear] = this.BatchFileSettings.BatchYear;
                fileSettings[eFileSetting.BatchPeriod] = this.BatchFileSettings.BatchPeriod;
                string submission = new LORLANIX.FileCreate.cIAR_CreateXML(this.BatchFileSettings.OrganizationID, this.BatchFileSettings.OrganizationName,
                    this.BatchFileSettings.IARSubmissionID).Execute(assessments, fileSettings);
                return LORLANIX.FileCreate.cFileLayoutIAR_MHRS.GetIARSubmissionRecords(submission);
            }
        }
    }

    public class FC_VALREFEN_CIHI_FileData : FC_CIHI_FileData { public FC_VALREFEN_CIHI_FileData() : base("VALREFEN", eModuleType.VALREFEN, 100000, 192, cGetStoredProcedureNameVALREFEN.Execute) { } }

    public class FC_OCAN_CIHI_FileData : FC_CIHI_FileData { public FC_OCAN_CIHI_FileData() : base("OCAN", eModuleType.OCAN, 600000, 193, cGetStoredProcedureNameOCAN.Execute) { } }
}
