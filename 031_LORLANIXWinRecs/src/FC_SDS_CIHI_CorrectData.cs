/*
 * Loads a batch of correction records for one institution and date range into a per-user temporary
 * table, shows the batch counts on labels, and builds the database commands that record the
 * created CIHI file and an optional MADE file. LoadBatchData must run first: it sets
 * CoreController, BatchFileSettings and BatchTempTableName, which the sync, count, file-content
 * and command methods read, and it takes a batch lock that Reset releases. SyncBatchData and
 * SetBatchValidCount copy status codes from VH_Status into the temporary table and recount it.
 * After the files are written, the caller sets BatchRecordCount, runs the commands from
 * BatchRecordCommands and shows the paths with DisplayCreatedFiles. Reset clears the record list,
 * releases the lock, drops the temporary table and returns every count to zero.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Panel holding the batch state for one correction run; its public counts are written only by
	/// its own methods, and all but BatchRecordCount have private setters.
	/// </summary>
	public class FC_SDS_CIHI_CorrectData : UserControl
	{
		private IContainer components;

		private Label lblCountTotalDesc;

		private Label lblCountBatchDesc;

		private Label lblCountVerifyDesc;

		private Label lblCountRemainDesc;

		private Label lblCountVerify;

		private Label lblCountTotal;

		private Label lblCountBatch;

		private Label lblCountRemain;

		private LinkLabel lblFileLocationCIHI;

		private Label lblCountInvalid;

		private Label lblCountInvalidDesc;

		private Label lblFileDescCIHI;

		private Label lblFileDescMADE;

		private LinkLabel lblFileLocationMADE;

		/// <summary>
		/// True only between a LoadBatchData call and the next Reset; Reset uses it to decide
		/// whether the record list must be cleared and the lock released.
		/// </summary>
		public bool BatchLoaded
		{
			get;
			private set;
		}

		/// <summary>
		/// Empty after Initialize; SetUpBatchKey fills it with a new GUID string only when it is
		/// blank, so repeated calls keep the same key.
		/// </summary>
		public string BatchKey
		{
			get;
			private set;
		}

		/// <summary>
		/// Name of the per-user work table that holds the loaded batch; an empty name turns the
		/// sync, invalid-count and drop statements into no-ops.
		/// </summary>
		public string BatchTempTableName
		{
			get;
			private set;
		}

		/// <summary>
		/// Result of the load procedure; only its first table's row count is read here, and a null
		/// set makes CheckBatchRecordCount report Fail.
		/// </summary>
		public DataSet BatchDataSet
		{
			get;
			private set;
		}

		/// <summary>
		/// Set by LoadBatchData from the province check; it decides whether the MADE file labels
		/// are shown.
		/// </summary>
		public bool CreateMADE
		{
			get;
			private set;
		}

		/// <summary>
		/// Rows in the loaded batch, from BatchDataSet; the base that the remaining, skip and valid
		/// counts are subtracted from.
		/// </summary>
		public int CountCurrentBatch
		{
			get;
			private set;
		}

		/// <summary>
		/// Records in the period beyond this batch: CountCompleteBatch minus CountCurrentBatch.
		/// </summary>
		public int CountRemain
		{
			get;
			private set;
		}

		/// <summary>
		/// Full count for the period from the count procedure, or CountCurrentBatch when that
		/// procedure returns no row.
		/// </summary>
		public int CountCompleteBatch
		{
			get;
			private set;
		}

		/// <summary>
		/// Rows still needing verification: the whole batch when CompleteReVerify is set, otherwise
		/// the flagged-row count from the temporary table.
		/// </summary>
		public int CountVerify
		{
			get;
			private set;
		}

		/// <summary>
		/// Batch rows left out of verification: CountCurrentBatch minus CountVerify.
		/// </summary>
		public int CountSkip
		{
			get;
			private set;
		}

		public int CountInvalid
		{
			get;
			private set;
		}

		/// <summary>
		/// CountCurrentBatch minus CountInvalid; shown on the verified label.
		/// </summary>
		public int CountValid
		{
			get;
			private set;
		}

		/// <summary>
		/// Set by the caller to the number of records written to a file; both audit commands store
		/// it, so it must be set before BatchRecordCommands runs.
		/// </summary>
		public int BatchRecordCount
		{
			get;
			set;
		}

		private ICoreController CoreController
		{
			get;
			set;
		}

		private cBatchFileSettings BatchFileSettings
		{
			get;
			set;
		}

		/// <summary>
		/// Built in LoadBatchData from values copied at load time, so releasing the lock does not
		/// depend on BatchFileSettings still holding them.
		/// </summary>
		private Action ReleaseLock
		{
			get;
			set;
		}

		public FC_SDS_CIHI_CorrectData()
		{
			// Initialize writes label text, so the designer controls must exist before it runs.
			InitializeComponent();
			Initialize();
			// The MADE labels stay hidden unless LoadBatchData finds the MADE check true for the
			// profile's province.
			lblFileDescMADE.Visible = false;
			lblFileLocationMADE.Visible = false;
			lblFileLocationCIHI.LinkClicked += lblFileLocationCIHI_LinkClicked;
			lblFileLocationMADE.LinkClicked += lblFileLocationMADE_LinkClicked;
		}

		public void SetUpBatchKey()
		{
			// Throws if BatchKey is null; Initialize sets it to an empty string, so from
			// construction on it is never null.
			if (BatchKey.Trim().Length == 0)
			{
				BatchKey = Guid.NewGuid().ToString();
			}
		}

		/// <summary>
		/// Returns Fail, No or Yes through SyncBatchSummary. Sets the shared state first, because
		/// every later query and command reads CoreController, BatchFileSettings and
		/// BatchTempTableName.
		/// </summary>
		public eLoadFile LoadBatchData(ICoreController coreController, cBatchFileSettings batchFileSettings)
		{
			CoreController = coreController;
			BatchFileSettings = batchFileSettings;
			// Keeps only letters, digits and underscores of the user name, then appends the
			// current tick count so each load gets its own table; a user name "ab.c-1" gives
			// "WR3FCabc1" followed by the ticks, and a null name gives just the prefix and ticks.
			BatchTempTableName = "WR3FC" + Regex.Replace(CoreController.CoreControlDetail.User.UserName ?? "", "[^A-Za-z0-9_]", "") + DateTime.Now.Ticks;
			// The load procedure receives the table name, so the table is named before the query
			// runs and the same name is reused by the sync and drop statements.
			SetBatchRecordList();
			Utility.cBatchLock.Insert(CoreController.CoreControlDetail.User.UserID, eModuleType.SDS, BatchFileSettings.CareType, BatchFileSettings.InstitutionSystem, BatchFileSettings.DateFrom, BatchFileSettings.DateTo);
			// Reset releases the lock with these values, kept here: the window's Clear empties
			// BatchFileSettings before it resets this panel.
			long userID = CoreController.CoreControlDetail.User.UserID, institution = BatchFileSettings.InstitutionSystem;
			string careType = BatchFileSettings.CareType, dateFrom = BatchFileSettings.DateFrom, dateTo = BatchFileSettings.DateTo;
			ReleaseLock = () => Utility.cBatchLock.Delete(userID, eModuleType.SDS, careType, institution, dateFrom, dateTo);
			// Current count comes before the total, because the total falls back to the current
			// count and the remaining count subtracts it.
			SetBatchSummaryCurrent();
			SetBatchSummaryTotal();
			// Set before SyncBatchSummary, which returns Fail while the flag is false.
			BatchLoaded = true;
			// Reset to false on every load, so a previous load's MADE choice does not carry over.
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
		/// Replaces the settings and re-copies status codes into the existing temporary table; it
		/// does not reload records or change the lock.
		/// </summary>
		public eLoadFile SyncBatchData(cBatchFileSettings batchFileSettings)
		{
			BatchFileSettings = batchFileSettings;
			SetBatchRecordSync();
			return SyncBatchSummary();
		}

		/// <summary>
		/// Syncs first so the invalid count reads the latest status codes.
		/// </summary>
		public void SetBatchValidCount()
		{
			SetBatchRecordSync();
			SetBatchSummaryValid();
		}

		/// <summary>
		/// The procedure name depends on the batch year. Province is the first character of
		/// InstitutionDisplay, sent as a one-character string.
		/// </summary>
		public DataSet GetBatchFileContent()
		{
			string commandText = cGetStoredProcedureNameSDS.Execute("Correct_CIHI", BatchFileSettings.BatchYear);
			ICommand command = new cCommand(eCommandType.StoredProcedure, commandText, "", 3600);
			command.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableName));
			command.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(BatchFileSettings.InstitutionDisplay, 1)));
			command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
			command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
			command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
			command.Parameters.Include(new cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.LORLANIXCoder));
			return cDataAccess.GetInstance().RetrieveStatement(command);
		}

		/// <summary>
		/// Same call shape as GetBatchFileContent but for the MADE procedure, with no province
		/// parameter.
		/// </summary>
		public DataSet GetBatchFileContentMADE()
		{
			string commandText = cGetStoredProcedureNameSDS.Execute("Correct_MADE", BatchFileSettings.BatchYear);
			ICommand command = new cCommand(eCommandType.StoredProcedure, commandText, "", 3600);
			command.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableName));
			command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
			command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
			command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
			command.Parameters.Include(new cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.LORLANIXCoder));
			return cDataAccess.GetInstance().RetrieveStatement(command);
		}

		/// <summary>
		/// The commands are built now from the current settings, user and BatchRecordCount: the
		/// status update, then the CIHI history and audit rows, then the MADE history and audit
		/// rows when hasMADE is true. All three CIHI commands select on layout 163 and both MADE
		/// commands on 183.
		/// </summary>
		public ICommands BatchRecordCommands(bool hasMADE)
		{
			ICommands commands = new cCommands();
			commands.Include(CommandStatus());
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
		/// The folders are stored in the link labels' Tag so a later click can open them. The
		/// message and the explorer window appear only when the folder is not blank; the labels
		/// change either way.
		/// </summary>
		public void DisplayCreatedFiles(string fileFolder, string fileCIHI, string fileMADE)
		{
			lblFileLocationCIHI.Text = fileCIHI;
			lblFileLocationCIHI.Tag = fileFolder;
			lblFileLocationMADE.Text = fileMADE;
			lblFileLocationMADE.Tag = fileFolder;
			StringBuilder stringBuilder = new StringBuilder();
			if (fileFolder.Trim().Length > 0)
			{
				stringBuilder.AppendLine(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.FileCreated]);
				stringBuilder.AppendLine(fileCIHI);
				stringBuilder.AppendLine(fileMADE);
				cShowMessageWindow.Execute(eMessageType.Information, stringBuilder.ToString());
				ShowFileExplorer(fileFolder);
			}
		}

		/// <summary>
		/// The lock is released and list rows are cleared only after a completed load. The table
		/// drop runs every time and does nothing when the name is empty. Initialize runs last
		/// because the drop needs BatchTempTableName.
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
		/// Clears state and returns the count labels to "TBD" and the link labels to empty; it does
		/// not change the MADE labels' visibility.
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
			CountVerify = 0;
			CountSkip = 0;
			CountInvalid = 0;
			CountValid = 0;
			BatchRecordCount = 0;
			lblCountBatch.Text = "TBD";
			lblCountRemain.Text = "TBD";
			lblCountTotal.Text = "TBD";
			lblCountInvalid.Text = "TBD";
			lblCountVerify.Text = "TBD";
			lblFileLocationCIHI.Text = "";
			lblFileLocationCIHI.Tag = "";
			lblFileLocationMADE.Text = "";
			lblFileLocationMADE.Tag = "";
		}

		/// <summary>
		/// Recomputes CountVerify and CountSkip before the record-count check; these counts have no
		/// labels.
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
		/// Runs the load procedure with the temporary table name and the settings' institution,
		/// date range and care type; the returned set becomes BatchDataSet.
		/// </summary>
		private void SetBatchRecordList()
		{
			string commandText = cGetStoredProcedureNameSDS.Execute("Correct_Load", BatchFileSettings.BatchYear);
			cCommand cCommand = new cCommand(eCommandType.StoredProcedure, commandText);
			cCommand.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, BatchTempTableName));
			cCommand.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
			cCommand.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateFrom));
			cCommand.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateTo));
			cCommand.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.CareType));
			BatchDataSet = cDataAccess.GetInstance().RetrieveStatement(cCommand);
		}

		/// <summary>
		/// Runs nothing when no temporary table name is set.
		/// </summary>
		private void SetBatchRecordSync()
		{
			string sql = SyncBatchDataSQL();
			if (sql.Trim().Length != 0)
			{
				cCommand command = new cCommand(eCommandType.TextStatement, sql, "");
				cDataAccess.GetInstance().ExecuteStatement(command);
			}
		}

		private void SetBatchSummaryCurrent()
		{
			// A null set counts as zero; a non-null set must have at least one table.
			CountCurrentBatch = (BatchDataSet != null) ? BatchDataSet.Tables[0].Rows.Count : 0;
			lblCountBatch.Text = CountCurrentBatch.ToString();
		}

		/// <summary>
		/// Starts from the batch count so a missing result leaves CountRemain at 0. Example: a full
		/// count of 1200 and a batch of 999 gives a remaining count of 201 and the warning, since
		/// 1200 is above 999.
		/// </summary>
		private void SetBatchSummaryTotal()
		{
			CountCompleteBatch = CountCurrentBatch;
			string commandText = cGetStoredProcedureNameSDS.Execute("Correct_FullCount", BatchFileSettings.BatchYear);
			cCommand cCommand = new cCommand(eCommandType.StoredProcedure, commandText);
			cCommand.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
			cCommand.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateFrom));
			cCommand.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateTo));
			cCommand.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.CareType));
			using (DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(cCommand))
			{
				if (dataSet != null && dataSet.Tables[0].Rows.Count > 0)
				{
					// Only the first column of the first row is read, parsed as an integer.
					CountCompleteBatch = cCommonMethods.ParseInteger(dataSet.Tables[0].Rows[0][0].ToString());
				}
			}
			CountRemain = CountCompleteBatch - CountCurrentBatch;
			lblCountTotal.Text = CountCompleteBatch.ToString();
			lblCountRemain.Text = CountRemain.ToString();
			if (CountCompleteBatch > 999)
			{
				cShowMessageWindow.Execute(eMessageType.Warning, "There are more than the 999 maximun allowed records in this batch. This will require a re-run, after this batch is complete, to collect the remaining records.");
			}
		}

		/// <summary>
		/// With CompleteReVerify every batch row counts as to-verify; otherwise only rows the
		/// invalid query finds do. Example: 50 batch rows with 8 flagged gives CountVerify 8 and
		/// CountSkip 42.
		/// </summary>
		private void SetBatchSummaryVerify()
		{
			CountVerify = CountCurrentBatch;
			if (!BatchFileSettings.CompleteReVerify)
			{
				string sql = BatchSummaryInvalidSQL();
				if (sql.Trim().Length > 0)
				{
					cCommand cCommand = new cCommand(eCommandType.TextStatement, sql, "");
					using (DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(cCommand))
					{
						if (dataSet != null && dataSet.Tables[0].Rows.Count > 0)
						{
							CountVerify = cCommonMethods.ParseInteger(dataSet.Tables[0].Rows[0][0].ToString());
						}
					}
				}
			}
			CountSkip = CountCurrentBatch - CountVerify;
		}

		/// <summary>
		/// Counts flagged rows after a sync. Example: 50 batch rows with 5 flagged shows 5 invalid
		/// and 45 verified.
		/// </summary>
		private void SetBatchSummaryValid()
		{
			CountInvalid = 0;
			string sql = BatchSummaryInvalidSQL();
			if (sql.Trim().Length > 0)
			{
				cCommand cCommand = new cCommand(eCommandType.TextStatement, sql, "");
				using (DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(cCommand))
				{
					if (dataSet != null && dataSet.Tables[0].Rows.Count > 0)
					{
						CountInvalid = cCommonMethods.ParseInteger(dataSet.Tables[0].Rows[0][0].ToString());
					}
				}
			}
			CountValid = CountCurrentBatch - CountInvalid;
			lblCountInvalid.Text = CountInvalid.ToString();
			lblCountVerify.Text = CountValid.ToString();
		}

		/// <summary>
		/// Fail when the load returned no set, No with a message when it returned no rows, Yes
		/// otherwise.
		/// </summary>
		private eLoadFile CheckBatchRecordCount()
		{
			if (BatchDataSet == null)
			{
				return eLoadFile.Fail;
			}
			if (CountCurrentBatch == 0)
			{
				cShowMessageWindow.Execute(eMessageType.Information, "There are no records that match the selected criteria");
				return eLoadFile.No;
			}
			return eLoadFile.Yes;
		}

		/// <summary>
		/// Deletes the record-list rows for both layout codes for this institution, batch year and
		/// period.
		/// </summary>
		private void ClearFileCreateRecordList()
		{
			string sql = ClearFileCreateRecordListSQL();
			if (sql.Trim().Length > 0)
			{
				cCommand cCommand = new cCommand(eCommandType.ParameterizedQuery, sql, "");
				cCommand.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
				cCommand.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
				cCommand.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
				cDataAccess.GetInstance().ExecuteStatement(cCommand);
			}
		}

		private void DropBatchTempTableName()
		{
			string sql = DropBatchDataTableSQL();
			if (sql.Trim().Length != 0)
			{
				cCommand command = new cCommand(eCommandType.TextStatement, sql, "");
				cDataAccess.GetInstance().ExecuteStatement(command);
			}
		}

		private void ShowFileExplorer(string folder)
		{
			cShowWindowsExplorer.Execute(folder);
		}

		/// <summary>
		/// Maps each record's VH_Status codes onto 0, 4 or 3 in the temporary table; a null code is
		/// replaced by a default that falls into the else branch, so a record with a null status
		/// gets 3. The inner join leaves rows without a status row unchanged.
		/// </summary>
		private string SyncBatchDataSQL()
		{
			if (BatchTempTableName.Trim().Length == 0)
			{
				return "";
			}
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(" update tn set IsValid = (case isnull(s.IsValid, 16063) when 16061 then 0 when 16062 then 4 else 3 end), ");
			stringBuilder.Append(" IsCustomValid = (case isnull(s.IsCustomValid, 16066) when 16064 then 0 when 16067 then 0 when 16065 then 4 else 3 end) ");
			stringBuilder.Append(" from [");
			stringBuilder.Append(BatchTempTableName);
			stringBuilder.Append("] tn with (nolock) inner join VH_Status s with (nolock) on tn.RecordID = s.RecordID ");
			return stringBuilder.ToString();
		}

		private string BatchSummarySentSQL()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(" select count(r.RecordID) ");
			stringBuilder.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
			stringBuilder.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = ");
			stringBuilder.Append(20000);
			stringBuilder.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
			stringBuilder.Append(" and s.IsFileCreate = ");
			stringBuilder.Append(16082);
			stringBuilder.Append(" ");
			stringBuilder.Append(" and v.InstitutionNumber = @institution and v.DischargeDate between @batFrom and @batTo ");
			return stringBuilder.ToString();
		}

		private string BatchSummaryTotalSQL()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(" select count(r.RecordID) ");
			stringBuilder.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
			stringBuilder.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = ");
			stringBuilder.Append(20000);
			stringBuilder.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
			stringBuilder.Append(" and v.InstitutionNumber = @institution and v.DischargeDate between @batFrom and @batTo ");
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Counts rows whose chosen flag is 3: IsValid, IsCustomValid or either, by EditLibrary.
		/// For any other EditLibrary value no filter is added and every row is counted.
		/// </summary>
		private string BatchSummaryInvalidSQL()
		{
			if (BatchTempTableName.Trim().Length == 0)
			{
				return "";
			}
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(" select count(RecordID) from [");
			stringBuilder.Append(BatchTempTableName);
			stringBuilder.Append("] ");
			if (BatchFileSettings.EditLibrary == eEditLibrary.Both)
			{
				stringBuilder.Append(" where IsValid = ");
				stringBuilder.Append(3);
				stringBuilder.Append(" or IsCustomValid = ");
				stringBuilder.Append(3);
				stringBuilder.Append(" ");
			}
			else if (BatchFileSettings.EditLibrary == eEditLibrary.System)
			{
				stringBuilder.Append(" where IsValid = ");
				stringBuilder.Append(3);
				stringBuilder.Append(" ");
			}
			else if (BatchFileSettings.EditLibrary == eEditLibrary.Custom)
			{
				stringBuilder.Append(" where IsCustomValid = ");
				stringBuilder.Append(3);
				stringBuilder.Append(" ");
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Marks the listed records and stamps FileCreateDate with today's date in style 111 form.
		/// </summary>
		private ICommand CommandStatus()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(" update s set s.IsCorrect = 16093, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
			stringBuilder.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
			stringBuilder.Append(" where l.LayoutType = 163 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");
			cCommand cCommand = new cCommand(eCommandType.ParameterizedQuery, stringBuilder.ToString(), "");
			cCommand.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
			cCommand.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
			cCommand.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
			return cCommand;
		}

		private ICommand CommandFileCreateHistory()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
			// Style 111 gives the date as yyyy/mm/dd; style 14 cut to five characters gives hh:mm.
			stringBuilder.Append(" select [RecordID], 163, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), @userID ");
			stringBuilder.Append(" from W3_FileCreateRecordList where LayoutType = 163 and InstitutionNumber = @institution and BatchYear = @batchYear and BatchPeriod = @batchPeriod ");
			cCommand cCommand = new cCommand(eCommandType.ParameterizedQuery, stringBuilder.ToString(), "");
			cCommand.Parameters.Include(new cParameter("@userID", ParameterDirection.Input, DbType.Int32, 0, CoreController.CoreControlDetail.User.UserID));
			cCommand.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
			cCommand.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
			cCommand.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
			return cCommand;
		}

		private ICommand CommandFileCreateAudit()
		{
			StringBuilder stringBuilder = new StringBuilder();
			// One audit row per call with a new GUID; GetFileName(0) is stored here and
			// GetFileName(1) in the MADE audit.
			stringBuilder.Append("insert into\tAUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber],[RecordCount]) ");
			stringBuilder.Append("values(@auditID, 20000, 163, '', 0, @institution, @instNumber, @batchYear, @batchPeriod, @dateFrom, @dateTo, @fileName, getdate(), @userID, @recordCount)");
			cCommand cCommand = new cCommand(eCommandType.ParameterizedQuery, stringBuilder.ToString(), "");
			cCommand.Parameters.Include(new cParameter("@auditID", ParameterDirection.Input, DbType.String, 36, Guid.NewGuid().ToString()));
			cCommand.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
			cCommand.Parameters.Include(new cParameter("@instNumber", ParameterDirection.Input, DbType.String, 255, BatchFileSettings.InstitutionDisplay));
			cCommand.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
			cCommand.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
			cCommand.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateFrom));
			cCommand.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateTo));
			cCommand.Parameters.Include(new cParameter("@fileName", ParameterDirection.Input, DbType.String, 260, BatchFileSettings.GetFileName(0)));
			cCommand.Parameters.Include(new cParameter("@userID", ParameterDirection.Input, DbType.Int32, 0, CoreController.CoreControlDetail.User.UserID));
			cCommand.Parameters.Include(new cParameter("@recordCount", ParameterDirection.Input, DbType.Int32, 0, BatchRecordCount));
			return cCommand;
		}

		private ICommand CommandFileCreateHistoryMADE()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
			// Same insert as the CIHI history, but it selects layout 183 rows and writes 183 as
			// the type.
			stringBuilder.Append(" select [RecordID], 183, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), @userID ");
			stringBuilder.Append(" from W3_FileCreateRecordList where LayoutType = 183 and InstitutionNumber = @institution and BatchYear = @batchYear and BatchPeriod = @batchPeriod ");
			cCommand cCommand = new cCommand(eCommandType.ParameterizedQuery, stringBuilder.ToString(), "");
			cCommand.Parameters.Include(new cParameter("@userID", ParameterDirection.Input, DbType.Int32, 0, CoreController.CoreControlDetail.User.UserID));
			cCommand.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
			cCommand.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
			cCommand.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
			return cCommand;
		}

		private ICommand CommandFileCreateAuditMADE()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("insert into\tAUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber],[RecordCount]) ");
			stringBuilder.Append("values(@auditID, 20000, 183, '', 0, @institution, @instNumber, @batchYear, @batchPeriod, @dateFrom, @dateTo, @fileName, getdate(), @userID, @recordCount)");
			cCommand cCommand = new cCommand(eCommandType.ParameterizedQuery, stringBuilder.ToString(), "");
			cCommand.Parameters.Include(new cParameter("@auditID", ParameterDirection.Input, DbType.String, 36, Guid.NewGuid().ToString()));
			cCommand.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
			cCommand.Parameters.Include(new cParameter("@instNumber", ParameterDirection.Input, DbType.String, 255, BatchFileSettings.InstitutionDisplay));
			cCommand.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
			cCommand.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));
			cCommand.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateFrom));
			cCommand.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, BatchFileSettings.DateTo));
			cCommand.Parameters.Include(new cParameter("@fileName", ParameterDirection.Input, DbType.String, 260, BatchFileSettings.GetFileName(1)));
			cCommand.Parameters.Include(new cParameter("@userID", ParameterDirection.Input, DbType.Int32, 0, CoreController.CoreControlDetail.User.UserID));
			cCommand.Parameters.Include(new cParameter("@recordCount", ParameterDirection.Input, DbType.Int32, 0, BatchRecordCount));
			return cCommand;
		}

		private string ClearFileCreateRecordListSQL()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(" delete [dbo].[W3_FileCreateRecordList] where [LayoutType] in (163, 183) and [InstitutionNumber] = @institution and [BatchYear] = @batchYear and [BatchPeriod] = @batchPeriod");
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Checks that the name exists as a user table before dropping, so calling it again after
		/// the table is gone does nothing.
		/// </summary>
		private string DropBatchDataTableSQL()
		{
			if (BatchTempTableName.Trim().Length == 0)
			{
				return "";
			}
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(" if exists (select * from dbo.sysobjects where id = object_id(N'[");
			stringBuilder.Append(BatchTempTableName);
			stringBuilder.Append("]') and OBJECTPROPERTY(id, N'IsUserTable') = 1) ");
			stringBuilder.Append(" drop table [");
			stringBuilder.Append(BatchTempTableName);
			stringBuilder.Append("] ");
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Opens the folder stored by DisplayCreatedFiles; after Initialize the Tag is an empty
		/// string, so the check still passes.
		/// </summary>
		private void lblFileLocationCIHI_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (lblFileLocationCIHI.Tag is string)
			{
				ShowFileExplorer((string)lblFileLocationCIHI.Tag);
			}
		}

		private void lblFileLocationMADE_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (lblFileLocationMADE.Tag is string)
			{
				ShowFileExplorer((string)lblFileLocationMADE.Tag);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: counts at x 8, their descriptions at x 56, file links below at y 171
		/// and y 265.
		/// </summary>
		private void InitializeComponent()
		{
			lblCountTotalDesc = new System.Windows.Forms.Label();
			lblCountBatchDesc = new System.Windows.Forms.Label();
			lblCountVerifyDesc = new System.Windows.Forms.Label();
			lblCountRemainDesc = new System.Windows.Forms.Label();
			lblCountVerify = new System.Windows.Forms.Label();
			lblCountTotal = new System.Windows.Forms.Label();
			lblCountBatch = new System.Windows.Forms.Label();
			lblCountRemain = new System.Windows.Forms.Label();
			lblFileLocationCIHI = new System.Windows.Forms.LinkLabel();
			lblCountInvalid = new System.Windows.Forms.Label();
			lblCountInvalidDesc = new System.Windows.Forms.Label();
			lblFileDescCIHI = new System.Windows.Forms.Label();
			lblFileDescMADE = new System.Windows.Forms.Label();
			lblFileLocationMADE = new System.Windows.Forms.LinkLabel();
			SuspendLayout();
			lblCountTotalDesc.AutoSize = true;
			lblCountTotalDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblCountTotalDesc.Location = new System.Drawing.Point(56, 61);
			lblCountTotalDesc.Name = "lblCountTotalDesc";
			lblCountTotalDesc.Size = new System.Drawing.Size(166, 13);
			lblCountTotalDesc.TabIndex = 0;
			lblCountTotalDesc.Text = "- Total Corrections in Period";
			lblCountBatchDesc.AutoSize = true;
			lblCountBatchDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblCountBatchDesc.Location = new System.Drawing.Point(56, 9);
			lblCountBatchDesc.Name = "lblCountBatchDesc";
			lblCountBatchDesc.Size = new System.Drawing.Size(130, 13);
			lblCountBatchDesc.TabIndex = 2;
			lblCountBatchDesc.Text = "- Corrections in Batch";
			lblCountVerifyDesc.AutoSize = true;
			lblCountVerifyDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblCountVerifyDesc.Location = new System.Drawing.Point(56, 113);
			lblCountVerifyDesc.Name = "lblCountVerifyDesc";
			lblCountVerifyDesc.Size = new System.Drawing.Size(168, 13);
			lblCountVerifyDesc.TabIndex = 3;
			lblCountVerifyDesc.Text = "- Verified (Is Valid is W or Y)";
			lblCountRemainDesc.AutoSize = true;
			lblCountRemainDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblCountRemainDesc.Location = new System.Drawing.Point(56, 35);
			lblCountRemainDesc.Name = "lblCountRemainDesc";
			lblCountRemainDesc.Size = new System.Drawing.Size(142, 13);
			lblCountRemainDesc.TabIndex = 4;
			lblCountRemainDesc.Text = "- Corrections Remaining";
			lblCountVerify.AutoSize = true;
			lblCountVerify.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblCountVerify.Location = new System.Drawing.Point(8, 113);
			lblCountVerify.Name = "lblCountVerify";
			lblCountVerify.Size = new System.Drawing.Size(32, 13);
			lblCountVerify.TabIndex = 5;
			lblCountVerify.Text = "TBD";
			lblCountTotal.AutoSize = true;
			lblCountTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblCountTotal.Location = new System.Drawing.Point(8, 61);
			lblCountTotal.Name = "lblCountTotal";
			lblCountTotal.Size = new System.Drawing.Size(32, 13);
			lblCountTotal.TabIndex = 6;
			lblCountTotal.Text = "TBD";
			lblCountBatch.AutoSize = true;
			lblCountBatch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblCountBatch.Location = new System.Drawing.Point(8, 9);
			lblCountBatch.Name = "lblCountBatch";
			lblCountBatch.Size = new System.Drawing.Size(32, 13);
			lblCountBatch.TabIndex = 7;
			lblCountBatch.Text = "TBD";
			lblCountRemain.AutoSize = true;
			lblCountRemain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblCountRemain.Location = new System.Drawing.Point(9, 35);
			lblCountRemain.Name = "lblCountRemain";
			lblCountRemain.Size = new System.Drawing.Size(32, 13);
			lblCountRemain.TabIndex = 8;
			lblCountRemain.Text = "TBD";
			lblFileLocationCIHI.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			lblFileLocationCIHI.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			lblFileLocationCIHI.Location = new System.Drawing.Point(8, 171);
			lblFileLocationCIHI.Name = "lblFileLocationCIHI";
			lblFileLocationCIHI.Size = new System.Drawing.Size(250, 59);
			lblFileLocationCIHI.TabIndex = 9;
			lblFileLocationCIHI.TabStop = true;
			lblFileLocationCIHI.Text = "File Location";
			lblCountInvalid.AutoSize = true;
			lblCountInvalid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblCountInvalid.Location = new System.Drawing.Point(8, 89);
			lblCountInvalid.Name = "lblCountInvalid";
			lblCountInvalid.Size = new System.Drawing.Size(32, 13);
			lblCountInvalid.TabIndex = 11;
			lblCountInvalid.Text = "TBD";
			lblCountInvalidDesc.AutoSize = true;
			lblCountInvalidDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblCountInvalidDesc.Location = new System.Drawing.Point(56, 89);
			lblCountInvalidDesc.Name = "lblCountInvalidDesc";
			lblCountInvalidDesc.Size = new System.Drawing.Size(160, 13);
			lblCountInvalidDesc.TabIndex = 10;
			lblCountInvalidDesc.Text = "- Invalid (Is Valid is E or N)";
			lblFileDescCIHI.AutoSize = true;
			lblFileDescCIHI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblFileDescCIHI.Location = new System.Drawing.Point(9, 148);
			lblFileDescCIHI.Name = "lblFileDescCIHI";
			lblFileDescCIHI.Size = new System.Drawing.Size(113, 13);
			lblFileDescCIHI.TabIndex = 14;
			lblFileDescCIHI.Text = "CIHI File Location:";
			lblFileDescMADE.AutoSize = true;
			lblFileDescMADE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblFileDescMADE.Location = new System.Drawing.Point(9, 242);
			lblFileDescMADE.Name = "lblFileDescMADE";
			lblFileDescMADE.Size = new System.Drawing.Size(123, 13);
			lblFileDescMADE.TabIndex = 16;
			lblFileDescMADE.Text = "MADE File Location:";
			lblFileLocationMADE.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			lblFileLocationMADE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			lblFileLocationMADE.Location = new System.Drawing.Point(8, 265);
			lblFileLocationMADE.Name = "lblFileLocationMADE";
			lblFileLocationMADE.Size = new System.Drawing.Size(250, 59);
			lblFileLocationMADE.TabIndex = 15;
			lblFileLocationMADE.TabStop = true;
			lblFileLocationMADE.Text = "File Location";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			base.Controls.Add(lblFileDescMADE);
			base.Controls.Add(lblFileLocationMADE);
			base.Controls.Add(lblFileDescCIHI);
			base.Controls.Add(lblCountInvalid);
			base.Controls.Add(lblCountInvalidDesc);
			base.Controls.Add(lblFileLocationCIHI);
			base.Controls.Add(lblCountRemain);
			base.Controls.Add(lblCountBatch);
			base.Controls.Add(lblCountTotal);
			base.Controls.Add(lblCountVerify);
			base.Controls.Add(lblCountRemainDesc);
			base.Controls.Add(lblCountVerifyDesc);
			base.Controls.Add(lblCountBatchDesc);
			base.Controls.Add(lblCountTotalDesc);
			base.Name = "FC_SDS_CIHI_CorrectData";
			base.Size = new System.Drawing.Size(264, 335);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
