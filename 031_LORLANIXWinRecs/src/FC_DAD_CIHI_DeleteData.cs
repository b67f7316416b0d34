/*
 * Loads one batch of DAD deletion records into a temporary table named for the current user, shows
 * its counts, and builds the database commands that write the audit rows and purge the batch.
 * LoadBatchData must run first: it sets the controller and settings, fills the table, takes a
 * batch lock and stores the action that later releases it. Every later query, the purge and the
 * final drop all use the one BatchTempTableName that LoadBatchData sets. The caller then reads the
 * file content, runs the BatchRecordCommands list and calls DisplayCreatedFiles. Reset releases
 * the lock, drops the table and returns the panel to its empty state.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// The panel shows three counts and up to two file-location links, one for the CIHI file and
	/// one for the MADE file when one is needed.
	/// </summary>
	public class FC_DAD_CIHI_DeleteData : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components = null;

		private LinkLabel lblFileLocationCIHI;
		private Label lblFileDescCIHI;
		private Label lblFileDescMADE;
		private LinkLabel lblFileLocationMADE;
		private Label lblCountTotalDesc;
		private Label lblCountBatchDesc;
		private Label lblCountRemainDesc;
		private Label lblCountTotal;
		private Label lblCountBatch;
		private Label lblCountRemain;

		/// <summary>
		/// Initialize puts "TBD" in the count labels. The MADE labels stay hidden until
		/// LoadBatchData finds that a MADE file is needed.
		/// </summary>
		public FC_DAD_CIHI_DeleteData()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			Initialize();
			lblFileDescMADE .Visible = false;
			lblFileLocationMADE .Visible = false;

			lblFileLocationCIHI .LinkClicked += new LinkLabelLinkClickedEventHandler(lblFileLocationCIHI_LinkClicked);
			lblFileLocationMADE .LinkClicked += new LinkLabelLinkClickedEventHandler(lblFileLocationMADE_LinkClicked);
		}

		/// <summary>
		/// SyncBatchSummary returns Fail while this is false, and Reset calls ReleaseLock only when
		/// it is true, because no lock exists before a load.
		/// </summary>
		public bool BatchLoaded
		{
			get;
			private set;
		}

		public string BatchKey
		{
			get;
			private set;
		}

		public string BatchTempTableName
		{
			get;
			private set;
		}

		public DataSet BatchDataSet
		{
			get;
			private set;
		}

		public bool CreateMADE
		{
			get;
			private set;
		}

		public int CountCurrentBatch
		{
			get;
			private set;
		}

		public int CountRemain
		{
			get;
			private set;
		}

		public int CountCompleteBatch
		{
			get;
			private set;
		}

		/// <summary>
		/// This is the only count the caller can set. Both audit inserts write it as RecordCount,
		/// so set it before calling BatchRecordCommands. Initialize sets it back to 0.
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
		/// Only LoadBatchData sets this action, just after it inserts the lock.
		/// </summary>
		private Action ReleaseLock
		{
			get;
			set;
		}

		/// <summary>
		/// Initialize sets BatchKey to "", so the first call creates a GUID. Later calls keep that
		/// key until Reset clears it.
		/// </summary>
		public void SetUpBatchKey()
		{
			if(this.BatchKey.Trim().Length == 0)
				this.BatchKey = System.Guid.NewGuid().ToString();
		}

		public eLoadFile LoadBatchData(ICoreController coreController, cBatchFileSettings batchFileSettings)
		{
			this.CoreController = coreController;
			this.BatchFileSettings = batchFileSettings;

			// Ticks make each load's table name distinct. For example, user "user1" at
			// 638000000000000000 ticks gives "WR3FCuser1638000000000000000".
			this.BatchTempTableName = "WR3FC" + this.CoreController.CoreControlDetail.User.UserName + DateTime.Now.Ticks.ToString();
			this.SetBatchRecordList();

			cBatchLock.Insert(this.CoreController.CoreControlDetail.User.UserID
				, eModuleType.DAD
				, BatchFileSettings.CareType
				, BatchFileSettings.InstitutionSystem
				, BatchFileSettings.DateFrom
				, BatchFileSettings.DateTo);
			// Reset releases the lock with these values, kept here: the window's Clear empties
			// BatchFileSettings before it resets this panel.
			long userID = this.CoreController.CoreControlDetail.User.UserID, institution = BatchFileSettings.InstitutionSystem;
			string careType = BatchFileSettings.CareType, dateFrom = BatchFileSettings.DateFrom, dateTo = BatchFileSettings.DateTo;
			this.ReleaseLock = () => cBatchLock.Delete(userID, eModuleType.DAD, careType, institution, dateFrom, dateTo);

			this.SetBatchSummaryCurrent();
			this.SetBatchSummaryTotal();
			this.BatchLoaded = true;
			
			//Check if we need a MADE file (and hence need to show 2 SAVE locations)
			CreateMADE = false;
			// The province number from the user's profile decides whether a second save location
			// is needed. CreateMADE is reset to false first, so each load decides this again.
			if (cCheckMADE.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber)))
			{
				CreateMADE = true;
				lblFileDescMADE.Visible = true;
				lblFileLocationMADE.Visible = true;
			}

			return (this.SyncBatchSummary());
			
		}
		
		/// <summary>
		/// Replaces only the settings. The loaded records and counts stay as they are, and the
		/// status is worked out again from the existing data set.
		/// </summary>
		public eLoadFile SyncBatchData(cBatchFileSettings batchFileSettings)
		{
			this.BatchFileSettings = batchFileSettings;

			return (this.SyncBatchSummary());
		}

		/// <summary>
		/// The stored procedure name depends on BatchYear, and the procedure reads the temporary
		/// table filled by Delete_Load. The MADE version below differs only in the "Delete_MADE"
		/// key.
		/// </summary>
		public DataSet GetBatchFileContent()
		{
			string storedProcedureName = cGetStoredProcedureNameDAD.Execute("Delete_CIHI", BatchFileSettings.BatchYear);
			ICommand commandLoadContent = new cCommand(eCommandType.StoredProcedure, storedProcedureName, "", 3600);
			commandLoadContent.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, this.BatchTempTableName));
			commandLoadContent.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
			commandLoadContent.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));

			return cDataAccess.GetInstance().RetrieveStatement(commandLoadContent);
		}
		public DataSet GetBatchFileContentMADE()
		{
			string storedProcedureName = cGetStoredProcedureNameDAD.Execute("Delete_MADE", BatchFileSettings.BatchYear);
			ICommand commandLoadContent = new cCommand(eCommandType.StoredProcedure, storedProcedureName, "", 3600);
			commandLoadContent.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, this.BatchTempTableName));
			commandLoadContent.Parameters.Include(new cParameter("@batchYear", ParameterDirection.Input, DbType.String, 4, BatchFileSettings.BatchYear));
			commandLoadContent.Parameters.Include(new cParameter("@batchPeriod", ParameterDirection.Input, DbType.String, 2, BatchFileSettings.BatchPeriod));

			return cDataAccess.GetInstance().RetrieveStatement(commandLoadContent);
		}
		/// <summary>
		/// The order is the CIHI audit insert, then the purge, then the MADE audit insert if
		/// hasMADE is true. The purge gets the same temporary table name as the load.
		/// </summary>
		public ICommands BatchRecordCommands(bool hasMADE)
		{
			ICommands commands = new cCommands();
			commands.Include(this.CommandFileCreateAudit());
			commands.Include(this.CommandPurge());
			if (hasMADE)
				commands.Include(this.CommandFileCreateAuditMADE());
			return commands;
		}

		/// <summary>
		/// Both link labels keep the folder in Tag so that a click can open it. The message and the
		/// Explorer window appear only when the folder is not blank, and fileMADE is added even
		/// when it is empty.
		/// </summary>
		public void DisplayCreatedFiles(string fileFolder, string fileCIHI, string fileMADE)
		{
			lblFileLocationCIHI.Text = fileCIHI;
			lblFileLocationCIHI.Tag = fileFolder;
			lblFileLocationMADE.Text = fileMADE;
			lblFileLocationMADE.Tag = fileFolder;
			System.Text.StringBuilder message = new System.Text.StringBuilder();
			if (fileFolder.Trim().Length > 0)
			{
				message.AppendLine(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.FileCreated]);
				message.AppendLine(fileCIHI);
				message.AppendLine(fileMADE);
				cShowMessageWindow.Execute(eMessageType.Information, message.ToString());
				ShowFileExplorer(fileFolder);
			}
		}
		/// <summary>
		/// Safe to call before a load: ReleaseLock is skipped, and the drop does nothing while the
		/// table name is blank.
		/// </summary>
		public void Reset()
		{
			if (this.BatchLoaded)
			{
				// The lock is removed with the values LoadBatchData kept.
				this.ReleaseLock();
			}

			// The drop must come before Initialize, because Initialize blanks BatchTempTableName,
			// after which DropBatchDataTableSQL returns "" and the table would stay.
			this.DropBatchTempTableName();
			this.Initialize();
			
		}

		/// <summary>
		/// Clears all batch state and label text. Label visibility is not changed.
		/// </summary>
		private void Initialize()
		{
			this.BatchLoaded = false;
			this.BatchKey = "";
			this.BatchTempTableName = "";
			this.BatchDataSet = null;
			this.CountCurrentBatch = 0;
			this.CountRemain = 0;
			this.CountCompleteBatch = 0;
			this.BatchRecordCount = 0;

			lblCountBatch.Text = "TBD";
			lblCountRemain.Text = "TBD";
			lblCountTotal.Text = "TBD";
			lblFileLocationCIHI .Text = "";
			lblFileLocationCIHI.Tag = "";
			lblFileLocationMADE.Text = "";
			lblFileLocationMADE.Tag = "";
		}

		/// <summary>
		/// Before a load there is no data set, so this returns Fail without showing any message.
		/// </summary>
		private eLoadFile SyncBatchSummary()
		{
			if(!this.BatchLoaded)
				return(eLoadFile.Fail);

			return(this.CheckBatchRecordCount());
		}

		private void SetBatchRecordList()
		{
			//Deletions

			string storedProcedureName = cGetStoredProcedureNameDAD.Execute("Delete_Load", BatchFileSettings.BatchYear);
			cCommand commandLoadContent = new cCommand(eCommandType.StoredProcedure, storedProcedureName);
			commandLoadContent.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, this.BatchTempTableName));
			commandLoadContent.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
			commandLoadContent.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.DateFrom));
			commandLoadContent.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.DateTo));
			commandLoadContent.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.CareType));

			// Only the first table of this data set is read later, for the current batch count.
			this.BatchDataSet = cDataAccess.GetInstance().RetrieveStatement(commandLoadContent);
		}

		private void SetBatchSummaryCurrent()
		{
			// A null data set counts as 0 records, and CheckBatchRecordCount then returns Fail for
			// it.
			this.CountCurrentBatch = this.BatchDataSet == null ? 0 : this.BatchDataSet.Tables[0].Rows.Count;
			this.lblCountBatch .Text = this.CountCurrentBatch.ToString();
		}

		private void SetBatchSummaryTotal()
		{
			// If the full-count query returns no rows, the total falls back to the number of
			// records in this batch, which makes the remainder 0.
			this.CountCompleteBatch = this.CountCurrentBatch;
			string storedProcedureName = cGetStoredProcedureNameDAD.Execute("Delete_FullCount", BatchFileSettings.BatchYear);
			cCommand commandLoadContent = new cCommand(eCommandType.StoredProcedure, storedProcedureName);

			commandLoadContent.Parameters.Include(new cParameter("@institution", ParameterDirection.Input, DbType.Int32, 0, this.BatchFileSettings.InstitutionSystem));
			commandLoadContent.Parameters.Include(new cParameter("@dateFrom", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.DateFrom));
			commandLoadContent.Parameters.Include(new cParameter("@dateTo", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.DateTo));
			commandLoadContent.Parameters.Include(new cParameter("@careType", ParameterDirection.Input, DbType.String, 10, this.BatchFileSettings.CareType));

			using (DataSet data = cDataAccess.GetInstance().RetrieveStatement(commandLoadContent))
			{
				if(data != null && data.Tables[0].Rows.Count > 0)
					this.CountCompleteBatch = cCommonMethods.ParseInteger(data.Tables[0].Rows[0][0].ToString());
			}

			// For example, a total of 1200 with 999 records in the batch leaves 201 for a later
			// run.
			this.CountRemain = (this.CountCompleteBatch - this.CountCurrentBatch);

			lblCountTotal.Text = this.CountCompleteBatch.ToString();
			lblCountRemain.Text = this.CountRemain.ToString();

			// This only warns. The load goes on with whatever rows Delete_Load returned.
			if(this.CountCompleteBatch > 999)
				cShowMessageWindow.Execute(eMessageType.Warning, "There are more than the 999 maximun allowed records in this batch. This will require a re-run, after this batch is complete, to collect the remaining records.");
		}

		/// <summary>
		/// The outcomes are a null data set giving Fail, zero rows giving No after an information
		/// message, and any other count giving Yes.
		/// </summary>
		private eLoadFile CheckBatchRecordCount()
		{
			if(this.BatchDataSet == null)
				return(eLoadFile.Fail);
			else if(this.CountCurrentBatch == 0)
			{
				cShowMessageWindow.Execute(eMessageType.Information, "There are no records that match the selected criteria");
				return(eLoadFile.No);
			}
			else
				return(eLoadFile.Yes);
		}

		/// <summary>
		/// Does nothing when DropBatchDataTableSQL returns blank text, which happens when no table
		/// name is set.
		/// </summary>
		private void DropBatchTempTableName()
		{
			string sql = this.DropBatchDataTableSQL();

			if(sql.Trim().Length == 0)
				return;

			cCommand command = new cCommand(eCommandType.TextStatement, sql, "");
			cDataAccess.GetInstance().ExecuteStatement(command);
		}

		private void ShowFileExplorer(string folder)
		{
			cShowWindowsExplorer.Execute(folder);
		}

		private ICommand CommandPurge()
		{
			string storedProcedureName = cGetStoredProcedureNameDAD.Execute("PurgeCIHI", BatchFileSettings.BatchYear);

			cCommand commandWorkLists = new cCommand(eCommandType.StoredProcedure, storedProcedureName);
			commandWorkLists.Parameters.Include(new cParameter("@tableName", ParameterDirection.Input, DbType.String, 50, this.BatchTempTableName));
			// The user ID is sent as text of up to 50 characters, not as a number.
			commandWorkLists.Parameters.Include(new cParameter("@userID", ParameterDirection.Input, DbType.String, 50, this.CoreController.CoreControlDetail.User.UserID.ToString()));

			return commandWorkLists;
		}

		/// <summary>
		/// Builds one insert row as literal SQL. Numeric fields, including BatchYear, go in
		/// unquoted, and text fields go through FormatVarchar. The date comes from the server's
		/// getdate(). This row records file type DAD_CIHI_Delete and GetFileName(0).
		/// </summary>
		private ICommand CommandFileCreateAudit()
		{
			System.Text.StringBuilder sql = new System.Text.StringBuilder();

			sql.Append("insert into	AUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber],[RecordCount]) values('");
			sql.Append(System.Guid.NewGuid());
			sql.Append("',");
			sql.Append((int)eModuleType.DAD);
			sql.Append(",");
			sql.Append((int)eFileCreateType.DAD_CIHI_Delete);
			sql.Append(",");
			sql.Append("'',"); //Care Type (Blank for DAD)
			sql.Append("0,"); //IsReset
			sql.Append(this.BatchFileSettings.InstitutionSystem);
			sql.Append(",");
			sql.Append(cCommonMethods.FormatVarchar(this.BatchFileSettings.InstitutionDisplay));
			sql.Append(",");
			sql.Append(this.BatchFileSettings.BatchYear);
			sql.Append(",");
			sql.Append(cCommonMethods.FormatVarchar(this.BatchFileSettings.BatchPeriod));
			sql.Append(",");
			sql.Append(cCommonMethods.FormatVarchar(this.BatchFileSettings.DateFrom));
			sql.Append(",");
			sql.Append(cCommonMethods.FormatVarchar(this.BatchFileSettings.DateTo));
			sql.Append(",");
			sql.Append(cCommonMethods.FormatVarchar(this.BatchFileSettings.GetFileName(0)));
			sql.Append(",getdate(), ");
			sql.Append(this.CoreController.CoreControlDetail.User.UserID);
			sql.Append(",");
			sql.Append(this.BatchRecordCount);
			sql.Append(")");

			ICommand command = new cCommand(eCommandType.TextStatement, sql.ToString(), "");

			return(command);
		}
		/// <summary>
		/// Same as the CIHI audit row except for file type MADE_DAD_Delete and GetFileName(1).
		/// </summary>
		private ICommand CommandFileCreateAuditMADE()
		{
			System.Text.StringBuilder sql = new System.Text.StringBuilder();

			sql.Append("insert into	AUD_FileCreate ([AuditID],[AppType],[FileType],[CareType],[IsReSet],[InstSystem],[InstNumber],[BatchYear],[BatchPeriod],[DateFrom],[DateTo],[FileName],[CreateDate],[CoderNumber],[RecordCount]) values('");
			sql.Append(System.Guid.NewGuid());
			sql.Append("',");
			sql.Append((int)eModuleType.DAD);
			sql.Append(",");
			sql.Append((int)eFileCreateType.MADE_DAD_Delete);
			sql.Append(",");
			sql.Append("'',"); //Care Type (Blank for DAD)
			sql.Append("0,"); //IsReset
			sql.Append(this.BatchFileSettings.InstitutionSystem);
			sql.Append(",");
			sql.Append(cCommonMethods.FormatVarchar(this.BatchFileSettings.InstitutionDisplay));
			sql.Append(",");
			sql.Append(this.BatchFileSettings.BatchYear);
			sql.Append(",");
			sql.Append(cCommonMethods.FormatVarchar(this.BatchFileSettings.BatchPeriod));
			sql.Append(",");
			sql.Append(cCommonMethods.FormatVarchar(this.BatchFileSettings.DateFrom));
			sql.Append(",");
			sql.Append(cCommonMethods.FormatVarchar(this.BatchFileSettings.DateTo));
			sql.Append(",");
			sql.Append(cCommonMethods.FormatVarchar(this.BatchFileSettings.GetFileName(1)));
			sql.Append(",getdate(), ");
			sql.Append(this.CoreController.CoreControlDetail.User.UserID);
			sql.Append(",");
			sql.Append(this.BatchRecordCount);
			sql.Append(")");

			ICommand command = new cCommand(eCommandType.TextStatement, sql.ToString(), "");

			return (command);
		}

		/// <summary>
		/// Each "]" is doubled for the bracketed name, and each "'" is also doubled inside the
		/// N'...' literal. For example, "a]b'c" becomes [a]]b'c] in the drop and [a]]b''c] in the
		/// exists check.
		/// </summary>
		private string DropBatchDataTableSQL()
		{
			if(this.BatchTempTableName.Trim().Length == 0)
				return("");

			string quotedTableName = this.BatchTempTableName.Replace("]", "]]");

			System.Text.StringBuilder sql = new System.Text.StringBuilder();
			sql.Append(" if exists (select * from dbo.sysobjects where id = object_id(N'[");
			sql.Append(quotedTableName.Replace("'", "''"));
			sql.Append("]') and OBJECTPROPERTY(id, N'IsUserTable') = 1) ");
			sql.Append(" drop table [");
			sql.Append(quotedTableName);
			sql.Append("] ");

			return(sql.ToString());
		}

		/// <summary>
		/// Tag holds the folder that DisplayCreatedFiles stored. The MADE handler below works the
		/// same way.
		/// </summary>
		private void lblFileLocationCIHI_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if(this.lblFileLocationCIHI.Tag is string)
				this.ShowFileExplorer((string)this.lblFileLocationCIHI.Tag);
		}

		private void lblFileLocationMADE_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (this.lblFileLocationMADE.Tag is string)
				this.ShowFileExplorer((string)this.lblFileLocationMADE.Tag);
		}


		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Control.Dispose also disposes child controls, so the labels are freed by the base
			// call. The components container is null unless the designer adds components to it.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			lblCountTotalDesc   = new Label();
			lblCountBatchDesc   = new Label();
			lblCountRemainDesc  = new Label();
			lblCountTotal       = new Label();
			lblCountBatch       = new Label();
			lblCountRemain      = new Label();
			lblFileLocationCIHI = new LinkLabel();
			lblFileDescCIHI     = new Label();
			lblFileDescMADE     = new Label();
			lblFileLocationMADE = new LinkLabel();
			SuspendLayout();
			// 
			// lblCountTotalDesc
			// 
			lblCountTotalDesc.AutoSize                              = true;
			lblCountTotalDesc.Font                                  = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			lblCountTotalDesc.Location                              = new System.Drawing.Point(56, 61);
			lblCountTotalDesc.Name                                  = "lblCountTotalDesc";
			lblCountTotalDesc.Size                                  = new System.Drawing.Size(155, 13);
			lblCountTotalDesc.TabIndex                              = 0;
			lblCountTotalDesc.Text                                  = "- Total Deletions in Period";
			// 
			// lblCountBatchDesc
			// 
			lblCountBatchDesc.AutoSize                              = true;
			lblCountBatchDesc.Font                                  = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			lblCountBatchDesc.Location                              = new System.Drawing.Point(56, 9);
			lblCountBatchDesc.Name                                  = "lblCountBatchDesc";
			lblCountBatchDesc.Size                                  = new System.Drawing.Size(119, 13);
			lblCountBatchDesc.TabIndex                              = 2;
			lblCountBatchDesc.Text                                  = "- Deletions in Batch";
			// 
			// lblCountRemainDesc
			// 
			lblCountRemainDesc.AutoSize                             = true;
			lblCountRemainDesc.Font                                 = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			lblCountRemainDesc.Location                             = new System.Drawing.Point(56, 35);
			lblCountRemainDesc.Name                                 = "lblCountRemainDesc";
			lblCountRemainDesc.Size                                 = new System.Drawing.Size(131, 13);
			lblCountRemainDesc.TabIndex                             = 4;
			lblCountRemainDesc.Text                                 = "- Deletions Remaining";
			// 
			// lblCountTotal
			// 
			lblCountTotal.AutoSize                                  = true;
			lblCountTotal.Font                                      = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			lblCountTotal.Location                                  = new System.Drawing.Point(8, 61);
			lblCountTotal.Name                                      = "lblCountTotal";
			lblCountTotal.Size                                      = new System.Drawing.Size(32, 13);
			lblCountTotal.TabIndex                                  = 6;
			lblCountTotal.Text                                      = "TBD";
			// 
			// lblCountBatch
			// 
			lblCountBatch.AutoSize                                  = true;
			lblCountBatch.Font                                      = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			lblCountBatch.Location                                  = new System.Drawing.Point(8, 9);
			lblCountBatch.Name                                      = "lblCountBatch";
			lblCountBatch.Size                                      = new System.Drawing.Size(32, 13);
			lblCountBatch.TabIndex                                  = 7;
			lblCountBatch.Text                                      = "TBD";
			// 
			// lblCountRemain
			// 
			lblCountRemain.AutoSize                                 = true;
			lblCountRemain.Font                                     = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			lblCountRemain.Location                                 = new System.Drawing.Point(9, 35);
			lblCountRemain.Name                                     = "lblCountRemain";
			lblCountRemain.Size                                     = new System.Drawing.Size(32, 13);
			lblCountRemain.TabIndex                                 = 8;
			lblCountRemain.Text                                     = "TBD";
			// 
			// lblFileLocationCIHI
			// 
			lblFileLocationCIHI.Anchor                              = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			lblFileLocationCIHI.Font                                = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			lblFileLocationCIHI.Location                            = new System.Drawing.Point(8, 119);
			lblFileLocationCIHI.Name                                = "lblFileLocationCIHI";
			lblFileLocationCIHI.Size                                = new System.Drawing.Size(250, 59);
			lblFileLocationCIHI.TabIndex                            = 9;
			lblFileLocationCIHI.TabStop                             = true;
			lblFileLocationCIHI.Text                                = "File Location";
			// 
			// lblFileDescCIHI
			// 
			lblFileDescCIHI.AutoSize                                = true;
			lblFileDescCIHI.Font                                    = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			lblFileDescCIHI.Location                                = new System.Drawing.Point(9, 96);
			lblFileDescCIHI.Name                                    = "lblFileDescCIHI";
			lblFileDescCIHI.Size                                    = new System.Drawing.Size(113, 13);
			lblFileDescCIHI.TabIndex                                = 14;
			lblFileDescCIHI.Text                                    = "CIHI File Location:";
			// 
			// lblFileDescMADE
			// 
			lblFileDescMADE.AutoSize                                = true;
			lblFileDescMADE.Font                                    = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			lblFileDescMADE.Location                                = new System.Drawing.Point(9, 190);
			lblFileDescMADE.Name                                    = "lblFileDescMADE";
			lblFileDescMADE.Size                                    = new System.Drawing.Size(123, 13);
			lblFileDescMADE.TabIndex                                = 16;
			lblFileDescMADE.Text                                    = "MADE File Location:";
			// 
			// lblFileLocationMADE
			// 
			lblFileLocationMADE.Anchor                              = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			lblFileLocationMADE.Font                                = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			lblFileLocationMADE.Location                            = new System.Drawing.Point(8, 213);
			lblFileLocationMADE.Name                                = "lblFileLocationMADE";
			lblFileLocationMADE.Size                                = new System.Drawing.Size(250, 59);
			lblFileLocationMADE.TabIndex                            = 15;
			lblFileLocationMADE.TabStop                             = true;
			lblFileLocationMADE.Text                                = "File Location";
			// 
			// FC_DAD_CIHI_DeleteData
			// 
			AutoScaleDimensions                                     = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode                                           = System.Windows.Forms.AutoScaleMode.Font;
			BorderStyle                                             = System.Windows.Forms.BorderStyle.FixedSingle;
			Controls.Add(lblFileDescMADE);
			Controls.Add(lblFileLocationMADE);
			Controls.Add(lblFileDescCIHI);
			Controls.Add(lblFileLocationCIHI);
			Controls.Add(lblCountRemain);
			Controls.Add(lblCountBatch);
			Controls.Add(lblCountTotal);
			Controls.Add(lblCountRemainDesc);
			Controls.Add(lblCountBatchDesc);
			Controls.Add(lblCountTotalDesc);
			Name                                                    = "FC_DAD_CIHI_DeleteData";
			Size                                                    = new System.Drawing.Size(264, 287);
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}
}
