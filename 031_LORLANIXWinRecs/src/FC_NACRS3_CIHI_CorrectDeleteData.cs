/*
 * Backs a panel that gathers NACRS correction and delete records for a chosen institution and date
 * range into two temporary tables, counts them, and builds the database commands to run once
 * submission files are written. LoadBatchData must run first. It reads an institution setting to
 * decide whether the CJRR counts apply, fills both tables through stored procedures, records a
 * batch lock and fills the summary labels. SyncBatchData and SetBatchValidCount later copy current
 * statuses from VH_Status into the correction table and recount invalid and valid rows. The
 * GetBatchFileContent methods return file contents, BatchRecordCommands returns follow-up commands
 * for the caller to run, and Reset undoes the load and clears all counts.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs {
	public partial class FC_NACRS3_CIHI_CorrectDeleteData : UserControl {
		/// <summary>
		/// Initialize runs after InitializeComponent because it writes to the designer's labels.
		/// The CJRR labels start hidden, and LoadBatchData shows them only when the institution
		/// uses the CJRR worksheet.
		/// </summary>
		public FC_NACRS3_CIHI_CorrectDeleteData() {
			InitializeComponent();
			Initialize();
			lblCountCorrectCJRRDesc.Visible = false;
			lblCountCorrectCJRR.Visible = false;
			lblCountDeleteCJRRDesc.Visible = false;
			lblCountDeleteCJRR.Visible = false;
			lblCountInvalidCJRRDesc.Visible = false;
			lblCountInvalidCJRR.Visible = false;
			lblCountVerifyCJRRDesc.Visible = false;
			lblCountVerifyCJRR.Visible = false;
			lblFileDescCJRR.Visible = false;
			lblFileLocationCJRRC.Visible = false;
			lblFileLocationCJRRD.Visible = false;
			// The link handlers open the folder stored in each label's Tag, which
			// DisplayCreatedFiles sets.
			lblFileLocationCIHI.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblFileLocationCIHI_LinkClicked);
			lblFileLocationCJRRC.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblFileLocationCJRRC_LinkClicked);
			lblFileLocationCJRRD.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblFileLocationCJRRD_LinkClicked);
		}
		/// <summary>
		/// Set true at the end of LoadBatchData. Reset releases the lock and clears the file-create
		/// record list only while this is true, and SyncBatchSummary returns Fail while it is
		/// false.
		/// </summary>
		public bool BatchLoaded { get; private set; }
		public string BatchKey { get; private set; }
		/// <summary>
		/// Names of the correction (C) and delete (D) temporary tables. An empty name makes every
		/// SQL builder here return an empty string, so the matching query or drop is skipped.
		/// </summary>
		public string BatchTempTableNameC { get; private set; }
		public string BatchTempTableNameD { get; private set; }
		/// <summary>
		/// Rows returned by the load procedures. Their row counts become CountCorrect and
		/// CountDelete, and a null set makes CheckBatchRecordCount return Fail.
		/// </summary>
		public DataSet BatchDataSetC { get; private set; }
		public DataSet BatchDataSetD { get; private set; }
		/// <summary>
		/// True only when the institution element UseWorkSheetCJRR reads exactly "1". When false,
		/// the CJRR summary and valid-count methods return at once and leave their counts as they
		/// were.
		/// </summary>
		public bool CreateCJRR { get; private set; }

		/// <summary>
		/// Counts for the whole batch. CountVerify and CountSkip come from SetBatchSummaryVerify,
		/// and CountInvalid and CountValid come from SetBatchValidCount.
		/// </summary>
		public int CountTotal { get; private set; }
		public int CountCorrect { get; private set; }
		public int CountDelete { get; private set; }
		public int CountVerify { get; private set; }
		public int CountSkip { get; private set; }
		public int CountInvalid { get; private set; }
		public int CountValid { get; private set; }

		/// <summary>
		/// CountTotalCJRR is only reset to zero. The other CJRR counts are filled by the CJRR
		/// summary and valid-count methods.
		/// </summary>
		public int CountTotalCJRR { get; private set; }
		public int CountCorrectCJRR { get; private set; }
		public int CountDeleteCJRR { get; private set; }
		public int CountInvalidCJRR { get; private set; }
		public int CountValidCJRR { get; private set; }

		/// <summary>
		/// Set by the caller and written into the RecordCount column of the three audit inserts.
		/// They must be set before BatchRecordCommands, which reads them while it builds the SQL
		/// text.
		/// </summary>
		public int BatchRecordCount { get; set; }
		public int BatchRecordCountCJRRC { get; set; }
		public int BatchRecordCountCJRRD { get; set; }

		private ICoreController CoreController { get; set; }
		private cBatchFileSettings BatchFileSettings { get; set; }
		/// <summary>
		/// Captured by LoadBatchData and called by Reset. It stays null until a load has run, and
		/// Reset only calls it while BatchLoaded is true.
		/// </summary>
		private Action ReleaseLock { get; set; }


		/// <summary>
		/// Creates a key only when the current one is blank, so repeated calls keep the same key
		/// until Initialize clears it to "".
		/// </summary>
		public void SetUpBatchKey() {
			if (BatchKey.Trim().Length == 0) {
				BatchKey = Guid.NewGuid().ToString();
			}
		}

		/// <summary>
		/// The order matters here. The CJRR flag must be set before the CJRR summaries, the
		/// settings must be stored before the table names and load procedures use them, and
		/// BatchLoaded must be true before SyncBatchSummary or that call returns Fail.
		/// </summary>
		public eLoadFile LoadBatchData(ICoreController coreController, cBatchFileSettings batchFileSettings) {

			CreateCJRR = false;
			if (cSelectInstitutionElement.Execute(batchFileSettings.InstitutionSystem, "UseWorkSheetCJRR") == "1") {
				CreateCJRR = true;
				lblCountCorrectCJRRDesc.Visible = true;
				lblCountCorrectCJRR.Visible = true;
				lblCountDeleteCJRRDesc.Visible = true;
				lblCountDeleteCJRR.Visible = true;
				lblCountInvalidCJRRDesc.Visible = true;
				lblCountInvalidCJRR.Visible = true;
				lblCountVerifyCJRRDesc.Visible = true;
				lblCountVerifyCJRR.Visible = true;
				lblFileDescCJRR.Visible = true;
				lblFileLocationCJRRC.Visible = true;
				lblFileLocationCJRRD.Visible = true;
			}

			CoreController = coreController;
			BatchFileSettings = batchFileSettings;

			// The user name plus the current tick count makes each load's table name distinct, and
			// the WR3FC and WR3FD prefixes keep the two names apart even if the tick values match.
			BatchTempTableNameC = "WR3FC" + CoreController.CoreControlDetail.User.UserName + DateTime.Now.Ticks.ToString();
			SetBatchRecordListC();

			BatchTempTableNameD = "WR3FD" + CoreController.CoreControlDetail.User.UserName + DateTime.Now.Ticks.ToString();
			SetBatchRecordListD();

			// Reset deletes this lock only when BatchLoaded is true.
			cBatchLock.Insert(CoreController.CoreControlDetail.User.UserID, eModuleType.NACRS, BatchFileSettings.CareType, BatchFileSettings.InstitutionSystem
							, BatchFileSettings.DateFrom, BatchFileSettings.DateTo);
			// Reset releases the lock with these values, kept here: the window's Clear empties
			// BatchFileSettings before it resets this panel.
			long userID = CoreController.CoreControlDetail.User.UserID, institution = BatchFileSettings.InstitutionSystem;
			string careType = BatchFileSettings.CareType, dateFrom = BatchFileSettings.DateFrom, dateTo = BatchFileSettings.DateTo;
			ReleaseLock = () => cBatchLock.Delete(userID, eModuleType.NACRS, careType, institution, dateFrom, dateTo);

			// Fills CountCorrect and CountDelete first. The CJRR summaries below query the
			// temporary tables directly and do not depend on those counts.
			SetBatchSummaryCurrent();
			SetBatchSummaryCorrectCJRR();
			SetBatchSummaryDeleteCJRR();

			// Set even when a load procedure returned null, so Reset still releases the lock and
			// drops the tables. In that case CheckBatchRecordCount returns Fail.
			BatchLoaded = true;

			return SyncBatchSummary();
		}

		/// <summary>
		/// Copies current statuses into the correction table, then redoes the verify and skip
		/// counts. If no batch is loaded, the sync SQL is empty (blank table name) and the result
		/// is Fail.
		/// </summary>
		public eLoadFile SyncBatchData(cBatchFileSettings batchFileSettings) {

			BatchFileSettings = batchFileSettings;

			SetBatchRecordSync();

			return SyncBatchSummary();
		}

		/// <summary>
		/// Syncs first so that the invalid count reads each row's current IsValid and IsCustomValid
		/// values. It then updates the CJRR valid counts, which GetBatchFileContentCJRRC depends
		/// on.
		/// </summary>
		public void SetBatchValidCount() {
			SetBatchRecordSync();

			this.CountInvalid = 0;
			string stmt = BatchSummaryInvalidSQL();
			if (stmt.Trim().Length > 0) {
				ICommand command = new cCommand(eCommandType.TextStatement, stmt, "");
				using (System.Data.DataSet dta = cDataAccess.GetInstance().RetrieveStatement(command)) {
					if (dta != null && dta.Tables[0].Rows.Count > 0) {
						this.CountInvalid = cCommonMethods.ParseInteger(dta.Tables[0].Rows[0][0].ToString());
					}
				}
			}
			// For example, 30 corrections with 6 invalid rows gives 24 valid. If EditLibrary
			// matches none of the three cases, the query has no where clause, counts every row,
			// and the result is 0.
			this.CountValid = this.CountCorrect - this.CountInvalid;

			lblCountInvalid.Text = this.CountInvalid.ToString();
			lblCountVerify.Text = this.CountValid.ToString();

			SetBatchValidCountCJRR();

		}
		/// <summary>
		/// Fetches the correction file contents from the procedure named for this batch year. The
		/// procedure reads the correction temporary table and receives the coder setting, and 3600
		/// is passed as the command's fourth argument.
		/// </summary>
		public System.Data.DataSet GetBatchFileContentC() {
			string sp = cGetStoredProcedureNameNACRS.Execute("Correct_CIHI3", BatchFileSettings.BatchYear);
			ICommand cmd = new cCommand(eCommandType.StoredProcedure, sp, "", 3600);
			cmd.Parameters.Include(new cParameter("@tableName", System.Data.ParameterDirection.Input, System.Data.DbType.String, 50, BatchTempTableNameC));
			cmd.Parameters.Include(new cParameter("@institution", System.Data.ParameterDirection.Input, System.Data.DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
			cmd.Parameters.Include(new cParameter("@batchYear", System.Data.ParameterDirection.Input, System.Data.DbType.String, 4, BatchFileSettings.BatchYear));
			cmd.Parameters.Include(new cParameter("@batchPeriod", System.Data.ParameterDirection.Input, System.Data.DbType.String, 2, BatchFileSettings.BatchPeriod));
			cmd.Parameters.Include(new cParameter("@LORLANIXCoder", System.Data.ParameterDirection.Input, System.Data.DbType.Int32, 0, BatchFileSettings.LORLANIXCoder));
			return cDataAccess.GetInstance().RetrieveStatement(cmd);
		}

		/// <summary>
		/// Fetches the delete file contents from the delete temporary table. Only the table name,
		/// batch year and batch period are passed.
		/// </summary>
		public System.Data.DataSet GetBatchFileContentD() {
			string sp = cGetStoredProcedureNameNACRS.Execute("Delete_CIHI", BatchFileSettings.BatchYear);
			ICommand cmd = new cCommand(eCommandType.StoredProcedure, sp, "", 3600);
			cmd.Parameters.Include(new cParameter("@tableName", System.Data.ParameterDirection.Input, System.Data.DbType.String, 50, BatchTempTableNameD));
			cmd.Parameters.Include(new cParameter("@batchYear", System.Data.ParameterDirection.Input, System.Data.DbType.String, 4, BatchFileSettings.BatchYear));
			cmd.Parameters.Include(new cParameter("@batchPeriod", System.Data.ParameterDirection.Input, System.Data.DbType.String, 2, BatchFileSettings.BatchPeriod));
			return cDataAccess.GetInstance().RetrieveStatement(cmd);
		}

		/// <summary>
		/// Returns null when there are no CJRR corrections, or when none are valid and LORLANIXCoder
		/// parses to false. For example, 5 CJRR corrections that are all invalid, with the coder
		/// flag false, give null. Callers must handle a null result.
		/// </summary>
		public System.Data.DataSet GetBatchFileContentCJRRC() {

			if (this.CountCorrectCJRR == 0 || (this.CountValidCJRR == 0 && !cCommonMethods.ParseBoolean(BatchFileSettings.LORLANIXCoder))) {
				return null;
			}

			string sp = cGetStoredProcedureNameNACRS.Execute("Correct_CJRR3", BatchFileSettings.BatchYear);
			ICommand cmd = new cCommand(eCommandType.StoredProcedure, sp, "", 3600);
			cmd.Parameters.Include(new cParameter("@tableName", System.Data.ParameterDirection.Input, System.Data.DbType.String, 50, BatchTempTableNameC));
			cmd.Parameters.Include(new cParameter("@institution", System.Data.ParameterDirection.Input, System.Data.DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
			cmd.Parameters.Include(new cParameter("@batchYear", System.Data.ParameterDirection.Input, System.Data.DbType.String, 4, BatchFileSettings.BatchYear));
			cmd.Parameters.Include(new cParameter("@batchPeriod", System.Data.ParameterDirection.Input, System.Data.DbType.String, 2, BatchFileSettings.BatchPeriod));
			cmd.Parameters.Include(new cParameter("@LORLANIXCoder", System.Data.ParameterDirection.Input, System.Data.DbType.Int32, 0, BatchFileSettings.LORLANIXCoder));
			return cDataAccess.GetInstance().RetrieveStatement(cmd);
		}

		/// <summary>
		/// Returns null when there are no CJRR deletes. That includes every batch where CreateCJRR
		/// was false, because the count then stays at the 0 that Initialize set.
		/// </summary>
		public System.Data.DataSet GetBatchFileContentCJRRD() {

			if (this.CountDeleteCJRR == 0) {
				return null;
			}
			string sp = cGetStoredProcedureNameNACRS.Execute("Delete_CJRR", BatchFileSettings.BatchYear);
			ICommand cmd = new cCommand(eCommandType.StoredProcedure, sp, "", 3600);
			cmd.Parameters.Include(new cParameter("@tableName", System.Data.ParameterDirection.Input, System.Data.DbType.String, 50, BatchTempTableNameD));
			return cDataAccess.GetInstance().RetrieveStatement(cmd);
		}

		/// <summary>
		/// Commands are included in this order: status update, assessment update, layout-140
		/// history, main audit row, purge. The CJRR correction status, history and audit commands
		/// follow only when hasCJRRC is true. hasCJRRD adds only a CJRR delete audit row.
		/// </summary>
		public ICommands BatchRecordCommands(bool hasCJRRC, bool hasCJRRD) {

			ICommands commands = new cCommands();
			commands.Include(this.CommandStatus());
			commands.Include(this.CommandAssessment());
			commands.Include(this.CommandFileCreateHistory());
			commands.Include(this.CommandFileCreateAudit());
			commands.Include(this.CommandPurge());

			if (hasCJRRC) {
				commands.Include(this.CommandStatusFileCJRR());
				commands.Include(this.CommandFileCreateHistoryCJRR());
				commands.Include(this.CommandFileCreateAuditCJRRC());
			}

			if (hasCJRRD) {
				commands.Include(this.CommandFileCreateAuditCJRRD());
			}
			return commands;
		}

		/// <summary>
		/// Each link label's Tag holds the folder so its click handler can open it. A blank folder
		/// only updates the labels and shows no message.
		/// </summary>
		public void DisplayCreatedFiles(string fileFolder, string fileCIHI, string fileCJRRC, string fileCJRRD) {
			lblFileLocationCIHI.Text = fileCIHI;
			lblFileLocationCIHI.Tag = fileFolder;

			lblFileLocationCJRRC.Text = fileCJRRC;
			lblFileLocationCJRRC.Tag = fileFolder;

			lblFileLocationCJRRD.Text = fileCJRRD;
			lblFileLocationCJRRD.Tag = fileFolder;

			StringBuilder sbMessage = new StringBuilder();
			// The CIHI file name is always listed. The two CJRR names are added only when they are
			// not blank, and then the folder is opened in Explorer.
			if (fileFolder.Trim().Length > 0) {
				sbMessage.AppendLine(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.FileCreated]);
				sbMessage.AppendLine(fileCIHI);
				if (fileCJRRC.Trim().Length > 0) {
					sbMessage.AppendLine(fileCJRRC);
				}
				if (fileCJRRD.Trim().Length > 0) {
					sbMessage.AppendLine(fileCJRRD);
				}
				cShowMessageWindow.Execute(eMessageType.Error, sbMessage.ToString());
				this.ShowFileExplorer(fileFolder);
			}
		}

		/// <summary>
		/// The record list is cleared and the lock released only after a real load, because both
		/// use settings captured by LoadBatchData. Dropping the tables is always attempted, but
		/// blank names produce no SQL.
		/// </summary>
		public void Reset() {

			if (this.BatchLoaded) {
				this.ClearFileCreateRecordList();
				ReleaseLock();
			}

			DropBatchTempTableName(this.BatchTempTableNameC);
			DropBatchTempTableName(this.BatchTempTableNameD);

			this.Initialize();
		}

		/// <summary>
		/// Returns every count to zero and the count and file labels to their start text. Label
		/// visibility and CreateCJRR are left unchanged.
		/// </summary>
		private void Initialize() {

			this.BatchLoaded = false;

			this.BatchKey = "";

			this.BatchTempTableNameC = "";
			this.BatchTempTableNameD = "";
			this.BatchDataSetC = null;
			this.BatchDataSetD = null;

			this.CountTotal = 0;
			this.CountTotalCJRR = 0;
			this.CountCorrect = 0;
			this.CountCorrectCJRR = 0;
			this.CountDelete = 0;
			this.CountDeleteCJRR = 0;
			this.CountVerify = 0;
			this.CountSkip = 0;
			this.CountInvalid = 0;
			this.CountInvalidCJRR = 0;
			this.CountValid = 0;
			this.CountValidCJRR = 0;

			this.BatchRecordCount = 0;
			this.BatchRecordCountCJRRC = 0;
			this.BatchRecordCountCJRRD = 0;

			lblCountTotal.Text = "TBD";
			lblCountCorrect.Text = "TBD";
			lblCountDelete.Text = "TBD";
			lblCountInvalid.Text = "TBD";
			lblCountVerify.Text = "TBD";
			lblFileLocationCIHI.Text = "";
			lblFileLocationCIHI.Tag = "";

			lblCountCorrectCJRR.Text = "TBD";
			lblCountDeleteCJRR.Text = "TBD";
			lblCountInvalidCJRR.Text = "TBD";
			lblCountVerifyCJRR.Text = "TBD";
			lblFileLocationCJRRC.Text = "";
			lblFileLocationCJRRC.Tag = "";
			lblFileLocationCJRRD.Text = "";
			lblFileLocationCJRRD.Tag = "";
		}

		/// <summary>
		/// Verify counts are computed only for a loaded batch. The result then depends only on the
		/// loaded data sets and counts.
		/// </summary>
		private eLoadFile SyncBatchSummary() {

			if (!this.BatchLoaded) {
				return eLoadFile.Fail;
			}

			SetBatchSummaryVerify();

			return this.CheckBatchRecordCount();
		}

		/// <summary>
		/// Runs the year-specific load procedure for corrections, passing the new table name with
		/// the institution, date range and care type. The returned set is kept for counting.
		/// </summary>
		private void SetBatchRecordListC() {

			string sp = cGetStoredProcedureNameNACRS.Execute("Correct_Load3", BatchFileSettings.BatchYear);
			cCommand cmd = new cCommand(eCommandType.StoredProcedure, sp);
			cmd.Parameters.Include(new cParameter("@tableName", System.Data.ParameterDirection.Input, System.Data.DbType.String, 50, BatchTempTableNameC));
			cmd.Parameters.Include(new cParameter("@institution", System.Data.ParameterDirection.Input, System.Data.DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
			cmd.Parameters.Include(new cParameter("@dateFrom", System.Data.ParameterDirection.Input, System.Data.DbType.String, 10, BatchFileSettings.DateFrom));
			cmd.Parameters.Include(new cParameter("@dateTo", System.Data.ParameterDirection.Input, System.Data.DbType.String, 10, BatchFileSettings.DateTo));
			cmd.Parameters.Include(new cParameter("@careType", System.Data.ParameterDirection.Input, System.Data.DbType.String, 10, BatchFileSettings.CareType));
			this.BatchDataSetC = cDataAccess.GetInstance().RetrieveStatement(cmd);

		}

		/// <summary>
		/// The delete-side version of SetBatchRecordListC. It uses the same filters, its own
		/// procedure, and the D table.
		/// </summary>
		private void SetBatchRecordListD() {

			string sp = cGetStoredProcedureNameNACRS.Execute("Delete_Load3", BatchFileSettings.BatchYear);
			cCommand cmd = new cCommand(eCommandType.StoredProcedure, sp);
			cmd.Parameters.Include(new cParameter("@tableName", System.Data.ParameterDirection.Input, System.Data.DbType.String, 50, BatchTempTableNameD));
			cmd.Parameters.Include(new cParameter("@institution", System.Data.ParameterDirection.Input, System.Data.DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
			cmd.Parameters.Include(new cParameter("@dateFrom", System.Data.ParameterDirection.Input, System.Data.DbType.String, 10, BatchFileSettings.DateFrom));
			cmd.Parameters.Include(new cParameter("@dateTo", System.Data.ParameterDirection.Input, System.Data.DbType.String, 10, BatchFileSettings.DateTo));
			cmd.Parameters.Include(new cParameter("@careType", System.Data.ParameterDirection.Input, System.Data.DbType.String, 10, BatchFileSettings.CareType));
			this.BatchDataSetD = cDataAccess.GetInstance().RetrieveStatement(cmd);
		}

		/// <summary>
		/// Updates the correction table in place from VH_Status and returns no rows. It does
		/// nothing when no table name is set.
		/// </summary>
		private void SetBatchRecordSync() {
			string stmt = SyncBatchDataSQL();
			if (stmt.Trim().Length == 0) {
				return;
			}
			cCommand cmd = new cCommand(eCommandType.TextStatement, stmt, "");
			cDataAccess.GetInstance().ExecuteStatement(cmd);
		}

		/// <summary>
		/// Total is corrections plus deletes. For example, 30 and 4 give 34. A load that returned no
		/// data set counts 0; CheckBatchRecordCount then returns Fail.
		/// </summary>
		private void SetBatchSummaryCurrent() {
			// Each count is the row count of the first table in the set. This assumes a non-null
			// set has at least one table.
			this.CountCorrect = this.BatchDataSetC == null ? 0 : this.BatchDataSetC.Tables[0].Rows.Count;
			this.CountDelete = this.BatchDataSetD == null ? 0 : this.BatchDataSetD.Tables[0].Rows.Count;

			this.CountTotal = this.CountCorrect + this.CountDelete;
			lblCountTotal.Text = this.CountTotal.ToString();
			lblCountCorrect.Text = this.CountCorrect.ToString();
			lblCountDelete.Text = this.CountDelete.ToString();
		}

		/// <summary>
		/// Counts CJRR corrections with a direct query on the correction table. The result is reset
		/// to 0 first, so an empty result or a blank table name shows 0.
		/// </summary>
		private void SetBatchSummaryCorrectCJRR() {

			if (!this.CreateCJRR) {
				return;
			}

			this.CountCorrectCJRR = 0;
			string stmt = BatchRecordListCJRRCSQL();
			if (stmt.Trim().Length > 0) {
				cCommand cmd = new cCommand(eCommandType.TextStatement, stmt, "");
				using (System.Data.DataSet dta = cDataAccess.GetInstance().RetrieveStatement(cmd)) {
					if (dta != null && dta.Tables[0].Rows.Count > 0) {
						this.CountCorrectCJRR = cCommonMethods.ParseInteger(dta.Tables[0].Rows[0][0].ToString());
					}
				}
			}

			lblCountCorrectCJRR.Text = this.CountCorrectCJRR.ToString();
		}

		/// <summary>
		/// Counts rows of the delete table that have a match in VH_CJRR_Deleted, and resets the
		/// count to 0 first.
		/// </summary>
		private void SetBatchSummaryDeleteCJRR() {

			if (!this.CreateCJRR) {
				return;
			}

			this.CountDeleteCJRR = 0;
			string stmt = BatchRecordListCJRRDSQL();
			if (stmt.Trim().Length > 0) {
				cCommand cmd = new cCommand(eCommandType.TextStatement, stmt, "");
				using (System.Data.DataSet dta = cDataAccess.GetInstance().RetrieveStatement(cmd)) {
					if (dta != null && dta.Tables[0].Rows.Count > 0) {
						this.CountDeleteCJRR = cCommonMethods.ParseInteger(dta.Tables[0].Rows[0][0].ToString());
					}
				}
			}

			lblCountDeleteCJRR.Text = this.CountDeleteCJRR.ToString();
		}


		/// <summary>
		/// With CompleteReVerify, every correction is verified and none are skipped. Without it,
		/// only the invalid rows are verified. For example, 30 corrections with 6 invalid rows
		/// gives CountVerify 6 and CountSkip 24.
		/// </summary>
		private void SetBatchSummaryVerify() {
			this.CountVerify = this.CountCorrect;

			if (!this.BatchFileSettings.CompleteReVerify) {
				string stmt = BatchSummaryInvalidSQL();
				if (stmt.Trim().Length > 0) {
					cCommand cmd = new cCommand(eCommandType.TextStatement, stmt, "");
					using (System.Data.DataSet dta = cDataAccess.GetInstance().RetrieveStatement(cmd)) {
						if (dta != null && dta.Tables[0].Rows.Count > 0) {
							this.CountVerify = cCommonMethods.ParseInteger(dta.Tables[0].Rows[0][0].ToString());

						}
					}
				}
			}

			this.CountSkip = this.CountCorrect - this.CountVerify;
		}


		/// <summary>
		/// The invalid query runs only when there are CJRR corrections. Otherwise both counts stay
		/// at 0, which makes GetBatchFileContentCJRRC return null.
		/// </summary>
		private void SetBatchValidCountCJRR() {
			if (!this.CreateCJRR) {
				return;
			}

			this.CountInvalidCJRR = 0;
			this.CountValidCJRR = 0;
			if (this.CountCorrectCJRR > 0) {
				string stmt = BatchSummaryInvalidCJRRSQL();
				if (stmt.Trim().Length > 0) {
					ICommand command = new cCommand(eCommandType.TextStatement, stmt, "");
					using (System.Data.DataSet dta = cDataAccess.GetInstance().RetrieveStatement(command)) {
						if (dta != null && dta.Tables[0].Rows.Count > 0) {
							this.CountInvalidCJRR = cCommonMethods.ParseInteger(dta.Tables[0].Rows[0][0].ToString());
						}
					}
				}
				// For example, 8 CJRR corrections with 3 invalid rows gives 5 valid.
				this.CountValidCJRR = this.CountCorrectCJRR - this.CountInvalidCJRR;
			}

			lblCountInvalidCJRR.Text = this.CountInvalidCJRR.ToString();
			lblCountVerifyCJRR.Text = this.CountValidCJRR.ToString();

		}

		/// <summary>
		/// A null data set means the load failed, so Fail is returned with no message. When both
		/// sets are empty, the user is told and No is returned.
		/// </summary>
		private eLoadFile CheckBatchRecordCount() {

			if (this.BatchDataSetC == null || this.BatchDataSetD == null) {
				return eLoadFile.Fail;
			}

			if (this.CountCorrect == 0 && this.CountDelete == 0) {
				cShowMessageWindow.Execute(eMessageType.Error, "There are no records that match the selected criteria");
				return eLoadFile.No;
			}

			return eLoadFile.Yes;
		}

		/// <summary>
		/// Removes the layout 140 and 160 rows for this institution, year and period. All three
		/// values are sent as parameters.
		/// </summary>
		private void ClearFileCreateRecordList() {
			string stmt = ClearFileCreateRecordListSQL();
			if (stmt.Trim().Length > 0) {
				cCommand cmd = new cCommand(eCommandType.ParameterizedQuery, stmt, "");
				cmd.Parameters.Include(new cParameter("@institution", System.Data.ParameterDirection.Input, System.Data.DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
				cmd.Parameters.Include(new cParameter("@batchYear", System.Data.ParameterDirection.Input, System.Data.DbType.String, 4, BatchFileSettings.BatchYear));
				cmd.Parameters.Include(new cParameter("@batchPeriod", System.Data.ParameterDirection.Input, System.Data.DbType.String, 2, BatchFileSettings.BatchPeriod));
				cDataAccess.GetInstance().ExecuteStatement(cmd);
			}
		}

		/// <summary>
		/// Blank names produce no SQL, so calling this after Initialize does nothing.
		/// </summary>
		private void DropBatchTempTableName(string tableName) {
			string stmt = this.DropBatchDataTableSQL(tableName);
			if (stmt.Trim().Length == 0) {
				return;
			}
			cCommand cmd = new cCommand(eCommandType.TextStatement, stmt, "");
			cDataAccess.GetInstance().ExecuteStatement(cmd);
		}

		private void ShowFileExplorer(string folder) {
			LORLANIX.WinRecs.cShowWindowsExplorer.Execute(folder);
		}

		/// <summary>
		/// Maps each joined VH_Status code to the 0, 4 or 3 values that the invalid queries test.
		/// Temporary rows with no matching VH_Status row are left unchanged by the inner join.
		/// </summary>
		private string SyncBatchDataSQL() {
			if (BatchTempTableNameC.Trim().Length == 0) {
				return "";
			}
			StringBuilder sb = new StringBuilder();
			// Traced examples: a null s.IsValid becomes 3983, matches no case, and gives 3. An
			// s.IsCustomValid of 4010 gives 0, and 3989 gives 4.
			sb.Append(" update tn set IsValid = (case isnull(s.IsValid, 3983) when 3981 then 0 when 3982 then 4 when 3985 then 4 else 3 end), ");
			sb.Append(" IsCustomValid = (case isnull(s.IsCustomValid, 3990) when 3988 then 0 when 4010 then 0 when 3989 then 4 else 3 end) ");
			sb.Append(" from [");
			// Doubling "]" keeps the name inside its bracketed identifier. For example, "a]b" is
			// written as [a]]b].
			sb.Append(this.BatchTempTableNameC.Replace("]", "]]"));
			sb.Append("] tn with (nolock) inner join VH_Status s with (nolock) on tn.RecordID = s.RecordID ");
			return sb.ToString();
		}


		/// <summary>
		/// Counts joined rows, not distinct records. A record with two matching interventions adds
		/// 2. The where tests on l1 and l2 drop rows where those left joins found nothing.
		/// </summary>
		private string BatchRecordListCJRRCSQL() {

			if (BatchTempTableNameC.Trim().Length == 0) {
				return "";
			}
			StringBuilder sb = new StringBuilder();
			sb.Append(" select count(tn.RecordID) from [");
			sb.Append(this.BatchTempTableNameC.Replace("]", "]]"));
			sb.Append("] tn with (nolock) ");
			sb.Append(" inner join VH_CJRR cj with (nolock) on tn.RecordID = cj.RecordID ");
			sb.Append(" left join NACRS_Intervention i with (nolock) on tn.RecordID = i.RecordID ");
			sb.Append(" left join ICD_Interventions10 l1 with (nolock) on i.[Code] = l1.RecordID ");
			sb.Append(" left join ICD_IntervAttStatus l2 with (nolock) on i.[StatusAttribute] = l2.RecordID ");
			sb.Append(" where left(l1.ValidateCode,5) in ('1VA53','1SQ53','1VG53','1VP53') and l2.ValidateCode <> 'A' ");
			sb.Append(" and cj.Occurrence = 1 and cj.IsCorrect = 1 ");
			return sb.ToString();
		}

		/// <summary>
		/// A single inner join, so each delete row counts once for every matching VH_CJRR_Deleted
		/// row.
		/// </summary>
		private string BatchRecordListCJRRDSQL() {

			if (BatchTempTableNameD.Trim().Length == 0) {
				return "";
			}
			StringBuilder sb = new StringBuilder();
			sb.Append(" select count(tn.RecordID) from [");
			sb.Append(this.BatchTempTableNameD.Replace("]", "]]"));
			sb.Append("] tn with (nolock) ");
			sb.Append(" inner join [VH_CJRR_Deleted] d with (nolock) on tn.RecordID = d.RecordID  ");
			return sb.ToString();
		}

		/// <summary>
		/// Counts rows marked 3 by SyncBatchDataSQL. The columns checked depend on the edit
		/// library: both columns, system only, or custom only.
		/// </summary>
		private string BatchSummaryInvalidSQL() {
			if (BatchTempTableNameC.Trim().Length == 0) {
				return "";
			}
			StringBuilder sb = new StringBuilder();
			sb.Append(" select count(RecordID) from [");
			sb.Append(this.BatchTempTableNameC.Replace("]", "]]"));
			sb.Append("] ");
			// If EditLibrary is none of these three values, no filter is added and every row is
			// counted.
			if (this.BatchFileSettings.EditLibrary == eEditLibrary.Both) {
				sb.Append(" where IsValid = 3 or IsCustomValid = 3 ");
			}
			else if (this.BatchFileSettings.EditLibrary == eEditLibrary.System) {
				sb.Append(" where IsValid = 3 ");
			}
			else if (this.BatchFileSettings.EditLibrary == eEditLibrary.Custom) {
				sb.Append(" where IsCustomValid = 3 ");
			}
			return sb.ToString();
		}

		/// <summary>
		/// Uses the same joins and filters as BatchRecordListCJRRCSQL, narrowed by the same
		/// edit-library test. This keeps the invalid count within the CJRR correction count.
		/// </summary>
		private string BatchSummaryInvalidCJRRSQL() {
			if (BatchTempTableNameC.Trim().Length == 0) {
				return "";
			}
			StringBuilder sb = new StringBuilder();
			sb.Append(" select count(tn.RecordID) from [");
			sb.Append(this.BatchTempTableNameC.Replace("]", "]]"));
			sb.Append("] tn with (nolock) ");
			sb.Append(" inner join VH_CJRR cj with (nolock) on tn.RecordID = cj.RecordID ");
			sb.Append(" left join NACRS_Intervention i with (nolock) on tn.RecordID = i.RecordID ");
			sb.Append(" left join ICD_Interventions10 l1 with (nolock) on i.[Code] = l1.RecordID ");
			sb.Append(" left join ICD_IntervAttStatus l2 with (nolock) on i.[StatusAttribute] = l2.RecordID ");
			sb.Append(" where left(l1.ValidateCode,5) in ('1VA53','1SQ53','1VG53','1VP53') and l2.ValidateCode <> 'A' ");
			sb.Append(" and cj.Occurrence = 1 and cj.IsCorrect = 1 ");
			if (this.BatchFileSettings.EditLibrary == eEditLibrary.Both) {
				sb.Append(" and (IsValid = 3 or IsCustomValid = 3) ");
			}
			else if (this.BatchFileSettings.EditLibrary == eEditLibrary.System) {
				sb.Append(" and IsValid = 3 ");
			}
			else if (this.BatchFileSettings.EditLibrary == eEditLibrary.Custom) {
				sb.Append(" and IsCustomValid = 3 ");
			}
			return sb.ToString();
		}

		/// <summary>
		/// The purge procedure receives the delete table name and the user ID as a string.
		/// </summary>
		private ICommand CommandPurge() {
			string sp = cGetStoredProcedureNameNACRS.Execute("PurgeCIHI", BatchFileSettings.BatchYear);
			cCommand cmd = new cCommand(eCommandType.StoredProcedure, sp);
			cmd.Parameters.Include(new cParameter("@tableName", System.Data.ParameterDirection.Input, System.Data.DbType.String, 50, this.BatchTempTableNameD));
			cmd.Parameters.Include(new cParameter("@userID", System.Data.ParameterDirection.Input, System.Data.DbType.String, 50, this.CoreController.CoreControlDetail.User.UserID.ToString()));
			return cmd;
		}

		/// <summary>
		/// Marks every correction record listed under layout 140 for this institution, year and
		/// period. Style 111 writes the date as yyyy/mm/dd.
		/// </summary>
		private ICommand CommandStatus() {
			StringBuilder sb = new StringBuilder();
			sb.Append(" update s set s.IsCorrect = 4013, s.FileCreateDate = convert(varchar(10), GETDATE(), 111) ");
			sb.Append(" from [VH_Status] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
			sb.Append(" where l.LayoutType = 140 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");
			cCommand cmd = new cCommand(eCommandType.ParameterizedQuery, sb.ToString(), "");
			cmd.Parameters.Include(new cParameter("@institution", System.Data.ParameterDirection.Input, System.Data.DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
			cmd.Parameters.Include(new cParameter("@batchYear", System.Data.ParameterDirection.Input, System.Data.DbType.String, 4, BatchFileSettings.BatchYear));
			cmd.Parameters.Include(new cParameter("@batchPeriod", System.Data.ParameterDirection.Input, System.Data.DbType.String, 2, BatchFileSettings.BatchPeriod));
			return cmd;
		}

		/// <summary>
		/// Sets the submission level code on the assessments of the same layout-140 records that
		/// CommandStatus updates.
		/// </summary>
		private ICommand CommandAssessment() {
			StringBuilder sb = new StringBuilder();
			sb.Append(" update a set a.SubmissionLevelCode = 3473 ");
			sb.Append(" from [NACRS_Assessment] a inner join W3_FileCreateRecordList l on a.RecordID = l.RecordID ");
			sb.Append(" where l.LayoutType = 140 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");
			cCommand cmd = new cCommand(eCommandType.ParameterizedQuery, sb.ToString(), "");
			cmd.Parameters.Include(new cParameter("@institution", System.Data.ParameterDirection.Input, System.Data.DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
			cmd.Parameters.Include(new cParameter("@batchYear", System.Data.ParameterDirection.Input, System.Data.DbType.String, 4, BatchFileSettings.BatchYear));
			cmd.Parameters.Include(new cParameter("@batchPeriod", System.Data.ParameterDirection.Input, System.Data.DbType.String, 2, BatchFileSettings.BatchPeriod));
			return cmd;
		}

		/// <summary>
		/// Only the batch year is a parameter. The user ID, institution and formatted batch period
		/// are written into the text. Style 14 cut to five characters keeps hh:mi, so 14:07:33 is
		/// stored as 14:07.
		/// </summary>
		private ICommand CommandFileCreateHistory() {
			StringBuilder sb = new StringBuilder();
			sb.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
			sb.Append(" select [RecordID], 140, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), ");
			sb.Append(CoreController.CoreControlDetail.User.UserID);
			sb.Append(" from W3_FileCreateRecordList where LayoutType = 140 and InstitutionNumber = ");
			sb.Append(BatchFileSettings.InstitutionSystem);
			sb.Append(" and BatchYear = @batchYear");
			sb.Append(" and BatchPeriod = ");
			sb.Append(cCommonMethods.FormatVarchar(BatchFileSettings.BatchPeriod));
			cCommand cmd = new cCommand(eCommandType.ParameterizedQuery, sb.ToString(), "");
			cmd.Parameters.Include(new cParameter("@batchYear", System.Data.ParameterDirection.Input, System.Data.DbType.String, 4, BatchFileSettings.BatchYear));
			return cmd;
		}

		/// <summary>
		/// Each call creates a new Guid, so each command built inserts its own audit ID. The file
		/// name comes from GetFileName(0), and the count comes from BatchRecordCount at build time.
		/// </summary>
		private ICommand CommandFileCreateAudit() {
			StringBuilder sb = new StringBuilder();
			sb.Append("insert into	AUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber],[RecordCount]) values('");
			sb.Append(Guid.NewGuid());
			sb.Append("',");
			sb.Append(30000);
			sb.Append(",");
			sb.Append(140);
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
			sb.Append(this.BatchRecordCount);
			sb.Append(")");
			cCommand cmd = new cCommand(eCommandType.ParameterizedQuery, sb.ToString(), "");
			cmd.Parameters.Include(new cParameter("@batchYear", System.Data.ParameterDirection.Input, System.Data.DbType.String, 4, BatchFileSettings.BatchYear));
			return cmd;
		}

		/// <summary>
		/// The CJRR counterpart of CommandStatus. It updates VH_CJRR rows listed under layout 160
		/// and sets both IsFile and IsCorrect.
		/// </summary>
		private ICommand CommandStatusFileCJRR() {
			StringBuilder sb = new StringBuilder();
			sb.Append(" update s set s.IsFile = 1, s.IsCorrect = 2 ");
			sb.Append(" from [VH_CJRR] s inner join W3_FileCreateRecordList l on s.RecordID = l.RecordID ");
			sb.Append(" where l.LayoutType = 160 and l.InstitutionNumber = @institution and l.BatchYear = @batchYear and l.BatchPeriod = @batchPeriod ");
			cCommand cmd = new cCommand(eCommandType.ParameterizedQuery, sb.ToString(), "");
			cmd.Parameters.Include(new cParameter("@institution", System.Data.ParameterDirection.Input, System.Data.DbType.Int32, 0, BatchFileSettings.InstitutionSystem));
			cmd.Parameters.Include(new cParameter("@batchYear", System.Data.ParameterDirection.Input, System.Data.DbType.String, 4, BatchFileSettings.BatchYear));
			cmd.Parameters.Include(new cParameter("@batchPeriod", System.Data.ParameterDirection.Input, System.Data.DbType.String, 2, BatchFileSettings.BatchPeriod));
			return cmd;
		}

		/// <summary>
		/// Matches CommandFileCreateHistory but writes type 160 for the layout-160 list.
		/// </summary>
		private ICommand CommandFileCreateHistoryCJRR() {
			StringBuilder sb = new StringBuilder();
			sb.Append(" insert into [VH_FileCreateHistory] ([RecordID],[Type],[ProcessDate],[ProcessTime],[UserID]) ");
			sb.Append(" select [RecordID], 160, convert(varchar(10), GETDATE(), 111), convert(varchar(5), GETDATE(), 14), ");
			sb.Append(CoreController.CoreControlDetail.User.UserID);
			sb.Append(" from W3_FileCreateRecordList where LayoutType = 160 and InstitutionNumber = ");
			sb.Append(BatchFileSettings.InstitutionSystem);
			sb.Append(" and BatchYear = @batchYear");
			sb.Append(" and BatchPeriod = ");
			sb.Append(cCommonMethods.FormatVarchar(BatchFileSettings.BatchPeriod));
			cCommand cmd = new cCommand(eCommandType.ParameterizedQuery, sb.ToString(), "");
			cmd.Parameters.Include(new cParameter("@batchYear", System.Data.ParameterDirection.Input, System.Data.DbType.String, 4, BatchFileSettings.BatchYear));
			return cmd;
		}

		/// <summary>
		/// The CJRR correction audit row. It uses file type 160, GetFileName(1) and
		/// BatchRecordCountCJRRC.
		/// </summary>
		private ICommand CommandFileCreateAuditCJRRC() {
			StringBuilder sb = new StringBuilder();
			sb.Append("insert into	AUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber],[RecordCount]) values('");
			sb.Append(Guid.NewGuid());
			sb.Append("',");
			sb.Append(30000);
			sb.Append(",");
			sb.Append(160);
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
			sb.Append(this.BatchRecordCountCJRRC);
			sb.Append(")");
			cCommand cmd = new cCommand(eCommandType.ParameterizedQuery, sb.ToString(), "");
			cmd.Parameters.Include(new cParameter("@batchYear", System.Data.ParameterDirection.Input, System.Data.DbType.String, 4, BatchFileSettings.BatchYear));
			return cmd;
		}

		/// <summary>
		/// The CJRR delete audit row. It uses file type 166, GetFileName(2) and
		/// BatchRecordCountCJRRD. No record-list or status command goes with it.
		/// </summary>
		private ICommand CommandFileCreateAuditCJRRD() {
			StringBuilder sb = new StringBuilder();
			sb.Append("insert into	AUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber],[RecordCount]) values('");
			sb.Append(Guid.NewGuid());
			sb.Append("',");
			sb.Append(30000);
			sb.Append(",");
			sb.Append(166);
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
			sb.Append(cCommonMethods.FormatVarchar(BatchFileSettings.GetFileName(2)));
			sb.Append(",getdate(), ");
			sb.Append(CoreController.CoreControlDetail.User.UserID);
			sb.Append(",");
			sb.Append(this.BatchRecordCountCJRRD);
			sb.Append(")");
			cCommand cmd = new cCommand(eCommandType.ParameterizedQuery, sb.ToString(), "");
			cmd.Parameters.Include(new cParameter("@batchYear", System.Data.ParameterDirection.Input, System.Data.DbType.String, 4, BatchFileSettings.BatchYear));
			return cmd;
		}

		/// <summary>
		/// Clears only layouts 140 and 160, the two layouts that the status and history commands
		/// read.
		/// </summary>
		private string ClearFileCreateRecordListSQL() {
			StringBuilder sb = new StringBuilder();
			sb.Append(" delete [dbo].[W3_FileCreateRecordList] where [LayoutType] in (140, 160) and [InstitutionNumber] = @institution and [BatchYear] = @batchYear and [BatchPeriod] = @batchPeriod");
			return sb.ToString();
		}

		private string DropBatchDataTableSQL(string tableName) {
			if (tableName.Trim().Length == 0) {
				return "";
			}
			// "]" is doubled for the bracketed identifier. Inside the N'' literal passed to
			// object_id, "'" is also doubled, so a name containing a quote stays one string.
			string quotedName = tableName.Replace("]", "]]");
			StringBuilder sb = new StringBuilder();
			sb.Append(" if exists (select * from dbo.sysobjects where id = object_id(N'[");
			sb.Append(quotedName.Replace("'", "''"));
			sb.Append("]') and OBJECTPROPERTY(id, N'IsUserTable') = 1) ");
			sb.Append(" drop table [");
			sb.Append(quotedName);
			sb.Append("] ");
			return sb.ToString();
		}

		/// <summary>
		/// The Tag holds the folder set by DisplayCreatedFiles. The same check guards all three
		/// handlers.
		/// </summary>
		private void lblFileLocationCIHI_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			if (lblFileLocationCIHI.Tag is string) {
				this.ShowFileExplorer((string)lblFileLocationCIHI.Tag);
			}
		}

		private void lblFileLocationCJRRC_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			if (lblFileLocationCJRRC.Tag is string) {
				this.ShowFileExplorer((string)lblFileLocationCJRRC.Tag);
			}
		}

		private void lblFileLocationCJRRD_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			if (lblFileLocationCJRRD.Tag is string) {
				this.ShowFileExplorer((string)lblFileLocationCJRRD.Tag);
			}
		}

	}
}
