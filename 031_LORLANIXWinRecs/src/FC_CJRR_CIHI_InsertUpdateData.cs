/*
 * Drives a batch of H and K records through file creation and shows its counts in labels.
 * LoadBatchData names a per-user table, fills it through a load procedure, locks both sides, and
 * counts rows from that table and from the VH tables. SyncBatchData and SetBatchValidCount refresh
 * the table's IsValid column and the valid counts. GetBatchFileContentH and GetBatchFileContentK
 * run the insert and update procedures and then return the file rows. BatchRecordCommands only
 * builds the status, abstract, history and audit statements for the caller to run. Reset, called
 * last, clears the record list, releases the locks and drops the table.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs;

/// <summary>
/// The panel holds one batch at a time. Every count, the table name and both settings objects live
/// in properties, and Initialize returns the counts, the strings and the labels to their empty
/// state.
/// </summary>
public class FC_CJRR_CIHI_InsertUpdateData : UserControl
{
    /// <summary>
    /// InitializeComponent must run before Initialize, because Initialize writes text into the
    /// labels that InitializeComponent creates. The two link handlers are attached once, here, and
    /// stay attached across Reset, which only clears state.
    /// </summary>
    public FC_CJRR_CIHI_InsertUpdateData()
    {
        InitializeComponent();

        Initialize();

        // Each link label opens the folder stored in its own Tag. DisplayCreatedFiles sets that
        // Tag and Initialize clears it.
        lblFileLocationCIHIH.LinkClicked += new LinkLabelLinkClickedEventHandler(lblFileLocationH_LinkClicked);
        lblFileLocationCIHIK.LinkClicked += new LinkLabelLinkClickedEventHandler(lblFileLocationK_LinkClicked);
    }

    #region Public Properties

    /// <summary>
    /// True only from the end of a completed LoadBatchData until Reset. SyncBatchSummary returns
    /// Fail while it is false. Reset uses it to decide whether record-list rows and locks need
    /// releasing.
    /// </summary>
    public bool BatchLoaded { get; private set; }

    /// <summary>
    /// Empty after Initialize. SetUpBatchKey fills it with a new GUID string only while it is still
    /// blank, so repeated calls keep the first key.
    /// </summary>
    public string BatchKey { get; private set; }

    public string BatchTempTableName { get; private set; }

    /// <summary>
    /// Result of the load procedure. A null value makes CheckBatchRecordCount return Fail.
    /// Otherwise the row count of its first table becomes CountCurrentBatchAll.
    /// </summary>
    public DataSet BatchDataSet { get; private set; }

    public int CountCurrentBatchAll { get; private set; }

    /// <summary>
    /// CountInsert counts table rows whose IsCorrect is not 1, and CountUpdate counts rows where it
    /// is 1. Rows with a null IsCorrect fall in neither, because SQL comparisons with null are not
    /// true.
    /// </summary>
    public int CountInsert { get; private set; }

    public int CountUpdate { get; private set; }

    /// <summary>
    /// Rows in the batch table with AppID 40000 (H) and 50000 (K). SetBatchValidCount subtracts the
    /// invalid counts from these.
    /// </summary>
    public int CountCurrentH { get; private set; }

    public int CountCurrentK { get; private set; }

    /// <summary>
    /// The sent and complete-batch counts come from the VH tables, not from the batch table. Both
    /// are filtered by the H settings' institution and period dates.
    /// </summary>
    public int CountSent { get; private set; }

    public int CountCompleteBatch { get; private set; }

    /// <summary>
    /// Set by SetBatchSummaryVerify. CountSkip is always CountInsert plus CountUpdate minus
    /// CountVerify.
    /// </summary>
    public int CountVerify { get; private set; }

    public int CountSkip { get; private set; }

    /// <summary>
    /// Rows with IsValid 3 on each side, counted by SetBatchValidCount and zeroed again by
    /// Initialize.
    /// </summary>
    public int CountInvalidH { get; private set; }

    public int CountInvalidK { get; private set; }

    /// <summary>
    /// Set only by SetBatchValidCount, as the current count minus the invalid count.
    /// BatchRecordCommands includes a side's statements only when its valid count is above zero, so
    /// SetBatchValidCount has to run before it.
    /// </summary>
    public int CountValidH { get; private set; }

    public int CountValidK { get; private set; }

    /// <summary>
    /// Unlike the other counts, the caller sets these two. Each audit insert writes the value
    /// present when BatchRecordCommands builds the command, so they must be set before that call.
    /// </summary>
    public int BatchRecordCountH { get; set; }

    public int BatchRecordCountK { get; set; }

    #endregion

    #region Private Properties

    /// <summary>
    /// Set by LoadBatchData. DisplayCreatedFiles and the history and audit builders read the user
    /// and string resources from it, so they need a prior load.
    /// </summary>
    private ICoreController CoreController { get; set; }

    /// <summary>
    /// LoadBatchData and SyncBatchData replace the settings for each side. Every query builder
    /// reads them when it runs, so later calls see the newest values. The load, sent, total and
    /// clear-list queries read only the H settings.
    /// </summary>
    private cBatchFileSettings BatchFileSettingsH { get; set; }

    private cBatchFileSettings BatchFileSettingsK { get; set; }

    /// <summary>
    /// Set by LoadBatchData to delete the two locks it inserted. It is null until then, which is
    /// why Reset calls it only when BatchLoaded is true.
    /// </summary>
    private Action ReleaseLock { get; set; }

    #endregion

    #region Public Methods

    /// <summary>
    /// BatchKey must not be null here. Initialize always sets it to an empty string, so the first
    /// call after construction or Reset generates a key.
    /// </summary>
    public void SetUpBatchKey()
    {
        if (BatchKey.Trim().Length == 0)
        {
            BatchKey = Guid.NewGuid().ToString();
        }
    }

    /// <summary>
    /// Returns Fail when the load procedure gave no DataSet, No after a warning when its first
    /// table has no rows, and Yes otherwise. The settings and the table name are stored before
    /// SetBatchRecordList because it reads both. BatchLoaded is set just before SyncBatchSummary,
    /// which would otherwise return Fail.
    /// </summary>
    public eLoadFile LoadBatchData(ICoreController coreController, cBatchFileSettings batchFileSettingsH, cBatchFileSettings batchFileSettingsK)
    {
        CoreController = coreController;
        BatchFileSettingsH = batchFileSettingsH;
        BatchFileSettingsK = batchFileSettingsK;
        // The name is "WR3FC", then the user name with ' and ] removed, then the current tick
        // count. For a user name "ab'c]" it starts "WR3FCabc" followed by the digits of
        // DateTime.Now.Ticks. Removing those two characters keeps the name from ending the [ ]
        // brackets and N'...' literal that the SQL builders wrap it in. A null user name
        // contributes nothing.
        BatchTempTableName = "WR3FC" + (CoreController.CoreControlDetail.User.UserName ?? "").Replace("'", "").Replace("]", "") + DateTime.Now.Ticks.ToString();

        SetBatchRecordList();
        // The locks are taken only after the record list is loaded. Reset releases the same two
        // locks with these values, kept here: the window's Clear empties the settings before it
        // resets this panel.
        cBatchLock.Insert(CoreController.CoreControlDetail.User.UserID, eModuleType.CJRRH, BatchFileSettingsH.CareType, (long)BatchFileSettingsH.InstitutionSystem, BatchFileSettingsH.DateFrom, BatchFileSettingsH.DateTo);
        cBatchLock.Insert(CoreController.CoreControlDetail.User.UserID, eModuleType.CJRRK, BatchFileSettingsK.CareType, (long)BatchFileSettingsK.InstitutionSystem, BatchFileSettingsK.DateFrom, BatchFileSettingsK.DateTo);
        // The closure below captures these copies rather than the settings properties. A later
        // SyncBatchData that swaps in other settings objects therefore does not change which locks
        // are deleted.
        long userID = CoreController.CoreControlDetail.User.UserID, institutionH = (long)BatchFileSettingsH.InstitutionSystem, institutionK = (long)BatchFileSettingsK.InstitutionSystem;
        string careTypeH = BatchFileSettingsH.CareType, dateFromH = BatchFileSettingsH.DateFrom, dateToH = BatchFileSettingsH.DateTo;
        string careTypeK = BatchFileSettingsK.CareType, dateFromK = BatchFileSettingsK.DateFrom, dateToK = BatchFileSettingsK.DateTo;
        ReleaseLock = () =>
        {
            cBatchLock.Delete(userID, eModuleType.CJRRH, careTypeH, institutionH, dateFromH, dateToH);
            cBatchLock.Delete(userID, eModuleType.CJRRK, careTypeK, institutionK, dateFromK, dateToK);
        };
        // None of these count steps reads another's result, but CountInsert and CountUpdate must
        // be set before SyncBatchSummary, whose verify step adds them together.
        SetBatchSummaryCurrent();
        SetBatchCountH();
        SetBatchCountK();
        SetBatchCountInsert();
        SetBatchCountUpdate();
        SetBatchSummarySent();
        SetBatchSummaryTotal();
        // Set only after every count has run. If any query throws before this point, BatchLoaded
        // stays false and Reset will not release the two locks already inserted above.
        BatchLoaded = true;

        return SyncBatchSummary();
    }

    /// <summary>
    /// Takes new settings without re-running the load procedure or the counts. It rewrites IsValid
    /// in the existing table and recomputes the verify and skip counts. It returns Fail when no
    /// batch is loaded, although the IsValid update still runs whenever a table name is set.
    /// </summary>
    public eLoadFile SyncBatchData(cBatchFileSettings batchFileSettingsH, cBatchFileSettings batchFileSettingsK)
    {
        BatchFileSettingsH = batchFileSettingsH;
        BatchFileSettingsK = batchFileSettingsK;

        SetBatchRecordSync();

        return SyncBatchSummary();
    }

    /// <summary>
    /// IsValid is refreshed first so the invalid counts reflect current VH_Status values. Each
    /// valid count is then current minus invalid: 20 H rows with 4 invalid gives CountValidH 16.
    /// The labels show H plus K, so 4 and 3 invalid with 16 and 27 valid show 7 and 43.
    /// </summary>
    public void SetBatchValidCount()
    {
        SetBatchRecordSync();

        // The invalid counts are zeroed first, so a blank table name, a null result or an empty
        // first table leaves them at 0 instead of the previous value.
        CountInvalidH = 0;
        CountInvalidK = 0;

        string commandText = BatchSummaryInvalidHSQL();
        if (commandText.Trim().Length > 0)
        {
            ICommand command = new DataAccess.cCommand(eCommandType.TextStatement, commandText);
            using (DataSet resultsDataSet = DataAccess.cDataAccess.GetInstance().RetrieveStatement(command))
            {
                // Each count query returns one value. The first cell of the first row is read as
                // text and passed through ParseInteger, and the using block disposes the DataSet
                // once that value is taken.
                if (resultsDataSet != null && resultsDataSet.Tables[0].Rows.Count > 0)
                {
                    CountInvalidH = Common.cCommonMethods.ParseInteger(resultsDataSet.Tables[0].Rows[0][0].ToString());
                }
            }
        }

        commandText = BatchSummaryInvalidKSQL();
        if (commandText.Trim().Length > 0)
        {
            ICommand command = new DataAccess.cCommand(eCommandType.TextStatement, commandText);
            using (DataSet resultsDataSet = DataAccess.cDataAccess.GetInstance().RetrieveStatement(command))
            {
                if (resultsDataSet != null && resultsDataSet.Tables[0].Rows.Count > 0)
                {
                    CountInvalidK = Common.cCommonMethods.ParseInteger(resultsDataSet.Tables[0].Rows[0][0].ToString());
                }
            }
        }

        // A row that is current but not invalid counts as valid whatever its IsValid is, including
        // the 0 and 4 that the sync step writes.
        CountValidH = CountCurrentH - CountInvalidH;
        CountValidK = CountCurrentK - CountInvalidK;

        lblCountInvalid.Text = (CountInvalidH + CountInvalidK).ToString();
        lblCountVerify.Text = (CountValidH + CountValidK).ToString();
    }

    public DataSet GetBatchFileContentH()
    {
        // Update and Insert the data before creating the file
        ExecuteInsertH();
        // The insert procedure runs before the update procedure. The read that follows is filtered
        // by institution, batch year and batch period rather than by the batch table, so it
        // returns whatever those procedures left for that period.
        ExecuteUpdateH();

        // This procedure is named directly, while the load, insert and update procedures get their
        // names from cGetStoredProcedureNameCJRR by batch year.
        string commandText = "CJRR_GetBatchRecordsH";
        // The same 3600 argument is given to the insert and update procedure commands. The count
        // queries use the two-argument constructor instead.
        ICommand command = new DataAccess.cCommand(eCommandType.StoredProcedure, commandText, "", 3600);
        command.Parameters.Include(new DataAccess.cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettingsH.InstitutionSystem));
        command.Parameters.Include(new DataAccess.cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettingsH.BatchYear));
        command.Parameters.Include(new DataAccess.cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettingsH.BatchPeriod));
        return DataAccess.cDataAccess.GetInstance().RetrieveStatement(command);
    }

    /// <summary>
    /// Same sequence as GetBatchFileContentH, but with the K settings, the K insert and update
    /// procedures and CJRR_GetBatchRecordsK.
    /// </summary>
    public DataSet GetBatchFileContentK()
    {
        // Update and Insert the data before creating the file
        ExecuteInsertK();
        ExecuteUpdateK();

        string commandText = "CJRR_GetBatchRecordsK";
        ICommand command = new DataAccess.cCommand(eCommandType.StoredProcedure, commandText, "", 3600);
        command.Parameters.Include(new DataAccess.cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettingsK.InstitutionSystem));
        command.Parameters.Include(new DataAccess.cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettingsK.BatchYear));
        command.Parameters.Include(new DataAccess.cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettingsK.BatchPeriod));
        return DataAccess.cDataAccess.GetInstance().RetrieveStatement(command);
    }

    /// <summary>
    /// Builds the statements without running them; the caller runs the returned list. Each side
    /// adds six commands in a fixed order: status, correction status, two abstract updates,
    /// history, then audit. A side whose valid count is 0, as it is before SetBatchValidCount runs,
    /// adds none, so the list can be empty.
    /// </summary>
    public ICommands BatchRecordCommands()
    {
        ICommands commands = new DataAccess.cCommands();
        // All H statements join W3_FileCreateRecordList rows for the H layouts and the H
        // institution, year and period. They must run before Reset, whose
        // ClearFileCreateRecordList deletes those rows.
        if (CountValidH > 0)
        {
            commands.Include(CommandStatusH());
            commands.Include(CommandStatusCorrectH());
            commands.Include(CommandAbstractHI());
            commands.Include(CommandAbstractHU());
            commands.Include(CommandFileCreateHistoryH());
            commands.Include(CommandFileCreateAuditH());
        }
        if (CountValidK > 0)
        {
            commands.Include(CommandStatusK());
            commands.Include(CommandStatusCorrectK());
            commands.Include(CommandAbstractKI());
            commands.Include(CommandAbstractKU());
            commands.Include(CommandFileCreateHistoryK());
            commands.Include(CommandFileCreateAuditK());
        }
        return commands;
    }

    /// <summary>
    /// fileFolder, fileH and fileK must not be null, because each one is trimmed. A blank file name
    /// puts a no-records message in its link and an empty string in its Tag. Otherwise the link
    /// shows the name and its Tag holds the folder.
    /// </summary>
    public void DisplayCreatedFiles(string fileFolder, string fileH, string fileK)
    {
        if (fileH.Trim().Length == 0)
        {
            lblFileLocationCIHIH.Text = "No valid hip joint records to submit";
            lblFileLocationCIHIH.Tag = "";
        }
        else
        {
            lblFileLocationCIHIH.Text = fileH;
            lblFileLocationCIHIH.Tag = fileFolder;
        }

        if (fileK.Trim().Length == 0)
        {
            lblFileLocationCIHIK.Text = "No valid knee joint records to submit";
            lblFileLocationCIHIK.Tag = "";
        }
        else
        {
            lblFileLocationCIHIK.Text = fileK;
            lblFileLocationCIHIK.Tag = fileFolder;
        }

        StringBuilder messageBuilder = new StringBuilder();
        // The message and the Explorer window appear only when the folder is not blank. The
        // message lists only the non-blank file names, so one blank name leaves one line out.
        if (fileFolder.Trim().Length > 0)
        {
            // The FileCreated resource text comes first, then one line per file. The text is shown
            // as a Warning message before Explorer opens the folder.
            messageBuilder.AppendLine(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.FileCreated]);
            if (fileH.Trim().Length > 0)
            {
                messageBuilder.AppendLine(fileH);
            }
            if (fileK.Trim().Length > 0)
            {
                messageBuilder.AppendLine(fileK);
            }
            cShowMessageWindow.Execute(eMessageType.Warning, messageBuilder.ToString());
            ShowFileExplorer(fileFolder);
        }
    }

    /// <summary>
    /// Record-list rows and locks are cleared only after a completed load. The table is dropped
    /// whenever a name was set, even if LoadBatchData stopped before BatchLoaded became true.
    /// Initialize runs last because the drop SQL reads BatchTempTableName, which Initialize
    /// empties.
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

    #endregion

    #region Private and Protected Methods

    /// <summary>
    /// Sets the counts to 0, the strings to empty, BatchDataSet to null and the count labels to
    /// "TBD". It leaves CoreController, the settings and ReleaseLock as they are, and it neither
    /// drops the table nor releases locks; Reset does both before calling it.
    /// </summary>
    private void Initialize()
    {
        BatchLoaded = false;
        BatchKey = "";
        BatchTempTableName = "";
        BatchDataSet = null;
        CountCurrentBatchAll = 0;
        CountCurrentH = 0;
        CountCurrentK = 0;
        CountInsert = 0;
        CountUpdate = 0;
        CountSent = 0;
        CountCompleteBatch = 0;
        CountVerify = 0;
        CountSkip = 0;
        CountInvalidH = 0;
        CountInvalidK = 0;
        CountValidH = 0;
        CountValidK = 0;
        BatchRecordCountH = 0;
        BatchRecordCountK = 0;

        lblCountCurrent.Text = "TBD";
        lblCountCurrentH.Text = "TBD";
        lblCountCurrentK.Text = "TBD";
        lblCountInsert.Text = "TBD";
        lblCountUpdate.Text = "TBD";
        lblCountSent.Text = "TBD";
        lblCountFull.Text = "TBD";
        lblCountInvalid.Text = "TBD";
        lblCountVerify.Text = "TBD";
        lblFileLocationCIHIH.Text = "";
        lblFileLocationCIHIH.Tag = "";
        lblFileLocationCIHIK.Text = "";
        lblFileLocationCIHIK.Tag = "";
    }

    /// <summary>
    /// Shared tail of LoadBatchData and SyncBatchData. Without a loaded batch it returns Fail at
    /// once. Otherwise it recomputes the verify and skip counts and returns the result of
    /// CheckBatchRecordCount.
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

    /// <summary>
    /// The procedure name is looked up from the key and the H batch year. The procedure receives
    /// the table name and the H institution and date range. Whatever DataSet it returns, null
    /// included, becomes BatchDataSet.
    /// </summary>
    private void SetBatchRecordList()
    {
        string commandText = cGetStoredProcedureNameCJRR.Execute("InsertUpdate_Load", BatchFileSettingsH.BatchYear);

        DataAccess.cCommand command = new DataAccess.cCommand(eCommandType.StoredProcedure, commandText);
        command.Parameters.Include(new DataAccess.cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableName));
        command.Parameters.Include(new DataAccess.cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettingsH.InstitutionSystem));
        command.Parameters.Include(new DataAccess.cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, BatchFileSettingsH.DateFrom));
        command.Parameters.Include(new DataAccess.cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, BatchFileSettingsH.DateTo));
        BatchDataSet = DataAccess.cDataAccess.GetInstance().RetrieveStatement(command);
    }

    /// <summary>
    /// The four insert and update procedures share one parameter set: table name, province,
    /// institution, batch year, batch period and coder. They differ only in the key passed to
    /// cGetStoredProcedureNameCJRR and in which side's settings they read.
    /// </summary>
    private void ExecuteInsertH()
    {
        string commandText = cGetStoredProcedureNameCJRR.Execute("InsertH", BatchFileSettingsH.BatchYear);

        DataAccess.cCommand command = new DataAccess.cCommand(eCommandType.StoredProcedure, commandText, "", 3600);
        command.Parameters.Include(new DataAccess.cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableName));
        // Left with a length of 1 keeps the first character of InstitutionDisplay, matching the
        // parameter size of 1. An InstitutionDisplay of "B123" passes "B".
        command.Parameters.Include(new DataAccess.cParameter("@province", ParameterDirection.Input, DbType.String, 1, Common.cCommonMethods.Left(BatchFileSettingsH.InstitutionDisplay, 1)));
        command.Parameters.Include(new DataAccess.cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettingsH.InstitutionSystem));
        command.Parameters.Include(new DataAccess.cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettingsH.BatchYear));
        command.Parameters.Include(new DataAccess.cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettingsH.BatchPeriod));
        command.Parameters.Include(new DataAccess.cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettingsH.LORLANIXCoder));
        DataAccess.cDataAccess.GetInstance().ExecuteStatement(command);
    }

    private void ExecuteUpdateH()
    {
        string commandText = cGetStoredProcedureNameCJRR.Execute("UpdateH", BatchFileSettingsH.BatchYear);

        DataAccess.cCommand command = new DataAccess.cCommand(eCommandType.StoredProcedure, commandText, "", 3600);
        command.Parameters.Include(new DataAccess.cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableName));
        command.Parameters.Include(new DataAccess.cParameter("@province", ParameterDirection.Input, DbType.String, 1, Common.cCommonMethods.Left(BatchFileSettingsH.InstitutionDisplay, 1)));
        command.Parameters.Include(new DataAccess.cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettingsH.InstitutionSystem));
        command.Parameters.Include(new DataAccess.cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettingsH.BatchYear));
        command.Parameters.Include(new DataAccess.cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettingsH.BatchPeriod));
        command.Parameters.Include(new DataAccess.cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettingsH.LORLANIXCoder));
        DataAccess.cDataAccess.GetInstance().ExecuteStatement(command);
    }

    private void ExecuteInsertK()
    {
        string commandText = cGetStoredProcedureNameCJRR.Execute("InsertK", BatchFileSettingsK.BatchYear);

        DataAccess.cCommand command = new DataAccess.cCommand(eCommandType.StoredProcedure, commandText, "", 3600);
        command.Parameters.Include(new DataAccess.cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableName));
        command.Parameters.Include(new DataAccess.cParameter("@province", ParameterDirection.Input, DbType.String, 1, Common.cCommonMethods.Left(BatchFileSettingsK.InstitutionDisplay, 1)));
        command.Parameters.Include(new DataAccess.cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettingsK.InstitutionSystem));
        command.Parameters.Include(new DataAccess.cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettingsK.BatchYear));
        command.Parameters.Include(new DataAccess.cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettingsK.BatchPeriod));
        command.Parameters.Include(new DataAccess.cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettingsK.LORLANIXCoder));
        DataAccess.cDataAccess.GetInstance().ExecuteStatement(command);
    }

    private void ExecuteUpdateK()
    {
        string commandText = cGetStoredProcedureNameCJRR.Execute("UpdateK", BatchFileSettingsK.BatchYear);

        DataAccess.cCommand command = new DataAccess.cCommand(eCommandType.StoredProcedure, commandText, "", 3600);
        command.Parameters.Include(new DataAccess.cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableName));
        command.Parameters.Include(new DataAccess.cParameter("@province", ParameterDirection.Input, DbType.String, 1, Common.cCommonMethods.Left(BatchFileSettingsK.InstitutionDisplay, 1)));
        command.Parameters.Include(new DataAccess.cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettingsK.InstitutionSystem));
        command.Parameters.Include(new DataAccess.cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettingsK.BatchYear));
        command.Parameters.Include(new DataAccess.cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettingsK.BatchPeriod));
        command.Parameters.Include(new DataAccess.cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettingsK.LORLANIXCoder));
        DataAccess.cDataAccess.GetInstance().ExecuteStatement(command);
    }

    /// <summary>
    /// Runs the IsValid rewrite built by SyncBatchDataSQL. With no table name the builder returns
    /// an empty string and nothing runs.
    /// </summary>
    private void SetBatchRecordSync()
    {
        string commandText = SyncBatchDataSQL();
        if (commandText.Trim().Length == 0)
        {
            return;
        }

        ICommand command = new DataAccess.cCommand(eCommandType.TextStatement, commandText);
        DataAccess.cDataAccess.GetInstance().ExecuteStatement(command);
    }

    private void SetBatchSummaryCurrent()
    {
        // This counts the rows of the first table the load procedure returned, and it is 0 when no
        // DataSet was returned.
        CountCurrentBatchAll = BatchDataSet?.Tables[0].Rows.Count ?? 0;
        lblCountCurrent.Text = CountCurrentBatchAll.ToString();
    }

    private void SetBatchCountH()
    {
        // The count is zeroed first, so a skipped or empty query shows 0 rather than an earlier
        // value. The insert, update, sent and total counts below follow the same pattern.
        CountCurrentH = 0;

        string commandText = SetBatchCountHSQL(BatchTempTableName);
        if (commandText.Trim().Length > 0)
        {
            ICommand command = new DataAccess.cCommand(eCommandType.TextStatement, commandText);
            using (DataSet resultsDataSet = DataAccess.cDataAccess.GetInstance().RetrieveStatement(command))
            {
                if (resultsDataSet != null && resultsDataSet.Tables[0].Rows.Count > 0)
                {
                    CountCurrentH = Common.cCommonMethods.ParseInteger(resultsDataSet.Tables[0].Rows[0][0].ToString());
                }
            }
        }
        lblCountCurrentH.Text = CountCurrentH.ToString();
    }

    private void SetBatchCountK()
    {
        CountCurrentK = 0;

        string commandText = SetBatchCountKSQL(BatchTempTableName);
        if (commandText.Trim().Length > 0)
        {
            ICommand command = new DataAccess.cCommand(eCommandType.TextStatement, commandText);
            using (DataSet resultsDataSet = DataAccess.cDataAccess.GetInstance().RetrieveStatement(command))
            {
                if (resultsDataSet != null && resultsDataSet.Tables[0].Rows.Count > 0)
                {
                    CountCurrentK = Common.cCommonMethods.ParseInteger(resultsDataSet.Tables[0].Rows[0][0].ToString());
                }
            }
        }
        lblCountCurrentK.Text = CountCurrentK.ToString();
    }

    private void SetBatchCountInsert()
    {
        CountInsert = 0;

        string commandText = SetBatchCountInsertSQL();
        if (commandText.Trim().Length > 0)
        {
            ICommand command = new DataAccess.cCommand(eCommandType.TextStatement, commandText);
            using (DataSet resultsDataSet = DataAccess.cDataAccess.GetInstance().RetrieveStatement(command))
            {
                if (resultsDataSet != null && resultsDataSet.Tables[0].Rows.Count > 0)
                {
                    CountInsert = Common.cCommonMethods.ParseInteger(resultsDataSet.Tables[0].Rows[0][0].ToString());
                }
            }
        }
        lblCountInsert.Text = CountInsert.ToString();
    }

    private void SetBatchCountUpdate()
    {
        CountUpdate = 0;

        string commandText = SetBatchCountUpdateSQL();
        if (commandText.Trim().Length > 0)
        {
            ICommand command = new DataAccess.cCommand(eCommandType.TextStatement, commandText);
            using (DataSet resultsDataSet = DataAccess.cDataAccess.GetInstance().RetrieveStatement(command))
            {
                if (resultsDataSet != null && resultsDataSet.Tables[0].Rows.Count > 0)
                {
                    CountUpdate = Common.cCommonMethods.ParseInteger(resultsDataSet.Tables[0].Rows[0][0].ToString());
                }
            }
        }
        lblCountUpdate.Text = CountUpdate.ToString();
    }

    private void SetBatchSummarySent()
    {
        CountSent = 0;

        string commandText = BatchSummarySentSQL();
        if (commandText.Trim().Length > 0)
        {
            ICommand command = new DataAccess.cCommand(eCommandType.TextStatement, commandText);
            // The date parameters are PeriodDateFrom and PeriodDateTo, separate values from the
            // DateFrom and DateTo given to the load procedure and the locks.
            command.Parameters.Include(new DataAccess.cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettingsH.InstitutionSystem));
            command.Parameters.Include(new DataAccess.cParameter("@batFrom", ParameterDirection.Input, DbType.String, 10, BatchFileSettingsH.PeriodDateFrom));
            command.Parameters.Include(new DataAccess.cParameter("@batTo", ParameterDirection.Input, DbType.String, 10, BatchFileSettingsH.PeriodDateTo));
            using (DataSet resultsDataSet = DataAccess.cDataAccess.GetInstance().RetrieveStatement(command))
            {
                if (resultsDataSet != null && resultsDataSet.Tables[0].Rows.Count > 0)
                {
                    CountSent = Common.cCommonMethods.ParseInteger(resultsDataSet.Tables[0].Rows[0][0].ToString());
                }
            }
        }
        lblCountSent.Text = CountSent.ToString();
    }

    private void SetBatchSummaryTotal()
    {
        CountCompleteBatch = 0;

        string commandText = BatchSummaryTotalSQL();
        if (commandText.Trim().Length > 0)
        {
            ICommand command = new DataAccess.cCommand(eCommandType.TextStatement, commandText);
            command.Parameters.Include(new DataAccess.cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettingsH.InstitutionSystem));
            command.Parameters.Include(new DataAccess.cParameter("@batFrom", ParameterDirection.Input, DbType.String, 10, BatchFileSettingsH.PeriodDateFrom));
            command.Parameters.Include(new DataAccess.cParameter("@batTo", ParameterDirection.Input, DbType.String, 10, BatchFileSettingsH.PeriodDateTo));
            using (DataSet resultsDataSet = DataAccess.cDataAccess.GetInstance().RetrieveStatement(command))
            {
                if (resultsDataSet != null && resultsDataSet.Tables[0].Rows.Count > 0)
                {
                    CountCompleteBatch = Common.cCommonMethods.ParseInteger(resultsDataSet.Tables[0].Rows[0][0].ToString());
                }
            }
        }
        lblCountFull.Text = CountCompleteBatch.ToString();
    }

    /// <summary>
    /// With CompleteReVerify true, CountVerify equals inserts plus updates and CountSkip is 0. With
    /// it false, CountVerify becomes the IsValid 3 rows of both sides. For example, 10 inserts, 5
    /// updates and 3 plus 2 such rows give CountVerify 5 and CountSkip 10.
    /// </summary>
    private void SetBatchSummaryVerify()
    {
        int validInsertH = 0;
        int validInsertK = 0;

        CountVerify = CountInsert + CountUpdate;
        // The two queries run only when CompleteReVerify is false, and then only the invalid
        // records are to be verified. Otherwise every insert and update is.
        if (!BatchFileSettingsH.CompleteReVerify)
        {
            string commandText = BatchSummaryInvalidHSQL();
            if (commandText.Trim().Length > 0)
            {
                ICommand command = new DataAccess.cCommand(eCommandType.TextStatement, commandText);
                using (DataSet resultsDataSet = DataAccess.cDataAccess.GetInstance().RetrieveStatement(command))
                {
                    if (resultsDataSet != null && resultsDataSet.Tables[0].Rows.Count > 0)
                    {
                        validInsertH = Common.cCommonMethods.ParseInteger(resultsDataSet.Tables[0].Rows[0][0].ToString());
                    }
                }
            }
            commandText = BatchSummaryInvalidKSQL();
            if (commandText.Trim().Length > 0)
            {
                ICommand command = new DataAccess.cCommand(eCommandType.TextStatement, commandText);
                using (DataSet resultsDataSet = DataAccess.cDataAccess.GetInstance().RetrieveStatement(command))
                {
                    if (resultsDataSet != null && resultsDataSet.Tables[0].Rows.Count > 0)
                    {
                        validInsertK = Common.cCommonMethods.ParseInteger(resultsDataSet.Tables[0].Rows[0][0].ToString());
                    }
                }
            }
            CountVerify = validInsertH + validInsertK;
        }
        CountSkip = CountInsert + CountUpdate - CountVerify;
    }

    /// <summary>
    /// The null check comes before the count check because CountCurrentBatchAll is also 0 for a
    /// null DataSet. In the other order, a missing result would show the no-records warning and
    /// return No instead of Fail.
    /// </summary>
    private eLoadFile CheckBatchRecordCount()
    {
        if (BatchDataSet == null)
        {
            return eLoadFile.Fail;
        }
        if (CountCurrentBatchAll == 0)
        {
            cShowMessageWindow.Execute(eMessageType.Warning, "There are no records that match the selected criteria");
            return eLoadFile.No;
        }

        return eLoadFile.Yes;
    }

    /// <summary>
    /// Deletes W3_FileCreateRecordList rows for all four layout types of both sides, using the H
    /// institution, batch year and batch period for both. Only Reset calls it, and only after a
    /// completed load.
    /// </summary>
    private void ClearFileCreateRecordList()
    {
        string commandText = ClearFileCreateRecordListSQL();
        if (commandText.Trim().Length > 0)
        {
            DataAccess.cCommand command = new DataAccess.cCommand(eCommandType.TextStatement, commandText);
            command.Parameters.Include(new DataAccess.cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettingsH.InstitutionSystem));
            command.Parameters.Include(new DataAccess.cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettingsH.BatchYear));
            command.Parameters.Include(new DataAccess.cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettingsH.BatchPeriod));
            DataAccess.cDataAccess.GetInstance().ExecuteStatement(command);
        }
    }

    /// <summary>
    /// The built SQL checks sysobjects for a user table of that name before dropping it, so running
    /// it twice, or after the table is gone, does nothing.
    /// </summary>
    private void DropBatchTempTableName()
    {
        string commandText = DropBatchDataTableSQL();
        if (commandText.Trim().Length == 0)
        {
            return;
        }

        DataAccess.cCommand command = new DataAccess.cCommand(eCommandType.TextStatement, commandText);
        DataAccess.cDataAccess.GetInstance().ExecuteStatement(command);
    }

    private void ShowFileExplorer(string folder)
    {
        cShowWindowsExplorer.Execute(folder);
    }

    /// <summary>
    /// Maps each row's VH_Status.IsValid onto the table's IsValid: 5131 and 6131 give 0, 5132 and
    /// 6132 give 4, and anything else gives 3. A null IsValid is first replaced by 5133, so it also
    /// ends as 3 and is counted by the invalid queries. Rows with no matching VH_Status row are not
    /// updated, because of the inner join.
    /// </summary>
    private string SyncBatchDataSQL()
    {
        if (BatchTempTableName.Trim().Length == 0)
        {
            return "";
        }

        StringBuilder commandBuilder = new StringBuilder();

        commandBuilder.Append(" update tn set IsValid = (case isnull(s.IsValid, 5133) when 5131 then 0 when 6131 then 0 when 5132 then 4 when 6132 then 4 else 3 end) ");
        commandBuilder.Append(" from [");
        commandBuilder.Append(BatchTempTableName);
        commandBuilder.Append("] tn with (nolock) inner join VH_Status s with (nolock) on tn.RecordID = s.RecordID ");

        return commandBuilder.ToString();
    }

    /// <summary>
    /// The H and K count builders take the table name as an argument and differ only in the AppID
    /// filter, 40000 versus 50000.
    /// </summary>
    private string SetBatchCountHSQL(string table)
    {
        if (table.Trim().Length == 0)
        {
            return "";
        }

        StringBuilder commandBuilder = new StringBuilder();

        commandBuilder.Append(" select count(tn.RecordID) from [");
        commandBuilder.Append(table);
        commandBuilder.Append("] tn with (nolock) where AppID = 40000 ");

        return commandBuilder.ToString();
    }

    private string SetBatchCountKSQL(string table)
    {
        if (table.Trim().Length == 0)
        {
            return "";
        }

        StringBuilder commandBuilder = new StringBuilder();

        commandBuilder.Append(" select count(tn.RecordID) from [");
        commandBuilder.Append(table);
        commandBuilder.Append("] tn with (nolock) where AppID = 50000 ");

        return commandBuilder.ToString();
    }

    private string SetBatchCountInsertSQL()
    {
        if (BatchTempTableName.Trim().Length == 0)
        {
            return "";
        }

        StringBuilder commandBuilder = new StringBuilder();

        commandBuilder.Append(" select count(tn.RecordID) from [");
        commandBuilder.Append(BatchTempTableName);
        commandBuilder.Append("] tn with (nolock) where IsCorrect <> 1 ");

        return commandBuilder.ToString();
    }

    private string SetBatchCountUpdateSQL()
    {
        if (BatchTempTableName.Trim().Length == 0)
        {
            return "";
        }

        StringBuilder commandBuilder = new StringBuilder();

        commandBuilder.Append(" select count(tn.RecordID) from [");
        commandBuilder.Append(BatchTempTableName);
        commandBuilder.Append("] tn with (nolock) where IsCorrect = 1 ");

        return commandBuilder.ToString();
    }

    /// <summary>
    /// Counts VH records of either app type for the H institution with visit dates in the period.
    /// It excludes profile and deleted records and keeps those whose status codes fall in the
    /// listed sets. A null IsProfile or IsDelete counts the same as 0.
    /// </summary>
    private string BatchSummarySentSQL()
    {
        StringBuilder commandBuilder = new StringBuilder();

        commandBuilder.Append(" select count(r.RecordID) ");
        commandBuilder.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
        commandBuilder.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType in (40000, 50000) and (r.IsDelete is null or r.IsDelete = 0) ");
        commandBuilder.Append(" and ((s.IsFileCreate in (5152, 6152) and s.IsCorrect not in (5162, 6162)) or s.IsCorrect in (5163, 6163)) ");
        commandBuilder.Append(" and v.InstitutionNumber = @institution and v.VisitDate between @batFrom and @batTo ");

        return commandBuilder.ToString();
    }

    /// <summary>
    /// Counts every non-profile record of both app types in the same range, deleted ones included.
    /// Because it uses the same joins and parameters with fewer conditions, it is never below the
    /// sent count.
    /// </summary>
    private string BatchSummaryTotalSQL()
    {
        StringBuilder commandBuilder = new StringBuilder();

        commandBuilder.Append(" select count(r.RecordID) ");
        commandBuilder.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
        commandBuilder.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType in (40000, 50000) ");
        commandBuilder.Append(" and v.InstitutionNumber = @institution and v.VisitDate between @batFrom and @batTo ");

        return commandBuilder.ToString();
    }

    /// <summary>
    /// Both invalid builders count rows with IsValid 3, which SyncBatchDataSQL writes for every
    /// status code it does not list. They differ only in AppID.
    /// </summary>
    private string BatchSummaryInvalidHSQL()
    {
        if (BatchTempTableName.Trim().Length == 0)
        {
            return "";
        }

        StringBuilder commandBuilder = new StringBuilder();

        commandBuilder.Append(" select count(RecordID) from [");
        commandBuilder.Append(BatchTempTableName);
        commandBuilder.Append("] ");
        commandBuilder.Append(" where IsValid = 3 ");
        commandBuilder.Append(" and AppID = 40000 ");

        return commandBuilder.ToString();
    }

    private string BatchSummaryInvalidKSQL()
    {
        if (BatchTempTableName.Trim().Length == 0)
        {
            return "";
        }

        StringBuilder commandBuilder = new StringBuilder();

        commandBuilder.Append(" select count(RecordID) from [");
        commandBuilder.Append(BatchTempTableName);
        commandBuilder.Append("] ");
        commandBuilder.Append(" where IsValid = 3 ");
        commandBuilder.Append(" and AppID = 50000 ");

        return commandBuilder.ToString();
    }

    /// <summary>
    /// The four status builders update VH_Status rows joined to W3_FileCreateRecordList. H uses
    /// layout 145 for the file-create fields and 146 for IsCorrect, while K uses 142 and 143.
    /// Convert style 111 writes the date as yyyy/mm/dd text.
    /// </summary>
    private ICommand CommandStatusH()
    {
        StringBuilder commandBuilder = new StringBuilder();

        commandBuilder.Append(" update s set s.IsFileCreate = 5152, s.IsComplete = 5141, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
        commandBuilder.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
        commandBuilder.Append(" where l.LayoutType = 145 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");

        DataAccess.cCommand command = new DataAccess.cCommand(eCommandType.TextStatement, commandBuilder.ToString());
        command.Parameters.Include(new DataAccess.cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettingsH.InstitutionSystem));
        command.Parameters.Include(new DataAccess.cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettingsH.BatchYear));
        command.Parameters.Include(new DataAccess.cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettingsH.BatchPeriod));
        return command;
    }

    private ICommand CommandStatusK()
    {
        StringBuilder commandBuilder = new StringBuilder();

        commandBuilder.Append(" update s set s.IsFileCreate = 6152, s.IsComplete = 6141, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
        commandBuilder.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
        commandBuilder.Append(" where l.LayoutType = 142 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");

        DataAccess.cCommand command = new DataAccess.cCommand(eCommandType.TextStatement, commandBuilder.ToString());
        command.Parameters.Include(new DataAccess.cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettingsK.InstitutionSystem));
        command.Parameters.Include(new DataAccess.cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettingsK.BatchYear));
        command.Parameters.Include(new DataAccess.cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettingsK.BatchPeriod));
        return command;
    }

    private ICommand CommandStatusCorrectH()
    {
        StringBuilder commandBuilder = new StringBuilder();

        commandBuilder.Append(" update s set s.IsCorrect = 5163, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
        commandBuilder.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
        commandBuilder.Append(" where l.LayoutType = 146 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");

        DataAccess.cCommand command = new DataAccess.cCommand(eCommandType.TextStatement, commandBuilder.ToString());
        command.Parameters.Include(new DataAccess.cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettingsH.InstitutionSystem));
        command.Parameters.Include(new DataAccess.cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettingsH.BatchYear));
        command.Parameters.Include(new DataAccess.cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettingsH.BatchPeriod));
        return command;
    }

    private ICommand CommandStatusCorrectK()
    {
        StringBuilder commandBuilder = new StringBuilder();

        commandBuilder.Append(" update s set s.IsCorrect = 6163, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
        commandBuilder.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
        commandBuilder.Append(" where l.LayoutType = 143 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");

        DataAccess.cCommand command = new DataAccess.cCommand(eCommandType.TextStatement, commandBuilder.ToString());
        command.Parameters.Include(new DataAccess.cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettingsK.InstitutionSystem));
        command.Parameters.Include(new DataAccess.cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettingsK.BatchYear));
        command.Parameters.Include(new DataAccess.cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettingsK.BatchPeriod));
        return command;
    }

    /// <summary>
    /// Rows on the first layout of each side also get FiscalSurgeryYear from the list's BatchYear.
    /// Rows on the second layout get only RecordSubmitObjective.
    /// </summary>
    private ICommand CommandAbstractHI()
    {
        StringBuilder commandBuilder = new StringBuilder();

        commandBuilder.Append(" update a set a.RecordSubmitObjective = 5031, a.FiscalSurgeryYear = l.BatchYear ");
        commandBuilder.Append(" from CJRRH_Abstract a inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID ");
        commandBuilder.Append(" where l.LayoutType = 145 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");

        DataAccess.cCommand command = new DataAccess.cCommand(eCommandType.TextStatement, commandBuilder.ToString());
        command.Parameters.Include(new DataAccess.cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettingsH.InstitutionSystem));
        command.Parameters.Include(new DataAccess.cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettingsH.BatchYear));
        command.Parameters.Include(new DataAccess.cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettingsH.BatchPeriod));
        return command;
    }

    private ICommand CommandAbstractHU()
    {
        StringBuilder commandBuilder = new StringBuilder();

        commandBuilder.Append(" update a set a.RecordSubmitObjective = 5032 ");
        commandBuilder.Append(" from CJRRH_Abstract a inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID ");
        commandBuilder.Append(" where l.LayoutType = 146 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");

        DataAccess.cCommand command = new DataAccess.cCommand(eCommandType.TextStatement, commandBuilder.ToString());
        command.Parameters.Include(new DataAccess.cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettingsH.InstitutionSystem));
        command.Parameters.Include(new DataAccess.cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettingsH.BatchYear));
        command.Parameters.Include(new DataAccess.cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettingsH.BatchPeriod));
        return command;
    }

    private ICommand CommandAbstractKI()
    {
        StringBuilder commandBuilder = new StringBuilder();

        commandBuilder.Append(" update a set a.RecordSubmitObjective = 6031, a.FiscalSurgeryYear = l.BatchYear ");
        commandBuilder.Append(" from CJRRK_Abstract a inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID ");
        commandBuilder.Append(" where l.LayoutType = 142 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");

        DataAccess.cCommand command = new DataAccess.cCommand(eCommandType.TextStatement, commandBuilder.ToString());
        command.Parameters.Include(new DataAccess.cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettingsK.InstitutionSystem));
        command.Parameters.Include(new DataAccess.cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettingsK.BatchYear));
        command.Parameters.Include(new DataAccess.cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettingsK.BatchPeriod));
        return command;
    }

    private ICommand CommandAbstractKU()
    {
        StringBuilder commandBuilder = new StringBuilder();

        commandBuilder.Append(" update a set a.RecordSubmitObjective = 6032 ");
        commandBuilder.Append(" from CJRRK_Abstract a inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID ");
        commandBuilder.Append(" where l.LayoutType = 143 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");

        DataAccess.cCommand command = new DataAccess.cCommand(eCommandType.TextStatement, commandBuilder.ToString());
        command.Parameters.Include(new DataAccess.cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettingsK.InstitutionSystem));
        command.Parameters.Include(new DataAccess.cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettingsK.BatchYear));
        command.Parameters.Include(new DataAccess.cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettingsK.BatchPeriod));
        return command;
    }

    /// <summary>
    /// Inserts one history row per list row of both H layouts, all with Type 145. The user ID is
    /// written into the SQL text instead of being passed as a parameter. The time is the hh:mi left
    /// by cutting style 14 to five characters.
    /// </summary>
    private ICommand CommandFileCreateHistoryH()
    {
        StringBuilder commandBuilder = new StringBuilder();

        commandBuilder.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
        commandBuilder.Append(" select [RecordID], 145, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), ");
        commandBuilder.Append(CoreController.CoreControlDetail.User.UserID);
        commandBuilder.Append(" from W3_FileCreateRecordList ");
        commandBuilder.Append(" where LayoutType in (145, 146) and InstitutionNumber = @institution and BatchYear = @batchYear and BatchPeriod = @batchPeriod ");

        DataAccess.cCommand command = new DataAccess.cCommand(eCommandType.TextStatement, commandBuilder.ToString());
        command.Parameters.Include(new DataAccess.cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettingsH.InstitutionSystem));
        command.Parameters.Include(new DataAccess.cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettingsH.BatchYear));
        command.Parameters.Include(new DataAccess.cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettingsH.BatchPeriod));
        return command;
    }

    /// <summary>
    /// Same as the H history insert, covering layouts 142 and 143 with Type 142 and the K settings.
    /// </summary>
    private ICommand CommandFileCreateHistoryK()
    {
        StringBuilder commandBuilder = new StringBuilder();

        commandBuilder.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
        commandBuilder.Append(" select [RecordID], 142, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), ");
        commandBuilder.Append(CoreController.CoreControlDetail.User.UserID);
        commandBuilder.Append(" from W3_FileCreateRecordList ");
        commandBuilder.Append(" where LayoutType in (142, 143) and InstitutionNumber = @institution and BatchYear = @batchYear and BatchPeriod = @batchPeriod ");

        DataAccess.cCommand command = new DataAccess.cCommand(eCommandType.TextStatement, commandBuilder.ToString());
        command.Parameters.Include(new DataAccess.cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettingsK.InstitutionSystem));
        command.Parameters.Include(new DataAccess.cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettingsK.BatchYear));
        command.Parameters.Include(new DataAccess.cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettingsK.BatchPeriod));
        return command;
    }

    /// <summary>
    /// Builds a complete insert with no parameters. The GUID is quoted directly, numbers such as
    /// InstitutionSystem, BatchYear, UserID and BatchRecordCountH are appended as text, and string
    /// values go through FormatVarchar. CareType is written as an empty string, IsReSet as 0, and
    /// the file name comes from GetFileName(0) on the H settings.
    /// </summary>
    private ICommand CommandFileCreateAuditH()
    {
        StringBuilder auditBuilder = new StringBuilder();

        auditBuilder.Append("insert into\tAUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber],[RecordCount]) values('");
        auditBuilder.Append(Guid.NewGuid());
        auditBuilder.Append("',");
        auditBuilder.Append(40000);//appTypeID
        auditBuilder.Append(",");
        auditBuilder.Append(145);//fileTypeID
        auditBuilder.Append(",");
        auditBuilder.Append("''");
        auditBuilder.Append(",0,");
        auditBuilder.Append(BatchFileSettingsH.InstitutionSystem);
        auditBuilder.Append(",");
        auditBuilder.Append(Common.cCommonMethods.FormatVarchar(BatchFileSettingsH.InstitutionDisplay));
        auditBuilder.Append(",");
        auditBuilder.Append(BatchFileSettingsH.BatchYear);
        auditBuilder.Append(",");
        auditBuilder.Append(Common.cCommonMethods.FormatVarchar(BatchFileSettingsH.BatchPeriod));
        auditBuilder.Append(",");
        auditBuilder.Append(Common.cCommonMethods.FormatVarchar(BatchFileSettingsH.DateFrom));
        auditBuilder.Append(",");
        auditBuilder.Append(Common.cCommonMethods.FormatVarchar(BatchFileSettingsH.DateTo));
        auditBuilder.Append(",");
        auditBuilder.Append(Common.cCommonMethods.FormatVarchar(BatchFileSettingsH.GetFileName(0)));
        auditBuilder.Append(",getdate(), ");
        auditBuilder.Append(CoreController.CoreControlDetail.User.UserID);
        auditBuilder.Append(",");
        auditBuilder.Append(BatchRecordCountH);
        auditBuilder.Append(")");
        return new DataAccess.cCommand(eCommandType.TextStatement, auditBuilder.ToString());
    }

    /// <summary>
    /// Same as the H audit insert, with 50000, 142, the K settings and BatchRecordCountK.
    /// </summary>
    private ICommand CommandFileCreateAuditK()
    {
        StringBuilder auditBuilder = new StringBuilder();

        auditBuilder.Append("insert into\tAUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber],[RecordCount]) values('");
        auditBuilder.Append(Guid.NewGuid());
        auditBuilder.Append("',");
        auditBuilder.Append(50000);//appTypeID
        auditBuilder.Append(",");
        auditBuilder.Append(142);//fileTypeID
        auditBuilder.Append(",");
        auditBuilder.Append("''");
        auditBuilder.Append(",0,");
        auditBuilder.Append(BatchFileSettingsK.InstitutionSystem);
        auditBuilder.Append(",");
        auditBuilder.Append(Common.cCommonMethods.FormatVarchar(BatchFileSettingsK.InstitutionDisplay));
        auditBuilder.Append(",");
        auditBuilder.Append(BatchFileSettingsK.BatchYear);
        auditBuilder.Append(",");
        auditBuilder.Append(Common.cCommonMethods.FormatVarchar(BatchFileSettingsK.BatchPeriod));
        auditBuilder.Append(",");
        auditBuilder.Append(Common.cCommonMethods.FormatVarchar(BatchFileSettingsK.DateFrom));
        auditBuilder.Append(",");
        auditBuilder.Append(Common.cCommonMethods.FormatVarchar(BatchFileSettingsK.DateTo));
        auditBuilder.Append(",");
        auditBuilder.Append(Common.cCommonMethods.FormatVarchar(BatchFileSettingsK.GetFileName(0)));
        auditBuilder.Append(",getdate(), ");
        auditBuilder.Append(CoreController.CoreControlDetail.User.UserID);
        auditBuilder.Append(",");
        auditBuilder.Append(BatchRecordCountK);
        auditBuilder.Append(")");
        return new DataAccess.cCommand(eCommandType.TextStatement, auditBuilder.ToString());
    }

    private string ClearFileCreateRecordListSQL()
    {
        StringBuilder commandBuilder = new StringBuilder();

        commandBuilder.Append(" delete [dbo].[W3_FileCreateRecordList] where [LayoutType] in (142, 143, 145, 146) and [InstitutionNumber] = @institution and [BatchYear] = @batchYear and [BatchPeriod] = @batchPeriod");

        return commandBuilder.ToString();
    }

    private string DropBatchDataTableSQL()
    {
        if (BatchTempTableName.Trim().Length == 0)
        {
            return "";
        }

        StringBuilder commandBuilder = new StringBuilder();

        commandBuilder.Append(" if exists (select * from dbo.sysobjects where id = object_id(N'[");
        commandBuilder.Append(BatchTempTableName);
        commandBuilder.Append("]') and OBJECTPROPERTY(id, N'IsUserTable') = 1) ");
        commandBuilder.Append(" drop table [");
        commandBuilder.Append(BatchTempTableName);
        commandBuilder.Append("] ");

        return commandBuilder.ToString();
    }

    /// <summary>
    /// Opens the folder held in the H link's Tag when it is a string. DisplayCreatedFiles stores
    /// the folder there, or an empty string when no H file was made.
    /// </summary>
    private void lblFileLocationH_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        if (lblFileLocationCIHIH.Tag is string)
        {
            ShowFileExplorer((string)lblFileLocationCIHIH.Tag);
        }
    }

    /// <summary>
    /// Same as the H handler, for the K link and its Tag.
    /// </summary>
    private void lblFileLocationK_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        if (lblFileLocationCIHIK.Tag is string)
        {
            ShowFileExplorer((string)lblFileLocationCIHIK.Tag);
        }
    }

    #endregion

    #region Windows Form Designer Generated Code

    private System.ComponentModel.IContainer components;
    private Label lblCountFullDesc;
    private Label lblCountCurrentDesc;
    private Label lblCountVerifyDesc;
    private Label lblCountSentDesc;
    private Label lblCountVerify;
    private Label lblCountFull;
    private Label lblCountCurrent;
    private Label lblCountSent;
    private LinkLabel lblFileLocationCIHIH;
    private Label lblCountInvalid;
    private Label lblCountInvalidDesc;
    private Label lblFileDescCIHIH;
    private Label lblFileDescCIHIK;
    private LinkLabel lblFileLocationCIHIK;
    private Label lblCountCurrentH;
    private Label lblCountCurrentHDesc;
    private Label lblCountUpdate;
    private Label lblCountUpdateDesc;
    private Label lblCountInsert;
    private Label lblCountInsertDesc;
    private Label lblCountCurrentK;
    private Label lblCountCurrentKDesc;

    /// <summary>
    /// Clean up any resources being used.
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
    /// Required method for Designer support.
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
        lblFileLocationCIHIH = new LinkLabel();
        lblCountInvalid = new Label();
        lblCountInvalidDesc = new Label();
        lblFileDescCIHIH = new Label();
        lblFileDescCIHIK = new Label();
        lblFileLocationCIHIK = new LinkLabel();
        lblCountCurrentH = new Label();
        lblCountCurrentHDesc = new Label();
        lblCountUpdate = new Label();
        lblCountUpdateDesc = new Label();
        lblCountInsert = new Label();
        lblCountInsertDesc = new Label();
        lblCountCurrentK = new Label();
        lblCountCurrentKDesc = new Label();
        SuspendLayout();
        // 
        // lblCountFullDesc
        // 
        lblCountFullDesc.AutoSize = true;
        lblCountFullDesc.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblCountFullDesc.Location = new Point(56, 154);
        lblCountFullDesc.Name = "lblCountFullDesc";
        lblCountFullDesc.Size = new Size(109, 13);
        lblCountFullDesc.TabIndex = 0;
        lblCountFullDesc.Text = "- Full Batch Count";
        // 
        // lblCountCurrentDesc
        // 
        lblCountCurrentDesc.AutoSize = true;
        lblCountCurrentDesc.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblCountCurrentDesc.Location = new Point(56, 9);
        lblCountCurrentDesc.Name = "lblCountCurrentDesc";
        lblCountCurrentDesc.Size = new Size(93, 13);
        lblCountCurrentDesc.TabIndex = 2;
        lblCountCurrentDesc.Text = "- Current Batch";
        // 
        // lblCountVerifyDesc
        // 
        lblCountVerifyDesc.AutoSize = true;
        lblCountVerifyDesc.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblCountVerifyDesc.Location = new Point(56, 204);
        lblCountVerifyDesc.Name = "lblCountVerifyDesc";
        lblCountVerifyDesc.Size = new Size(168, 13);
        lblCountVerifyDesc.TabIndex = 3;
        lblCountVerifyDesc.Text = "- Verified (Is Valid is W or Y)";
        // 
        // lblCountSentDesc
        // 
        lblCountSentDesc.AutoSize = true;
        lblCountSentDesc.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblCountSentDesc.Location = new Point(56, 128);
        lblCountSentDesc.Name = "lblCountSentDesc";
        lblCountSentDesc.Size = new Size(187, 13);
        lblCountSentDesc.TabIndex = 4;
        lblCountSentDesc.Text = "- Already Sent (In Previous File)";
        // 
        // lblCountVerify
        // 
        lblCountVerify.AutoSize = true;
        lblCountVerify.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblCountVerify.Location = new Point(8, 204);
        lblCountVerify.Name = "lblCountVerify";
        lblCountVerify.Size = new Size(32, 13);
        lblCountVerify.TabIndex = 5;
        lblCountVerify.Text = "TBD";
        // 
        // lblCountFull
        // 
        lblCountFull.AutoSize = true;
        lblCountFull.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblCountFull.Location = new Point(8, 154);
        lblCountFull.Name = "lblCountFull";
        lblCountFull.Size = new Size(32, 13);
        lblCountFull.TabIndex = 6;
        lblCountFull.Text = "TBD";
        // 
        // lblCountCurrent
        // 
        lblCountCurrent.AutoSize = true;
        lblCountCurrent.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblCountCurrent.Location = new Point(8, 9);
        lblCountCurrent.Name = "lblCountCurrent";
        lblCountCurrent.Size = new Size(32, 13);
        lblCountCurrent.TabIndex = 7;
        lblCountCurrent.Text = "TBD";
        // 
        // lblCountSent
        // 
        lblCountSent.AutoSize = true;
        lblCountSent.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblCountSent.Location = new Point(9, 128);
        lblCountSent.Name = "lblCountSent";
        lblCountSent.Size = new Size(32, 13);
        lblCountSent.TabIndex = 8;
        lblCountSent.Text = "TBD";
        // 
        // lblFileLocationCIHIH
        // 
        lblFileLocationCIHIH.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        lblFileLocationCIHIH.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblFileLocationCIHIH.Location = new Point(9, 259);
        lblFileLocationCIHIH.Name = "lblFileLocationCIHIH";
        lblFileLocationCIHIH.Size = new Size(250, 59);
        lblFileLocationCIHIH.TabIndex = 9;
        lblFileLocationCIHIH.TabStop = true;
        lblFileLocationCIHIH.Text = "File Location";
        // 
        // lblCountInvalid
        // 
        lblCountInvalid.AutoSize = true;
        lblCountInvalid.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblCountInvalid.Location = new Point(8, 180);
        lblCountInvalid.Name = "lblCountInvalid";
        lblCountInvalid.Size = new Size(32, 13);
        lblCountInvalid.TabIndex = 11;
        lblCountInvalid.Text = "TBD";
        // 
        // lblCountInvalidDesc
        // 
        lblCountInvalidDesc.AutoSize = true;
        lblCountInvalidDesc.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblCountInvalidDesc.Location = new Point(56, 180);
        lblCountInvalidDesc.Name = "lblCountInvalidDesc";
        lblCountInvalidDesc.Size = new Size(160, 13);
        lblCountInvalidDesc.TabIndex = 10;
        lblCountInvalidDesc.Text = "- Invalid (Is Valid is E or N)";
        // 
        // lblFileDescCIHIH
        // 
        lblFileDescCIHIH.AutoSize = true;
        lblFileDescCIHIH.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblFileDescCIHIH.Location = new Point(10, 236);
        lblFileDescCIHIH.Name = "lblFileDescCIHIH";
        lblFileDescCIHIH.Size = new Size(136, 13);
        lblFileDescCIHIH.TabIndex = 14;
        lblFileDescCIHIH.Text = "CIHI Hip File Location:";
        // 
        // lblFileDescCIHIK
        // 
        lblFileDescCIHIK.AutoSize = true;
        lblFileDescCIHIK.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblFileDescCIHIK.Location = new Point(10, 330);
        lblFileDescCIHIK.Name = "lblFileDescCIHIK";
        lblFileDescCIHIK.Size = new Size(146, 13);
        lblFileDescCIHIK.TabIndex = 16;
        lblFileDescCIHIK.Text = "CIHI Knee File Location:";
        // 
        // lblFileLocationCIHIK
        // 
        lblFileLocationCIHIK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        lblFileLocationCIHIK.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblFileLocationCIHIK.Location = new Point(9, 353);
        lblFileLocationCIHIK.Name = "lblFileLocationCIHIK";
        lblFileLocationCIHIK.Size = new Size(250, 59);
        lblFileLocationCIHIK.TabIndex = 15;
        lblFileLocationCIHIK.TabStop = true;
        lblFileLocationCIHIK.Text = "File Location";
        // 
        // lblCountCurrentH
        // 
        lblCountCurrentH.AutoSize = true;
        lblCountCurrentH.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblCountCurrentH.Location = new Point(8, 33);
        lblCountCurrentH.Name = "lblCountCurrentH";
        lblCountCurrentH.Size = new Size(32, 13);
        lblCountCurrentH.TabIndex = 18;
        lblCountCurrentH.Text = "TBD";
        // 
        // lblCountCurrentHDesc
        // 
        lblCountCurrentHDesc.AutoSize = true;
        lblCountCurrentHDesc.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblCountCurrentHDesc.Location = new Point(56, 33);
        lblCountCurrentHDesc.Name = "lblCountCurrentHDesc";
        lblCountCurrentHDesc.Size = new Size(124, 13);
        lblCountCurrentHDesc.TabIndex = 19;
        lblCountCurrentHDesc.Text = "- Current Batch - Hip";
        // 
        // lblCountUpdate
        // 
        lblCountUpdate.AutoSize = true;
        lblCountUpdate.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblCountUpdate.Location = new Point(8, 104);
        lblCountUpdate.Name = "lblCountUpdate";
        lblCountUpdate.Size = new Size(32, 13);
        lblCountUpdate.TabIndex = 24;
        lblCountUpdate.Text = "TBD";
        // 
        // lblCountUpdateDesc
        // 
        lblCountUpdateDesc.AutoSize = true;
        lblCountUpdateDesc.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblCountUpdateDesc.Location = new Point(56, 104);
        lblCountUpdateDesc.Name = "lblCountUpdateDesc";
        lblCountUpdateDesc.Size = new Size(95, 13);
        lblCountUpdateDesc.TabIndex = 25;
        lblCountUpdateDesc.Text = "- Total Updates";
        // 
        // lblCountInsert
        // 
        lblCountInsert.AutoSize = true;
        lblCountInsert.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblCountInsert.Location = new Point(8, 81);
        lblCountInsert.Name = "lblCountInsert";
        lblCountInsert.Size = new Size(32, 13);
        lblCountInsert.TabIndex = 22;
        lblCountInsert.Text = "TBD";
        // 
        // lblCountInsertDesc
        // 
        lblCountInsertDesc.AutoSize = true;
        lblCountInsertDesc.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblCountInsertDesc.Location = new Point(56, 81);
        lblCountInsertDesc.Name = "lblCountInsertDesc";
        lblCountInsertDesc.Size = new Size(86, 13);
        lblCountInsertDesc.TabIndex = 23;
        lblCountInsertDesc.Text = "- Total Inserts";
        // 
        // lblCountCurrentK
        // 
        lblCountCurrentK.AutoSize = true;
        lblCountCurrentK.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblCountCurrentK.Location = new Point(8, 56);
        lblCountCurrentK.Name = "lblCountCurrentK";
        lblCountCurrentK.Size = new Size(32, 13);
        lblCountCurrentK.TabIndex = 20;
        lblCountCurrentK.Text = "TBD";
        // 
        // lblCountCurrentKDesc
        // 
        lblCountCurrentKDesc.AutoSize = true;
        lblCountCurrentKDesc.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblCountCurrentKDesc.Location = new Point(56, 56);
        lblCountCurrentKDesc.Name = "lblCountCurrentKDesc";
        lblCountCurrentKDesc.Size = new Size(134, 13);
        lblCountCurrentKDesc.TabIndex = 21;
        lblCountCurrentKDesc.Text = "- Current Batch - Knee";
        // 
        // FC_CJRR_CIHI_InsertUpdateData
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        BorderStyle = BorderStyle.FixedSingle;
        Controls.Add(lblCountCurrentH);
        Controls.Add(lblCountCurrentHDesc);
        Controls.Add(lblCountUpdate);
        Controls.Add(lblCountUpdateDesc);
        Controls.Add(lblCountInsert);
        Controls.Add(lblCountInsertDesc);
        Controls.Add(lblCountCurrentK);
        Controls.Add(lblCountCurrentKDesc);
        Controls.Add(lblFileDescCIHIK);
        Controls.Add(lblFileLocationCIHIK);
        Controls.Add(lblFileDescCIHIH);
        Controls.Add(lblCountInvalid);
        Controls.Add(lblCountInvalidDesc);
        Controls.Add(lblFileLocationCIHIH);
        Controls.Add(lblCountSent);
        Controls.Add(lblCountCurrent);
        Controls.Add(lblCountFull);
        Controls.Add(lblCountVerify);
        Controls.Add(lblCountSentDesc);
        Controls.Add(lblCountVerifyDesc);
        Controls.Add(lblCountCurrentDesc);
        Controls.Add(lblCountFullDesc);
        Name = "FC_CJRR_CIHI_InsertUpdateData";
        Size = new Size(264, 427);
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

}
