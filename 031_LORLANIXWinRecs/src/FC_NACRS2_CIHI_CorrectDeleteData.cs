/*
 * Loads a correction batch and a deletion batch into two temporary tables named for the current
 * user, shows their counts on the panel, and builds the statements that finish file creation.
 * LoadBatchData fills both tables and their DataSets, takes a batch lock and sets BatchLoaded, and
 * must come first. SyncBatchData and SetBatchValidCount then copy status codes from VH_Status into
 * the correction table and recount. GetBatchFileContentC/D and BatchRecordCommands read the same
 * table names and BatchFileSettings. Reset releases the lock, drops both tables and returns every
 * property and label to its initial state.
 */
using System;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs;

public partial class FC_NACRS2_CIHI_CorrectDeleteData : UserControl
{
    public FC_NACRS2_CIHI_CorrectDeleteData()
    {
        // The designer labels must exist before Initialize, because Initialize writes their text.
        InitializeComponent();
        Initialize();

        lblFileLocationCIHI.LinkClicked += lblFileLocationCIHI_LinkClicked;
    }

    #region Properties

    /// <summary>
    /// Set only at the end of LoadBatchData. SyncBatchSummary and Reset check it, so it controls
    /// whether the lock is released and summaries run.
    /// </summary>
    public bool BatchLoaded { get; private set; }

    public string BatchKey { get; private set; }

    public string BatchTempTableNameC { get; private set; }

    public string BatchTempTableNameD { get; private set; }

    public DataSet BatchDataSetC { get; private set; }

    public DataSet BatchDataSetD { get; private set; }

    public int CountTotal { get; private set; }

    public int CountCorrect { get; private set; }

    public int CountDelete { get; private set; }

    public int CountVerify { get; private set; }

    public int CountSkip { get; private set; }

    public int CountInvalid { get; private set; }

    public int CountValid { get; private set; }

    /// <summary>
    /// The only property with a public setter. CommandFileCreateAudit copies its value into the
    /// audit SQL when the command is built, so callers set it before BatchRecordCommands.
    /// </summary>
    public int BatchRecordCount { get; set; }

    private ICoreController CoreController { get; set; }

    private cBatchFileSettings BatchFileSettings { get; set; }
    /// <summary>
    /// Built in LoadBatchData and called only from Reset, and then only while BatchLoaded is true.
    /// </summary>
    private Action ReleaseLock { get; set; }

    #endregion

    #region Methods

    public void SetUpBatchKey()
    {
        // BatchKey is empty rather than null after Initialize, so Trim is safe here. An existing
        // key is kept, and a new GUID string is made only when it is blank.
        if (BatchKey.Trim().Length == 0)
        {
            BatchKey = Guid.NewGuid().ToString();
        }
    }

    public eLoadFile LoadBatchData(ICoreController coreController, cBatchFileSettings batchFileSettings)
    {
        CoreController = coreController;
        BatchFileSettings = batchFileSettings;

        // Only letters, digits and underscores are kept, so the user name cannot add brackets or
        // spaces to the table names built below. For example "j.doe-2" becomes "jdoe2", and a null
        // name becomes empty.
        var userName = Regex.Replace(this.CoreController.CoreControlDetail.User.UserName ?? string.Empty, "[^A-Za-z0-9_]", string.Empty);

        // Batch File (Correction Part)
        // ----------------------------
        this.BatchTempTableNameC = "WR3FC" + userName + DateTime.Now.Ticks.ToString();
        // Fills BatchDataSetC from the correction procedure. BatchTempTableNameC has to be set
        // first, because it is passed as @tableName.
        this.SetBatchRecordListC();

        // Batch File (Deletion Part)
        // --------------------------
        // Its own prefix keeps the deletion table apart from the correction table even when both
        // Ticks reads give the same value.
        this.BatchTempTableNameD = "WR3FD" + userName + DateTime.Now.Ticks.ToString();
        this.SetBatchRecordListD();

        // Batch Lock and Summary
        // ----------------------
        cBatchLock.Insert(
            this.CoreController.CoreControlDetail.User.UserID,
            eModuleType.NACRS,
            this.BatchFileSettings.CareType,
            this.BatchFileSettings.InstitutionSystem,
            this.BatchFileSettings.DateFrom,
            this.BatchFileSettings.DateTo);
        // Reset releases the lock with these values, kept here: the window's Clear empties
        // BatchFileSettings before it resets this panel.
        long userID = this.CoreController.CoreControlDetail.User.UserID, institution = this.BatchFileSettings.InstitutionSystem;
        string careType = this.BatchFileSettings.CareType, dateFrom = this.BatchFileSettings.DateFrom, dateTo = this.BatchFileSettings.DateTo;
        // The lambda captures the locals above, not BatchFileSettings, so later changes to the
        // settings object do not alter which lock is deleted.
        this.ReleaseLock = () => cBatchLock.Delete(userID, eModuleType.NACRS, careType, institution, dateFrom, dateTo);

        // Counts come from the DataSets loaded above, before BatchLoaded is set.
        this.SetBatchSummaryCurrent();

        // BatchLoaded must be true before SyncBatchSummary, which otherwise returns Fail without
        // looking at the data.
        this.BatchLoaded = true;
        return this.SyncBatchSummary();
    }

    public eLoadFile SyncBatchData(cBatchFileSettings batchFileSettings)
    {
        // The new settings matter to the summary step: CompleteReVerify and EditLibrary decide how
        // CountVerify is found. The DataSets are not reloaded, so CountCorrect and CountDelete
        // keep their values from LoadBatchData.
        this.BatchFileSettings = batchFileSettings;

        // Must Sync All Again
        // -------------------
        this.SetBatchRecordSync();
        return this.SyncBatchSummary();
    }

    public void SetBatchValidCount()
    {
        // Must Sync All Before
        // --------------------
        this.SetBatchRecordSync();
        // Reset first so that a blank table name, or an empty result, leaves the invalid count at
        // zero.
        this.CountInvalid = 0;

        var sql = this.BatchSummaryInvalidSQL();
        if (sql.Trim().Length > 0)
        {
            var command = new cCommand(eCommandType.TextStatement, sql);

            using (var aDataSet = cDataAccess.GetInstance().RetrieveStatement(command))
            {
                if (aDataSet is not null && aDataSet.Tables[0].Rows.Count > 0)
                {
                    this.CountInvalid = cCommonMethods.ParseInteger(aDataSet.Tables[0].Rows[0][0].ToString());
                }
            }
        }

        // For example, 10 corrections with 3 rows matching the filter give CountValid 7.
        // lblCountVerify below shows this value, not CountVerify.
        this.CountValid = this.CountCorrect - this.CountInvalid;

        lblCountInvalid.Text = this.CountInvalid.ToString();
        lblCountVerify.Text = this.CountValid.ToString();
    }

    public DataSet GetBatchFileContentC()
    {
        // Set to 0 only when the profile has FULL permission for CACS_Grouper, and 1 otherwise.
        var useGrouper = 1;

        if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey.CACS_Grouper == eCDKeyPermission.FULL)
        {
            useGrouper = 0;
        }

        // The procedure name is resolved from the batch year, as it is for every stored procedure
        // here.
        var procedureName = cGetStoredProcedureNameNACRS.Execute("Correct_CIHI2", this.BatchFileSettings.BatchYear);

        // Uses the same fourth argument, 3600, as GetBatchFileContentD; the load procedures leave
        // it out.
        var command = new cCommand(eCommandType.StoredProcedure, procedureName, "", 3600);
        command.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, this.BatchTempTableNameC));
        command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
        command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.BatchFileSettings.BatchYear));
        command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, this.BatchFileSettings.BatchPeriod));
        command.Parameters.Include(new cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.LORLANIXCoder));
        command.Parameters.Include(new cParameter("@useGrouper", ParameterDirection.Input, DbType.Int32, 0, useGrouper));

        return cDataAccess.GetInstance().RetrieveStatement(command);
    }

    /// <summary>
    /// Uses only the deletion table and the batch year and period. The institution and grouper
    /// settings go to the correction side alone.
    /// </summary>
    public DataSet GetBatchFileContentD()
    {
        var procedureName = cGetStoredProcedureNameNACRS.Execute("Delete_CIHI", this.BatchFileSettings.BatchYear);

        var command = new cCommand(eCommandType.StoredProcedure, procedureName, "", 3600);
        command.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, this.BatchTempTableNameD));
        command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.BatchFileSettings.BatchYear));
        command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, this.BatchFileSettings.BatchPeriod));

        return cDataAccess.GetInstance().RetrieveStatement(command);
    }

    /// <summary>
    /// The commands run in this order: status update, assessment update, history insert, audit
    /// insert, then purge. The first four select rows through W3_FileCreateRecordList for layout
    /// 138 and the current institution, year and period. The purge works from the deletion temp
    /// table.
    /// </summary>
    public ICommands BatchRecordCommands()
    {
        var commands = new cCommands();

        commands.Include(this.CommandStatusCorrect());
        commands.Include(this.CommandAssessment());

        commands.Include(this.CommandFileCreateHistory());
        commands.Include(this.CommandFileCreateAudit());
        commands.Include(this.CommandPurge());

        return commands;
    }

    public void DisplayCreatedFiles(string fileFolder, string fileCIHI)
    {
        // The label text and Tag are updated even when the folder is blank, and the link handler
        // reads the Tag later.
        lblFileLocationCIHI.Text = fileCIHI;
        lblFileLocationCIHI.Tag = fileFolder;

        var sb = new StringBuilder();
        // A null folder would throw here. A blank one skips the message and Explorer, leaving only
        // the label updated.
        if (fileFolder.Trim().Length > 0)
        {
            sb.AppendLine(this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.FileCreated]);
            sb.AppendLine(fileCIHI);

            cShowMessageWindow.Execute(eMessageType.Information, sb.ToString());
            this.ShowFileExplorer(fileFolder);
        }
    }

    public void Reset()
    {
        // The record-list rows are cleared and the lock released only after a completed load,
        // since ReleaseLock is unset before one.
        if (this.BatchLoaded)
        {
            this.ClearFileCreateRecordList();

            this.ReleaseLock();
        }

        // Both drops run whether or not a load finished. A blank name produces no SQL, so before
        // any load these calls do nothing.
        this.DropBatchTempTableName(this.BatchTempTableNameC);
        this.DropBatchTempTableName(this.BatchTempTableNameD);

        this.Initialize();
    }

    #endregion

    #region Sub-Routines

    /// <summary>
    /// Resets every count to zero and each count label to "TBD". The file Tag becomes an empty
    /// string rather than null.
    /// </summary>
    private void Initialize()
    {
        this.BatchLoaded = false;

        this.BatchKey = string.Empty;
        this.BatchTempTableNameC = string.Empty;
        this.BatchTempTableNameD = string.Empty;

        this.BatchDataSetC = null;
        this.BatchDataSetD = null;

        this.CountTotal = 0;
        this.CountCorrect = 0;
        this.CountDelete = 0;
        this.CountVerify = 0;
        this.CountSkip = 0;
        this.CountInvalid = 0;
        this.CountValid = 0;

        this.BatchRecordCount = 0;

        lblCountTotal.Text = "TBD";
        lblCountCorrect.Text = "TBD";
        lblCountDelete.Text = "TBD";
        lblCountInvalid.Text = "TBD";
        lblCountVerify.Text = "TBD";
        lblFileLocationCIHI.Text = string.Empty;
        lblFileLocationCIHI.Tag = string.Empty;
    }

    /// <summary>
    /// Returns Fail before a load. Otherwise it refreshes CountVerify and CountSkip, then turns the
    /// loaded row counts into Yes, No or Fail.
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

    #region Sub-Routines (Load Data)

    private void SetBatchRecordListC()
    {
        // The temp table name goes to the procedure as @tableName. The sync, count and drop SQL
        // later use the same name.
        var procedureName = cGetStoredProcedureNameNACRS.Execute("Correct_Load2", this.BatchFileSettings.BatchYear);

        var command = new cCommand(eCommandType.StoredProcedure, procedureName);
        command.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, this.BatchTempTableNameC));
        command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
        command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.DateFrom));
        command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.DateTo));
        command.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.CareType));

        // Only the row count of the first returned table is used, in SetBatchSummaryCurrent.
        // CheckBatchRecordCount treats a null result as failure.
        this.BatchDataSetC = cDataAccess.GetInstance().RetrieveStatement(command);
    }

    private void SetBatchRecordListD()
    {
        var procedureName = cGetStoredProcedureNameNACRS.Execute("Delete_Load2", this.BatchFileSettings.BatchYear);

        var command = new cCommand(eCommandType.StoredProcedure, procedureName);
        command.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, this.BatchTempTableNameD));
        command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
        command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.DateFrom));
        command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.DateTo));
        command.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.CareType));

        this.BatchDataSetD = cDataAccess.GetInstance().RetrieveStatement(command);
    }

    #endregion

    #region Sub-Routines (Sync Data)

    private void SetBatchRecordSync()
    {
        var sql = this.SyncBatchDataSQL();
        // Nothing runs when no correction table name is set, for example after Reset.
        if (sql.Trim().Length == 0)
        {
            return;
        }

        var command = new cCommand(eCommandType.TextStatement, sql);
        cDataAccess.GetInstance().ExecuteStatement(command);
    }

    #endregion

    #region Sub-Routines (Summary)

    private void SetBatchSummaryCurrent()
    {
        // A null DataSet counts as 0. For example, 12 correction rows and 5 deletion rows give a
        // total of 17.
        this.CountCorrect = this.BatchDataSetC?.Tables[0].Rows.Count ?? 0;
        this.CountDelete = this.BatchDataSetD?.Tables[0].Rows.Count ?? 0;
        this.CountTotal = this.CountCorrect + this.CountDelete;

        lblCountTotal.Text = this.CountTotal.ToString();
        lblCountCorrect.Text = this.CountCorrect.ToString();
        lblCountDelete.Text = this.CountDelete.ToString();
    }

    private void SetBatchSummaryVerify()
    {
        // With CompleteReVerify set, every correction is counted as verified and CountSkip ends at
        // 0.
        this.CountVerify = this.CountCorrect;

        if (!this.BatchFileSettings.CompleteReVerify)
        {
            var sql = this.BatchSummaryInvalidSQL();
            if (sql.Trim().Length > 0)
            {
                var command = new cCommand(eCommandType.TextStatement, sql);

                using (var dataSet = cDataAccess.GetInstance().RetrieveStatement(command))
                {
                    if (dataSet is not null && dataSet.Tables[0].Rows.Count > 0)
                    {
                        // When the query returns rows, CountVerify becomes the count from the
                        // filter in BatchSummaryInvalidSQL, not the full correction count.
                        this.CountVerify = cCommonMethods.ParseInteger(dataSet.Tables[0].Rows[0][0].ToString());
                    }
                }
            }
        }

        // For example, 10 corrections with 4 matching rows give CountSkip 6.
        this.CountSkip = this.CountCorrect - this.CountVerify;
    }

    private eLoadFile CheckBatchRecordCount()
    {
        // Either DataSet missing is treated as a failed load, even if the other one has rows.
        if (this.BatchDataSetC is null || this.BatchDataSetD is null)
        {
            return eLoadFile.Fail;
        }

        // No is returned only when both parts are empty. Rows in just one part still give Yes.
        if (this.CountCorrect == 0 && this.CountDelete == 0)
        {
            cShowMessageWindow.Execute(eMessageType.Information, "There are no records that match the selected criteria");
            return eLoadFile.No;
        }

        return eLoadFile.Yes;
    }

    private void ClearFileCreateRecordList()
    {
        // The filter matches the one used by the commands from BatchRecordCommands: layout 138
        // plus institution, year and period.
        var sql = this.ClearFileCreateRecordListSQL();

        if (sql.Trim().Length > 0)
        {
            var command = new cCommand(eCommandType.ParameterizedQuery, sql);
            command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
            command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.BatchFileSettings.BatchYear));
            command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, this.BatchFileSettings.BatchPeriod));

            cDataAccess.GetInstance().ExecuteStatement(command);
        }
    }

    private void DropBatchTempTableName(string tableName)
    {
        var sql = this.DropBatchDataTableSQL(tableName);
        if (sql.Trim().Length == 0)
        {
            return;
        }

        var command = new cCommand(eCommandType.TextStatement, sql);
        cDataAccess.GetInstance().ExecuteStatement(command);
    }

    private void ShowFileExplorer(string folder)
    {
        cShowWindowsExplorer.Execute(folder);
    }

    #endregion

    #region Sub-Routines (SQL String)

    private string SyncBatchDataSQL()
    {
        if (this.BatchTempTableNameC.Trim().Length == 0)
        {
            return string.Empty;
        }

        var sb = new StringBuilder();

        // Each status code maps to 0, 4 or 3. A null IsValid becomes 3983, which matches no branch
        // and so gives 3, and 3982 gives 4. The inner join leaves temp rows with no VH_Status
        // match unchanged.
        sb.Append(" update tn set IsValid = (case isnull(s.IsValid, 3983) when 3981 then 0 when 3984 then 0 when 3985 then 0 when 3986 then 0 when 3982 then 4 when 3987 then 4 when 4007 then 4 else 3 end), ");
        // Works the same way: a null IsCustomValid becomes 3990, which falls to the else branch
        // and gives 3.
        sb.Append(" IsCustomValid = (case isnull(s.IsCustomValid, 3990) when 3988 then 0 when 4010 then 0 when 3989 then 4 else 3 end) ");
        sb.Append(" from [");
        sb.Append(this.BatchTempTableNameC);
        sb.Append("] tn with (nolock) inner join VH_Status s with (nolock) on tn.RecordID = s.RecordID ");

        return sb.ToString();
    }

    private string BatchSummaryInvalidSQL()
    {
        if (this.BatchTempTableNameC.Trim().Length == 0)
        {
            return string.Empty;
        }

        var sb = new StringBuilder();

        sb.Append(" select count(RecordID) from [");
        sb.Append(this.BatchTempTableNameC);
        sb.Append("] ");

        // With Both, a row counts when either flag is 3. For example, IsValid 0 and IsCustomValid
        // 3 is counted here but not under System.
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
            // If EditLibrary is none of these three values, no where clause is added and every row
            // in the table is counted.
            sb.Append(" where IsCustomValid = 3 ");
        }

        return sb.ToString();
    }

    private ICommand CommandPurge()
    {
        var procedureName = cGetStoredProcedureNameNACRS.Execute("PurgeCIHI", this.BatchFileSettings.BatchYear);

        var command = new cCommand(eCommandType.StoredProcedure, procedureName);
        // Identifies the batch through the deletion temp table, not the file-create record list
        // used by the other commands.
        command.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, this.BatchTempTableNameD));
        // The user ID is sent as a string of up to 50 characters.
        command.Parameters.Include(new cParameter("@userID", ParameterDirection.Input, DbType.String, 50, CoreController.CoreControlDetail.User.UserID.ToString()));

        return command;
    }

    private ICommand CommandStatusCorrect()
    {
        var sb = new StringBuilder();

        // Style 111 of SQL Server's convert writes the date as yyyy/mm/dd.
        sb.Append(" update s set s.IsCorrect = 4016, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
        sb.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
        sb.Append(" where l.LayoutType = 138 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");

        var command = new cCommand(eCommandType.ParameterizedQuery, sb.ToString());
        command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
        command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.BatchFileSettings.BatchYear));
        command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, this.BatchFileSettings.BatchPeriod));

        return command;
    }

    private ICommand CommandAssessment()
    {
        var sb = new StringBuilder();

        // Touches only assessments whose RecordID is in the record list for this institution, year
        // and period.
        sb.Append(" update a set a.SubmissionLevelCode = 3472 ");
        sb.Append(" from [NACRS_Assessment] a inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID ");
        sb.Append(" where l.LayoutType = 138 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");

        var command = new cCommand(eCommandType.ParameterizedQuery, sb.ToString());
        command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
        command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.BatchFileSettings.BatchYear));
        command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, this.BatchFileSettings.BatchPeriod));

        return command;
    }

    private ICommand CommandFileCreateHistory()
    {
        var sb = new StringBuilder();
        sb.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
        // Style 14 gives hh:mi:ss:mmm, and varchar(5) keeps only hh:mi.
        sb.Append(" select [RecordID], 138, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), ");
        // The numeric user ID is written straight into the SQL text, not passed as a parameter.
        sb.Append(CoreController.CoreControlDetail.User.UserID);
        sb.Append(" from W3_FileCreateRecordList where LayoutType = 138 and InstitutionNumber = @institution and BatchYear = @batchYear and BatchPeriod = @batchPeriod ");

        var command = new cCommand(eCommandType.ParameterizedQuery, sb.ToString());
        command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
        command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.BatchFileSettings.BatchYear));
        command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, this.BatchFileSettings.BatchPeriod));

        return command;
    }

    private ICommand CommandFileCreateAudit()
    {
        var sb = new StringBuilder();
        // Most values are written into the SQL text when the command is built. Only the batch year
        // is a parameter.
        sb.Append("insert into	AUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber],[RecordCount]) values('");
        // A new audit ID is made each time this method runs, so every call adds a separate audit
        // row.
        sb.Append(Guid.NewGuid());
        sb.Append("',");
        sb.Append((int)eModuleType.NACRS);
        sb.Append(",");
        sb.Append(138);
        // CareType is written as an empty string and IsReSet as 0, whatever the settings hold.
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
        sb.Append(CoreController.CoreControlDetail.User.UserID);
        sb.Append(",");
        // Uses whatever BatchRecordCount holds at this moment. It is 0 after Initialize unless a
        // caller has set it.
        sb.Append(BatchRecordCount);
        sb.Append(")");

        var command = new cCommand(eCommandType.ParameterizedQuery, sb.ToString());
        command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.BatchFileSettings.BatchYear));

        return command;
    }

    private string ClearFileCreateRecordListSQL()
    {
        var sb = new StringBuilder();
        // Uses the same layout-138 filter as the commands, so only this institution's rows for
        // this year and period are removed.
        sb.Append(" delete [dbo].[W3_FileCreateRecordList] where [LayoutType] = 138 and [InstitutionNumber] = @institution and [BatchYear] = @batchYear and [BatchPeriod] = @batchPeriod");

        return sb.ToString();
    }

    private string DropBatchDataTableSQL(string tableName)
    {
        // An empty result tells DropBatchTempTableName to skip execution.
        if (tableName.Trim().Length == 0)
        {
            return string.Empty;
        }

        var sb = new StringBuilder();
        // The sysobjects check with IsUserTable makes the drop a no-op when the table is already
        // gone, so Reset can run more than once.
        sb.Append(" if exists (select * from dbo.sysobjects where id = object_id(N'[");
        sb.Append(tableName);
        sb.Append("]') and OBJECTPROPERTY(id, N'IsUserTable') = 1) ");
        sb.Append(" drop table [");
        sb.Append(tableName);
        sb.Append("] ");

        return sb.ToString();
    }

    #endregion

    #endregion

    #region Handler Methods

    private void lblFileLocationCIHI_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        // Initialize and DisplayCreatedFiles both store a string here, so a null Tag is the only
        // case this check skips.
        if (lblFileLocationCIHI.Tag is string)
        {
            this.ShowFileExplorer((string)lblFileLocationCIHI.Tag);
        }
    }

    #endregion
}
