/*
 * Runs one correction batch from a WinForms panel, from loading the records to writing the history
 * and audit rows after a file is created. LoadBatchData must run first: it stores the settings,
 * names a per-user work table, fills BatchDataSet through the load procedure, locks the date
 * range, computes the batch counts and decides whether MADE output applies. SyncBatchData and
 * SetBatchValidCount then copy validity codes from VH_Status into the work table and recount it.
 * GetBatchFileContent, GetBatchFileContentMADE and BatchRecordCommands read that table and
 * W3_FileCreateRecordList. Reset releases the lock, drops the table and returns every count and
 * label to its starting state.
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

namespace LORLANIX.WinRecs {
	/// <summary>
	/// Hosts read the batch state through the public properties; Initialize gives them their
	/// starting values and Reset restores them.
	/// </summary>
	public class FC_DAD_CIHI_CorrectData : UserControl {

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblCountTotalDesc;
		private System.Windows.Forms.Label lblCountBatchDesc;
		private System.Windows.Forms.Label lblCountVerifyDesc;
		private System.Windows.Forms.Label lblCountRemainDesc;
		private System.Windows.Forms.Label lblCountVerify;
		private System.Windows.Forms.Label lblCountTotal;
		private System.Windows.Forms.Label lblCountBatch;
		private System.Windows.Forms.Label lblCountRemain;
		/// <summary>
		/// Its Tag holds the folder that a click opens in Explorer. DisplayCreatedFiles sets the
		/// Tag, and Initialize sets it to an empty string.
		/// </summary>
		private System.Windows.Forms.LinkLabel lblFileLocationCIHI;
		private System.Windows.Forms.Label lblCountInvalid;
		private System.Windows.Forms.Label lblCountInvalidDesc;
		private System.Windows.Forms.Label lblFileDescCIHI;
		private System.Windows.Forms.Label lblFileDescMADE;
		/// <summary>
		/// Hidden by the constructor and shown only when LoadBatchData finds that MADE output
		/// applies; Initialize does not hide it again.
		/// </summary>
		private System.Windows.Forms.LinkLabel lblFileLocationMADE;

		/// <summary>
		/// Initialize must follow InitializeComponent because it writes to the labels that
		/// InitializeComponent creates.
		/// </summary>
		public FC_DAD_CIHI_CorrectData() {
			InitializeComponent();
			Initialize();
			lblFileDescMADE.Visible = false;
			lblFileLocationMADE.Visible = false;
			lblFileLocationCIHI.LinkClicked += lblFileLocationCIHI_LinkClicked;
			lblFileLocationMADE.LinkClicked += lblFileLocationMADE_LinkClicked;
		}

		/// <summary>
		/// Set to true only at the end of LoadBatchData. It gates SyncBatchSummary and the lock
		/// release in Reset.
		/// </summary>
		public bool BatchLoaded { get; private set; }
		/// <summary>
		/// Starts as an empty string from Initialize, so the Trim in SetUpBatchKey never sees null.
		/// </summary>
		public string BatchKey { get; private set; }
		/// <summary>
		/// Stays empty until a load and again after Reset. Every SQL builder that uses this name
		/// returns an empty string while it is empty, and the callers then skip the database call.
		/// </summary>
		public string BatchTempTableName { get; private set; }
		public DataSet BatchDataSet { get; private set; }
		public bool CreateMADE { get; private set; }

		/// <summary>
		/// CountRemain = CountCompleteBatch - CountCurrentBatch, CountSkip = CountCurrentBatch -
		/// CountVerify, and CountValid = CountCurrentBatch - CountInvalid.
		/// </summary>
		public int CountCurrentBatch { get; private set; }
		public int CountRemain { get; private set; }
		public int CountCompleteBatch { get; private set; }
		public int CountVerify { get; private set; }
		public int CountSkip { get; private set; }
		public int CountInvalid { get; private set; }
		public int CountValid { get; private set; }

		/// <summary>
		/// Set by the caller and copied into the RecordCount of both audit inserts when
		/// BatchRecordCommands builds them, so it must be assigned before that call.
		/// </summary>
		public int BatchRecordCount { get; set; }

		/// <summary>
		/// Assigned only in LoadBatchData. The history, audit and file-display code reads the user
		/// and string resources from it.
		/// </summary>
		private LORLANIX.ClassInterfaces.ICoreController CoreController { get; set; }

		private cBatchFileSettings BatchFileSettings { get; set; }

		/// <summary>
		/// Null until LoadBatchData assigns it. Reset calls it only while BatchLoaded is true.
		/// </summary>
		private Action ReleaseLock { get; set; }

		/// <summary>
		/// Creates a GUID only when the key is blank, so repeated calls keep the first key.
		/// </summary>
		public void SetUpBatchKey() {
			if (this.BatchKey.Trim().Length == 0) {
				this.BatchKey = Guid.NewGuid().ToString();
			}
		}

		/// <summary>
		/// Must be the first call after construction or Reset. The other members depend on the
		/// controller, the settings and the work table name that it assigns.
		/// </summary>
		public eLoadFile LoadBatchData(LORLANIX.ClassInterfaces.ICoreController coreController, cBatchFileSettings batchFileSettings) {
			this.CoreController = coreController;
			this.BatchFileSettings = batchFileSettings;

			// The user name keeps only letters and digits, and ticks are appended so repeated
			// loads get different names. For example, user "ab-c1" gives "WR3FCabc1" followed by
			// the current tick count. A null user name adds nothing.
			this.BatchTempTableName = "WR3FC" + Regex.Replace(this.CoreController.CoreControlDetail.User.UserName ?? "", "[^A-Za-z0-9]", "") + System.DateTime.Now.Ticks.ToString();
			// Needs BatchTempTableName already set, because the name is passed to the load
			// procedure.
			this.SetBatchRecordList();

			// Lock the Date Range
			cBatchLock.Insert(this.CoreController.CoreControlDetail.User.UserID, LORLANIX.ClassInterfaces.eModuleType.DAD, this.BatchFileSettings.CareType, this.BatchFileSettings.InstitutionSystem, this.BatchFileSettings.DateFrom, this.BatchFileSettings.DateTo);
			// Reset releases the lock with these values, kept here: the window's Clear empties
			// BatchFileSettings before it resets this panel.
			long userID = this.CoreController.CoreControlDetail.User.UserID, institution = this.BatchFileSettings.InstitutionSystem;
			// The lambda captures these local copies. SyncBatchData can later replace
			// BatchFileSettings, but the delete still uses the values of the insert.
			string careType = this.BatchFileSettings.CareType, dateFrom = this.BatchFileSettings.DateFrom, dateTo = this.BatchFileSettings.DateTo;
			this.ReleaseLock = () => cBatchLock.Delete(userID, LORLANIX.ClassInterfaces.eModuleType.DAD, careType, institution, dateFrom, dateTo);

			// The current count comes first because SetBatchSummaryTotal subtracts it and also
			// falls back to it.
			this.SetBatchSummaryCurrent();
			this.SetBatchSummaryTotal();
			// Must be true before SyncBatchSummary, which otherwise returns Fail.
			this.BatchLoaded = true;

			this.CreateMADE = false;
			// Reset to false on every load, then set from the province number in the user's
			// profile. When true, the MADE labels are made visible.
			if (cCheckMADE.Execute(this.CoreController.CoreControlDetail.Profile.GetProfileElement(LORLANIX.ClassInterfaces.eProfileElement.ProvinceNumber))) {
				this.CreateMADE = true;
				this.lblFileDescMADE.Visible = true;
				this.lblFileLocationMADE.Visible = true;
			}

			// The result is Fail, No or Yes, as decided in SyncBatchSummary and
			// CheckBatchRecordCount.
			return this.SyncBatchSummary();
		}

		/// <summary>
		/// Replaces the settings, refreshes the validity codes in the work table and recounts the
		/// records to verify. Before a load, the work table name is empty, so the update is skipped
		/// and the result is Fail.
		/// </summary>
		public eLoadFile SyncBatchData(cBatchFileSettings batchFileSettings) {
			this.BatchFileSettings = batchFileSettings;
			this.SetBatchRecordSync();
			return this.SyncBatchSummary();
		}

		/// <summary>
		/// Refreshes the work table first so the invalid count reflects the current VH_Status
		/// codes.
		/// </summary>
		public void SetBatchValidCount() {
			this.SetBatchRecordSync();
			this.SetBatchSummaryValid();
		}

		/// <summary>
		/// The procedure name depends on "Correct_CIHI" and the batch year. The province parameter
		/// is the first character of InstitutionDisplay, so "X42" passes "X". The procedure reads
		/// the work table, so this must run before Reset drops it.
		/// </summary>
		public System.Data.DataSet GetBatchFileContent() {
			string spName = cGetStoredProcedureNameDAD.Execute("Correct_CIHI", this.BatchFileSettings.BatchYear);

			ICommand command = new cCommand(eCommandType.StoredProcedure, spName, "", 3600);
			command.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, this.BatchTempTableName));
			command.Parameters.Include(new cParameter("@province", ParameterDirection.Input, DbType.String, 1, cCommonMethods.Left(this.BatchFileSettings.InstitutionDisplay, 1)));
			command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
			command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.BatchFileSettings.BatchYear));
			command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, this.BatchFileSettings.BatchPeriod));
			command.Parameters.Include(new cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.LORLANIXCoder));
			return cDataAccess.GetInstance().RetrieveStatement(command);
		}

		/// <summary>
		/// Same as GetBatchFileContent, but uses the "Correct_MADE" procedure and sends no province
		/// parameter.
		/// </summary>
		public DataSet GetBatchFileContentMADE() {
			string spName = cGetStoredProcedureNameDAD.Execute("Correct_MADE", this.BatchFileSettings.BatchYear);

			ICommand command = new cCommand(eCommandType.StoredProcedure, spName, "", 3600);
			command.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, this.BatchTempTableName));
			command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
			command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.BatchFileSettings.BatchYear));
			command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, this.BatchFileSettings.BatchPeriod));
			command.Parameters.Include(new cParameter("@LORLANIXCoder", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.LORLANIXCoder));
			return cDataAccess.GetInstance().RetrieveStatement(command);
		}

		/// <summary>
		/// Only builds the commands; the caller runs them. The order is status update, history,
		/// audit, and then the MADE history and audit when hasMADE is true. The status and history
		/// commands select from W3_FileCreateRecordList, which Reset deletes, so they must run
		/// before Reset.
		/// </summary>
		public ICommands BatchRecordCommands(bool hasMADE) {
			ICommands commands = new cCommands();
			commands.Include(this.CommandStatus());
			commands.Include(this.CommandFileCreateHistory());
			commands.Include(this.CommandFileCreateAudit());
			if (hasMADE) {
				commands.Include(this.CommandFileCreateHistoryMADE());
				commands.Include(this.CommandFileCreateAuditMADE());
			}
			return commands;
		}

		/// <summary>
		/// Both links get the folder as their Tag. The message and the Explorer window appear only
		/// when the folder is not blank; otherwise only the labels change.
		/// </summary>
		public void DisplayCreatedFiles(string fileFolder, string fileCIHI, string fileMADE) {
			this.lblFileLocationCIHI.Text = fileCIHI;
			this.lblFileLocationCIHI.Tag = fileFolder;

			this.lblFileLocationMADE.Text = fileMADE;
			this.lblFileLocationMADE.Tag = fileFolder;

			StringBuilder sb = new StringBuilder();
			if (fileFolder.Trim().Length > 0) {
				sb.AppendLine(this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.FileCreated]);
				sb.AppendLine(fileCIHI);
				sb.AppendLine(fileMADE);
				cShowMessageWindow.Execute(eMessageType.Information, sb.ToString());

				this.ShowFileExplorer(fileFolder);
			}
		}

		/// <summary>
		/// The lock is deleted with the values LoadBatchData kept.
		/// </summary>
		public void Reset() {
			// The record list and lock depend on the settings and on ReleaseLock, and both exist
			// only after a load.
			if (this.BatchLoaded) {
				this.ClearFileCreateRecordList();
				this.ReleaseLock();
			}
			// Runs even when nothing was loaded. An empty table name produces empty SQL, so no
			// statement is sent.
			this.DropBatchTempTableName();

			// Must come last, because it blanks BatchTempTableName, which the drop above still
			// needs.
			this.Initialize();
		}

		/// <summary>
		/// Does no database work. CoreController, BatchFileSettings, ReleaseLock, CreateMADE and
		/// the visibility of the MADE labels are left as they were.
		/// </summary>
		private void Initialize() {
			this.BatchLoaded = false;

			this.BatchKey = "";

			this.BatchTempTableName = "";
			this.BatchDataSet = null;

			this.CountCurrentBatch = 0;
			this.CountRemain = 0;
			this.CountCompleteBatch = 0;
			this.CountVerify = 0;
			this.CountSkip = 0;
			this.CountInvalid = 0;
			this.CountValid = 0;

			this.BatchRecordCount = 0;

			this.lblCountBatch.Text = "TBD";
			this.lblCountRemain.Text = "TBD";
			this.lblCountTotal.Text = "TBD";
			this.lblCountInvalid.Text = "TBD";
			this.lblCountVerify.Text = "TBD";
			this.lblFileLocationCIHI.Text = "";
			this.lblFileLocationCIHI.Tag = "";
			this.lblFileLocationMADE.Text = "";
			this.lblFileLocationMADE.Tag = "";
		}

		/// <summary>
		/// The verify counts come before the record-count check. On a zero-record batch this shows
		/// the "no records" message and returns No.
		/// </summary>
		private eLoadFile SyncBatchSummary() {
			if (!this.BatchLoaded) {
				return eLoadFile.Fail;
			}

			this.SetBatchSummaryVerify();
			return this.CheckBatchRecordCount();
		}

		/// <summary>
		/// Passes the work table name with the institution, date range and care type. Row 0 of the
		/// returned first table counts toward CountCurrentBatch.
		/// </summary>
		private void SetBatchRecordList() {
			string spName = cGetStoredProcedureNameDAD.Execute("Correct_Load", this.BatchFileSettings.BatchYear);

			cCommand command = new cCommand(eCommandType.StoredProcedure, spName);
			command.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, this.BatchTempTableName));
			command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
			command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.DateFrom));
			command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.DateTo));
			command.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.CareType));
			this.BatchDataSet = cDataAccess.GetInstance().RetrieveStatement(command);
		}

		/// <summary>
		/// Skipped when the work table name is empty, for example before a load.
		/// </summary>
		private void SetBatchRecordSync() {
			string strSQL = this.SyncBatchDataSQL();
			if (strSQL.Trim().Length == 0) {
				return;
			}

			cCommand command = new(eCommandType.TextStatement, strSQL, "");
			cDataAccess.GetInstance().ExecuteStatement(command);
		}

		/// <summary>
		/// A null DataSet gives 0; otherwise the code expects at least one table.
		/// </summary>
		private void SetBatchSummaryCurrent() {
			this.CountCurrentBatch = (this.BatchDataSet != null) ? this.BatchDataSet.Tables[0].Rows.Count : 0;
			this.lblCountBatch.Text = this.CountCurrentBatch.ToString();
		}

		/// <summary>
		/// CountCompleteBatch keeps the current count when the full-count query returns no rows.
		/// For example, a full count of 1200 with 999 in the batch gives 201 remaining and shows
		/// the warning, because 1200 is more than 999.
		/// </summary>
		private void SetBatchSummaryTotal() {
			this.CountCompleteBatch = this.CountCurrentBatch;

			string spName = cGetStoredProcedureNameDAD.Execute("Correct_FullCount", this.BatchFileSettings.BatchYear);

			cCommand command = new(eCommandType.StoredProcedure, spName);
			command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
			command.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.DateFrom));
			command.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.DateTo));
			command.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.CareType));

			using DataSet ds = cDataAccess.GetInstance().RetrieveStatement(command);
			if ((ds != null) && (ds.Tables[0].Rows.Count > 0)) {
				// Only the first column of the first row is read.
				this.CountCompleteBatch = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
			}
			this.CountRemain = this.CountCompleteBatch - this.CountCurrentBatch;

			this.lblCountTotal.Text = this.CountCompleteBatch.ToString();
			this.lblCountRemain.Text = this.CountRemain.ToString();

			if (this.CountCompleteBatch > 999) {
				cShowMessageWindow.Execute(eMessageType.Warning, "There are more than the 999 maximun allowed records in this batch. This will require a re-run, after this batch is complete, to collect the remaining records.");
			}
		}

		/// <summary>
		/// With CompleteReVerify on, every batch record is verified and CountSkip is 0. Otherwise
		/// CountVerify becomes the invalid count. For example, 50 records with 8 marked 3 give
		/// CountVerify 8 and CountSkip 42. If the query returns no rows, CountVerify stays at 50.
		/// </summary>
		private void SetBatchSummaryVerify() {
			this.CountVerify = this.CountCurrentBatch;

			if (!this.BatchFileSettings.CompleteReVerify) {
				string strSQL = this.BatchSummaryInvalidSQL();
				if (strSQL.Trim().Length > 0) {
					cCommand command = new(eCommandType.TextStatement, strSQL, "");
					using DataSet ds = cDataAccess.GetInstance().RetrieveStatement(command);
					if ((ds != null) && (ds.Tables[0].Rows.Count > 0)) {
						this.CountVerify = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
					}
				}
			}

			this.CountSkip = this.CountCurrentBatch - this.CountVerify;
		}

		/// <summary>
		/// For example, 50 records with 8 invalid show 8 and 42. The second label, lblCountVerify,
		/// displays CountValid.
		/// </summary>
		private void SetBatchSummaryValid() {
			this.CountInvalid = 0;
			string strSQL = this.BatchSummaryInvalidSQL();
			if (strSQL.Trim().Length > 0) {
				cCommand command = new(eCommandType.TextStatement, strSQL, "");
				using DataSet ds = cDataAccess.GetInstance().RetrieveStatement(command);
				if ((ds != null) && (ds.Tables[0].Rows.Count > 0)) {
					this.CountInvalid = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
				}
			}
			this.CountValid = this.CountCurrentBatch - this.CountInvalid;

			this.lblCountInvalid.Text = this.CountInvalid.ToString();
			this.lblCountVerify.Text = this.CountValid.ToString();
		}

		/// <summary>
		/// Fail if the load produced no DataSet, No with a message when the batch is empty, and Yes
		/// otherwise.
		/// </summary>
		private eLoadFile CheckBatchRecordCount() {
			if (this.BatchDataSet == null) {
				return eLoadFile.Fail;
			}

			if (this.CountCurrentBatch == 0) {
				cShowMessageWindow.Execute(eMessageType.Information, "There are no records that match the selected criteria");

				return eLoadFile.No;
			}
			return eLoadFile.Yes;
		}

		/// <summary>
		/// Removes the list rows of both layouts, 133 and 173, for the institution, year and
		/// period, which matches what both sets of history commands select.
		/// </summary>
		private void ClearFileCreateRecordList() {
			string strSQL = this.ClearFileCreateRecordListSQL();
			if (strSQL.Trim().Length > 0) {
				cCommand command = new cCommand(eCommandType.ParameterizedQuery, strSQL, "");
				command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
				command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.BatchFileSettings.BatchYear));
				command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, this.BatchFileSettings.BatchPeriod));
				cDataAccess.GetInstance().ExecuteStatement(command);
			}
		}

		private void DropBatchTempTableName() {
			string strSQL = this.DropBatchDataTableSQL();
			if (strSQL.Trim().Length == 0) {
				return;
			}

			cCommand command = new(eCommandType.TextStatement, strSQL, "");
			cDataAccess.GetInstance().ExecuteStatement(command);
		}

		private void ShowFileExplorer(string folder) {
			cShowWindowsExplorer.Execute(folder);
		}

		/// <summary>
		/// Maps each status code to 0, 4 or 3. A null code falls through to 3. IsValid 2061 gives
		/// 0, 2062 gives 4, and any other value gives 3. IsCustomValid 2176 or 2179 gives 0, 2177
		/// gives 4, and any other value gives 3. The inner join means only work rows that have a
		/// VH_Status row are updated. BatchSummaryInvalidSQL counts the value 3.
		/// </summary>
		private string SyncBatchDataSQL() {
			if (this.BatchTempTableName.Trim().Length == 0) {
				return "";
			}

			StringBuilder sbSQL = new StringBuilder();
			sbSQL.Append(" update tn set IsValid = (case isnull(s.IsValid, 2063) when 2061 then 0 when 2062 then 4 else 3 end), ");
			sbSQL.Append(" IsCustomValid = (case isnull(s.IsCustomValid, 2178) when 2176 then 0 when 2179 then 0 when 2177 then 4 else 3 end) ");
			sbSQL.Append(" from [" + this.BatchTempTableName + "] tn with (nolock) inner join VH_Status s with (nolock) on tn.RecordID = s.RecordID ");
			return sbSQL.ToString();
		}

		private string BatchSummarySentSQL() {
			StringBuilder sbSQL = new StringBuilder();
			sbSQL.Append(" select count(r.RecordID) ");
			sbSQL.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
			sbSQL.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 10000 and (r.IsDelete is null or r.IsDelete = 0) ");
			sbSQL.Append(" and s.IsFileCreate = 2082 ");
			sbSQL.Append(" and v.InstitutionNumber = @institution and v.DischargeDate between @batFrom and @batTo ");
			return sbSQL.ToString();
		}

		private string BatchSummaryTotalSQL() {
			StringBuilder sbSQL = new StringBuilder();
			sbSQL.Append(" select count(r.RecordID) ");
			sbSQL.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
			sbSQL.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 10000 and (r.IsDelete is null or r.IsDelete = 0) ");
			sbSQL.Append(" and v.InstitutionNumber = @institution and v.DischargeDate between @batFrom and @batTo ");
			return sbSQL.ToString();
		}

		/// <summary>
		/// The filter follows EditLibrary: Both counts a 3 in either column, System counts only
		/// IsValid, and Custom counts only IsCustomValid. Any other value adds no WHERE clause, so
		/// every row is counted.
		/// </summary>
		private string BatchSummaryInvalidSQL() {
			if (this.BatchTempTableName.Trim().Length == 0) {
				return "";
			}

			StringBuilder sbSQL = new StringBuilder();
			sbSQL.Append(" select count(RecordID) from [" + this.BatchTempTableName + "] ");
			if (this.BatchFileSettings.EditLibrary == eEditLibrary.Both) {
				sbSQL.Append(" where IsValid = 3 or IsCustomValid = 3 ");
			} else if (this.BatchFileSettings.EditLibrary == eEditLibrary.System) {
				sbSQL.Append(" where IsValid = 3 ");
			} else if (this.BatchFileSettings.EditLibrary == eEditLibrary.Custom) {
				sbSQL.Append(" where IsCustomValid = 3 ");
			}
			return sbSQL.ToString();
		}

		/// <summary>
		/// Marks only the records in the layout 133 list for this institution, year and period.
		/// Style 111 writes the date as yyyy/mm/dd.
		/// </summary>
		private ICommand CommandStatus() {
			StringBuilder sbSQL = new StringBuilder();
			sbSQL.Append(" update s set s.IsCorrect = 2093, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
			sbSQL.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
			sbSQL.Append(" where l.LayoutType = 133 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");

			cCommand command = new(eCommandType.ParameterizedQuery, sbSQL.ToString(), "");
			command.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
			command.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, this.BatchFileSettings.BatchYear));
			command.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, this.BatchFileSettings.BatchPeriod));
			return command;
		}

		/// <summary>
		/// The values are inlined as literals rather than parameters. Style 14 is cut to five
		/// characters, so 14:07:33:120 becomes "14:07".
		/// </summary>
		private ICommand CommandFileCreateHistory() {
			StringBuilder sbSQL = new StringBuilder();
			sbSQL.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
			sbSQL.Append(" select [RecordID], 133,");
			sbSQL.Append(" convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), " + this.CoreController.CoreControlDetail.User.UserID.ToString());
			sbSQL.Append(" from W3_FileCreateRecordList where LayoutType = 133 and InstitutionNumber = " + this.BatchFileSettings.InstitutionSystem.ToString() + " and BatchYear = " + cCommonMethods.FormatVarchar(this.BatchFileSettings.BatchYear) + " and BatchPeriod = " + cCommonMethods.FormatVarchar(this.BatchFileSettings.BatchPeriod));
			return new cCommand(eCommandType.TextStatement, sbSQL.ToString(), "");
		}

		/// <summary>
		/// A new GUID is created each time this is built, so every command gets its own AuditID.
		/// The file name comes from GetFileName(0).
		/// </summary>
		private ICommand CommandFileCreateAudit() {
			StringBuilder sbSQL = new StringBuilder();
			sbSQL.Append("insert into	AUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber],[RecordCount]) values('" +
				Guid.NewGuid().ToString() + "'," +
				"10000," +
				"133,'',0," +
				this.BatchFileSettings.InstitutionSystem.ToString() + "," +
				cCommonMethods.FormatVarchar(this.BatchFileSettings.InstitutionDisplay) + "," +
				cCommonMethods.FormatVarchar(this.BatchFileSettings.BatchYear) + "," +
				cCommonMethods.FormatVarchar(this.BatchFileSettings.BatchPeriod) + "," +
				cCommonMethods.FormatVarchar(this.BatchFileSettings.DateFrom) + "," +
				cCommonMethods.FormatVarchar(this.BatchFileSettings.DateTo) + "," +
				cCommonMethods.FormatVarchar(this.BatchFileSettings.GetFileName(0)) + ",getdate(), " +
				this.CoreController.CoreControlDetail.User.UserID.ToString() + "," +
				this.BatchRecordCount.ToString() + ")");
			return new cCommand(eCommandType.TextStatement, sbSQL.ToString(), "");
		}

		/// <summary>
		/// The MADE counterpart of CommandFileCreateHistory, using layout 173 for both the Type
		/// value and the list filter.
		/// </summary>
		private ICommand CommandFileCreateHistoryMADE() {
			StringBuilder sbSQL = new StringBuilder();
			sbSQL.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
			sbSQL.Append(" select [RecordID], 173,");
			sbSQL.Append(" convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), " + this.CoreController.CoreControlDetail.User.UserID.ToString());
			sbSQL.Append(" from W3_FileCreateRecordList where LayoutType = 173 and InstitutionNumber = " + this.BatchFileSettings.InstitutionSystem.ToString() + " and BatchYear = " + cCommonMethods.FormatVarchar(this.BatchFileSettings.BatchYear) + " and BatchPeriod = " + cCommonMethods.FormatVarchar(this.BatchFileSettings.BatchPeriod));
			return new cCommand(eCommandType.TextStatement, sbSQL.ToString(), "");
		}

		/// <summary>
		/// The MADE audit row uses file type 173 and GetFileName(1); the other columns match
		/// CommandFileCreateAudit.
		/// </summary>
		private ICommand CommandFileCreateAuditMADE() {
			StringBuilder sbSQL = new StringBuilder();
			sbSQL.Append("insert into	AUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber],[RecordCount]) values('" +
				Guid.NewGuid().ToString() + "'," +
				"10000," +
				"173,'',0," +
				this.BatchFileSettings.InstitutionSystem.ToString() + "," +
				cCommonMethods.FormatVarchar(this.BatchFileSettings.InstitutionDisplay) + "," +
				cCommonMethods.FormatVarchar(this.BatchFileSettings.BatchYear) + "," +
				cCommonMethods.FormatVarchar(this.BatchFileSettings.BatchPeriod) + "," +
				cCommonMethods.FormatVarchar(this.BatchFileSettings.DateFrom) + "," +
				cCommonMethods.FormatVarchar(this.BatchFileSettings.DateTo) + "," +
				cCommonMethods.FormatVarchar(this.BatchFileSettings.GetFileName(1)) + ",getdate(), " +
				this.CoreController.CoreControlDetail.User.UserID.ToString() + "," +
				this.BatchRecordCount.ToString() + ")");
			return new cCommand(eCommandType.TextStatement, sbSQL.ToString(), "");
		}

		/// <summary>
		/// Parameterized; ClearFileCreateRecordList supplies the three values.
		/// </summary>
		private string ClearFileCreateRecordListSQL() {
			StringBuilder sbSQL = new StringBuilder();
			sbSQL.Append(" delete [dbo].[W3_FileCreateRecordList] where [LayoutType] in (133, 173) and [InstitutionNumber] = @institution and [BatchYear] = @batchYear and [BatchPeriod] = @batchPeriod");
			return sbSQL.ToString();
		}

		/// <summary>
		/// The existence check in sysobjects lets the drop run again, or after a load that made no
		/// table, without an error.
		/// </summary>
		private string DropBatchDataTableSQL() {
			if (this.BatchTempTableName.Trim().Length == 0) {
				return "";
			}

			StringBuilder sbSQL = new StringBuilder();
			sbSQL.Append(" if exists (select * from dbo.sysobjects where id = object_id(N'[" + this.BatchTempTableName + "]') and OBJECTPROPERTY(id, N'IsUserTable') = 1) ");
			sbSQL.Append(" drop table [" + this.BatchTempTableName + "] ");
			return sbSQL.ToString();
		}

		#region Event Handling
		/// <summary>
		/// Tag holds the folder from DisplayCreatedFiles, or the empty string from Initialize.
		/// </summary>
		private void lblFileLocationCIHI_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			if (this.lblFileLocationCIHI.Tag is string) {
				this.ShowFileExplorer((string)(this.lblFileLocationCIHI.Tag));
			}
		}

		private void lblFileLocationMADE_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			if (this.lblFileLocationMADE.Tag is string) {
				this.ShowFileExplorer((string)(this.lblFileLocationMADE.Tag));
			}
		}
		#endregion

		#region Designer Generated Code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// The labels are disposed by base.Dispose as children of Controls; components is
			// disposed only when it was created.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// This method is required for Windows Forms designer support. Do not change the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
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
			// 
			// lblCountTotalDesc
			// 
			lblCountTotalDesc.AutoSize = true;
			lblCountTotalDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblCountTotalDesc.Location = new System.Drawing.Point(56, 61);
			lblCountTotalDesc.Name = "lblCountTotalDesc";
			lblCountTotalDesc.Size = new System.Drawing.Size(166, 13);
			lblCountTotalDesc.TabIndex = 0;
			lblCountTotalDesc.Text = "- Total Corrections in Period";
			// 
			// lblCountBatchDesc
			// 
			lblCountBatchDesc.AutoSize = true;
			lblCountBatchDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblCountBatchDesc.Location = new System.Drawing.Point(56, 9);
			lblCountBatchDesc.Name = "lblCountBatchDesc";
			lblCountBatchDesc.Size = new System.Drawing.Size(130, 13);
			lblCountBatchDesc.TabIndex = 2;
			lblCountBatchDesc.Text = "- Corrections in Batch";
			// 
			// lblCountVerifyDesc
			// 
			lblCountVerifyDesc.AutoSize = true;
			lblCountVerifyDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblCountVerifyDesc.Location = new System.Drawing.Point(56, 113);
			lblCountVerifyDesc.Name = "lblCountVerifyDesc";
			lblCountVerifyDesc.Size = new System.Drawing.Size(168, 13);
			lblCountVerifyDesc.TabIndex = 3;
			lblCountVerifyDesc.Text = "- Verified (Is Valid is W or Y)";
			// 
			// lblCountRemainDesc
			// 
			lblCountRemainDesc.AutoSize = true;
			lblCountRemainDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblCountRemainDesc.Location = new System.Drawing.Point(56, 35);
			lblCountRemainDesc.Name = "lblCountRemainDesc";
			lblCountRemainDesc.Size = new System.Drawing.Size(142, 13);
			lblCountRemainDesc.TabIndex = 4;
			lblCountRemainDesc.Text = "- Corrections Remaining";
			// 
			// lblCountVerify
			// 
			lblCountVerify.AutoSize = true;
			lblCountVerify.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblCountVerify.Location = new System.Drawing.Point(8, 113);
			lblCountVerify.Name = "lblCountVerify";
			lblCountVerify.Size = new System.Drawing.Size(32, 13);
			lblCountVerify.TabIndex = 5;
			lblCountVerify.Text = "TBD";
			// 
			// lblCountTotal
			// 
			lblCountTotal.AutoSize = true;
			lblCountTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblCountTotal.Location = new System.Drawing.Point(8, 61);
			lblCountTotal.Name = "lblCountTotal";
			lblCountTotal.Size = new System.Drawing.Size(32, 13);
			lblCountTotal.TabIndex = 6;
			lblCountTotal.Text = "TBD";
			// 
			// lblCountBatch
			// 
			lblCountBatch.AutoSize = true;
			lblCountBatch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblCountBatch.Location = new System.Drawing.Point(8, 9);
			lblCountBatch.Name = "lblCountBatch";
			lblCountBatch.Size = new System.Drawing.Size(32, 13);
			lblCountBatch.TabIndex = 7;
			lblCountBatch.Text = "TBD";
			// 
			// lblCountRemain
			// 
			lblCountRemain.AutoSize = true;
			lblCountRemain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblCountRemain.Location = new System.Drawing.Point(9, 35);
			lblCountRemain.Name = "lblCountRemain";
			lblCountRemain.Size = new System.Drawing.Size(32, 13);
			lblCountRemain.TabIndex = 8;
			lblCountRemain.Text = "TBD";
			// 
			// lblFileLocationCIHI
			// 
			lblFileLocationCIHI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			lblFileLocationCIHI.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblFileLocationCIHI.Location = new System.Drawing.Point(8, 171);
			lblFileLocationCIHI.Name = "lblFileLocationCIHI";
			lblFileLocationCIHI.Size = new System.Drawing.Size(250, 59);
			lblFileLocationCIHI.TabIndex = 9;
			lblFileLocationCIHI.TabStop = true;
			lblFileLocationCIHI.Text = "File Location";
			// 
			// lblCountInvalid
			// 
			lblCountInvalid.AutoSize = true;
			lblCountInvalid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblCountInvalid.Location = new System.Drawing.Point(8, 89);
			lblCountInvalid.Name = "lblCountInvalid";
			lblCountInvalid.Size = new System.Drawing.Size(32, 13);
			lblCountInvalid.TabIndex = 11;
			lblCountInvalid.Text = "TBD";
			// 
			// lblCountInvalidDesc
			// 
			lblCountInvalidDesc.AutoSize = true;
			lblCountInvalidDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblCountInvalidDesc.Location = new System.Drawing.Point(56, 89);
			lblCountInvalidDesc.Name = "lblCountInvalidDesc";
			lblCountInvalidDesc.Size = new System.Drawing.Size(160, 13);
			lblCountInvalidDesc.TabIndex = 10;
			lblCountInvalidDesc.Text = "- Invalid (Is Valid is E or N)";
			// 
			// lblFileDescCIHI
			// 
			lblFileDescCIHI.AutoSize = true;
			lblFileDescCIHI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblFileDescCIHI.Location = new System.Drawing.Point(9, 148);
			lblFileDescCIHI.Name = "lblFileDescCIHI";
			lblFileDescCIHI.Size = new System.Drawing.Size(113, 13);
			lblFileDescCIHI.TabIndex = 14;
			lblFileDescCIHI.Text = "CIHI File Location:";
			// 
			// lblFileDescMADE
			// 
			lblFileDescMADE.AutoSize = true;
			lblFileDescMADE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblFileDescMADE.Location = new System.Drawing.Point(9, 242);
			lblFileDescMADE.Name = "lblFileDescMADE";
			lblFileDescMADE.Size = new System.Drawing.Size(123, 13);
			lblFileDescMADE.TabIndex = 16;
			lblFileDescMADE.Text = "MADE File Location:";
			// 
			// lblFileLocationMADE
			// 
			lblFileLocationMADE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			lblFileLocationMADE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblFileLocationMADE.Location = new System.Drawing.Point(8, 265);
			lblFileLocationMADE.Name = "lblFileLocationMADE";
			lblFileLocationMADE.Size = new System.Drawing.Size(250, 59);
			lblFileLocationMADE.TabIndex = 15;
			lblFileLocationMADE.TabStop = true;
			lblFileLocationMADE.Text = "File Location";
			// 
			// FC_DAD_CIHI_CorrectData
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			Controls.Add(lblFileDescMADE);
			Controls.Add(lblFileLocationMADE);
			Controls.Add(lblFileDescCIHI);
			Controls.Add(lblCountInvalid);
			Controls.Add(lblCountInvalidDesc);
			Controls.Add(lblFileLocationCIHI);
			Controls.Add(lblCountRemain);
			Controls.Add(lblCountBatch);
			Controls.Add(lblCountTotal);
			Controls.Add(lblCountVerify);
			Controls.Add(lblCountRemainDesc);
			Controls.Add(lblCountVerifyDesc);
			Controls.Add(lblCountBatchDesc);
			Controls.Add(lblCountTotalDesc);
			Name = "FC_DAD_CIHI_CorrectData";
			Size = new System.Drawing.Size(264, 335);
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
		#endregion
	}
}
