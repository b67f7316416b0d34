/*
 * Serves as the abstract base for a batch file layout. Subclasses supply the SQL, the data sets,
 * the header step, the per-record step and the final commands. Load must run first: it fills
 * BatchDataSet and the counts. Verify then checks each row and can be stopped by Cancel, and
 * Create writes records into a cFileRecords and returns commands. Progress reaches listeners
 * through the three events.
 */
using System;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data;
using LORLANIX.Common;
using System.Collections.Generic;
using LORLANIX.Utility;
using LORLANIX.ModuleManagement;

namespace LORLANIX.FileCreate {
	public abstract class cFileLayout : IFileLayout {
		/// <summary>
		/// This value is also the multiplier that CreateCommand applies to the timeout.
		/// </summary>
		private const int DEFAULT_COMMAND_TIMEOUT_IN_MINUTES = 60;
		/// <summary>
		/// This is the backing field for VerifyRecordCount, so that its setter can refresh the file
		/// summary.
		/// </summary>
		private int verifyCount;
		public event UpdateFileStatusHandler UpdateFileStatus;
		public event UpdateRecordProgressCountHandler UpdateRecordProgressCount;
		public event UpdateRecordProgressHandler UpdateRecordProgress;

		public cFileLayout(eFileLayoutType fileLayoutType, eFileCreateType fileCreateType, ICoreController coreController, IModule module, IFileSettings fileSettings) {
			FileLayoutType = fileLayoutType;
			FileCreateType = fileCreateType;
			CoreController = coreController;
			Module = module;
			Modules = new Dictionary<eModuleID, IModule>();
			FileSettings = fileSettings;
			BatchDataSet = null;

			IsVerify = false;
			ContentRecordCount = 0;
			TotalRecordCount = 0;
			RequireVerifyCount = 0;
			VerifyRecordCount = 0;
			// The value stays -1 until Load assigns the fetched grouper count.
			GrouperCount = -1;

		}

		protected eFileCreateType FileCreateType { get; set; }
		protected ICoreController CoreController { get; set; }
		protected DataSet BatchDataSet { get; set; }
		protected IModule Module { get; set; }
		protected Dictionary<eModuleID, IModule> Modules { get; set; }
		protected IFileSettings FileSettings { get; set; }
		protected IFileElements FileElements { get; set; }

		protected bool IsVerify { get; set; }

		/// <summary>
		/// Returns the specific verify module to use based on the AppID of the specified DataRow content.  If useAppID is
		/// false, then the default assigned module is returned.
		/// </summary>
		/// <param name="useAppID">Direct to return the module specified by the AppID in the DataRow content.</param>
		/// <param name="dr">The DataRow content from the data set that is being verfiyed.</param>
		/// <returns>IModule</returns>
		private IModule GetVerifyModule(bool useAppID, DataRow dr) {
			// When per-row modules are not in use, the layout's single module is used for every
			// row.
			if (!useAppID) { return Module; }

			// If the AppID is absent from Modules, the default module is used instead. Modules
			// starts empty and the base BuildModulesList adds nothing, so a subclass has to fill
			// it.
			var moduleID = cCommonMethods.ParseEnum<eModuleID>(dr["AppID"].ToString(), eModuleID.None);
			if (Modules.ContainsKey(moduleID)) {
				return Modules[moduleID];
			}

			return Module;
		}
		/// <summary>
		/// This returns null for None; otherwise it fetches a system module and flags it for batch
		/// verify, as the factory does.
		/// </summary>
		protected virtual IModule CreatedModule(eModuleID moduleID) {
			IModule module = null;
			if (moduleID != eModuleID.None) {
				module = CoreController.GetModule(eModuleOwner.System, moduleID);
				module.IsBatchVerify = true;
			}

			return module;
		}
		protected ICommand CreateCommand(eCommandType commandType, string commandText, int commandTimeoutInMinutes = DEFAULT_COMMAND_TIMEOUT_IN_MINUTES) {
			// The timeout argument is multiplied by 60, so the default 60 passes 3600 and a value
			// of 5 passes 300.
			return new cCommand(commandType, commandText, cDataAccess.GetInstance().DatabaseName, commandTimeoutInMinutes * DEFAULT_COMMAND_TIMEOUT_IN_MINUTES);
		}
		protected virtual void BuildModulesList() { }

		protected abstract void SetFileSummary();
		protected abstract DataSet GetBatchRecordList();
		protected abstract string GetBatchRecordListSQL();
		protected abstract string GetBatchVerifyCountSQL();
		protected abstract string GetBatchGrouperCountSQL();
		protected abstract DataSet GetBatchFileContent();
		protected abstract void PreProcessFileHeader(cFileRecords fileRecords, int recordCount);
		protected abstract void CheckBatchRecordLine(long recordID, DataRow content, cFileRecords fileRecords);
		protected abstract ICommands BatchRecordCommands();

		public eFileLayoutType FileLayoutType { get; private set; }

		public int ContentRecordCount { get; protected set; }

		public int TotalRecordCount { get; protected set; }

		public int RequireVerifyCount { get; protected set; }

		/// <summary>
		/// Every assignment, including each increment during Verify, runs the subclass's
		/// SetFileSummary again.
		/// </summary>
		public int VerifyRecordCount {
			get { return this.verifyCount; }
			protected set {
				this.verifyCount = value;
				this.SetFileSummary();
			}
		}

		public int GrouperCount { get; protected set; }

		public string PreFileSummary { get; protected set; }

		public string PostFileSummary { get; protected set; }

		public bool Load() {

			BatchDataSet = GetBatchRecordList();
			// The subclass's own data set takes priority, and the SQL fetch runs only when that
			// returns null.
			if (BatchDataSet == null) { BatchDataSet = cFetchBatchRecordList.Execute(GetBatchRecordListSQL()); }
			if (BatchDataSet == null) { return false; }

			// Only the first table is counted and used anywhere in this class.
			TotalRecordCount = BatchDataSet.Tables[0].Rows.Count;
			RequireVerifyCount = cFetchBatchVerifyCount.Execute(GetBatchVerifyCountSQL(), TotalRecordCount);
			GrouperCount = cFetchBatchGrouperCount.Execute(GetBatchGrouperCountSQL());

			SetFileSummary();

			return true;
		}

		/// <summary>
		/// This returns null if Load has not produced a data set, and also when the run is
		/// cancelled.
		/// </summary>
		public IMessagesBatch Verify(Guid batchKey) {
			if (BatchDataSet == null) { return null; }

			IsVerify = true;

			var progress = 0;
			// Resetting the count to zero also refreshes the summary through the setter.
			VerifyRecordCount = 0;
			OnUpdateRecordProgressCount(RequireVerifyCount, BatchDataSet.Tables[0].Rows.Count);

			IMessagesBatch messagesBatch = new cMessagesBatch(this.FileSettings[eFileSetting.InstitutionDisplay]
				, this.FileSettings[eFileSetting.BatchYear]
				, this.FileSettings[eFileSetting.BatchPeriod]);

			foreach (DataRow dr in BatchDataSet.Tables[0].Rows) {
				// Cancel clears IsVerify between rows. The row being processed finishes first, and
				// the messages gathered so far are then discarded by returning null.
				if (!IsVerify) { return null; }

				// Per-row module selection happens only when the first table has exactly four
				// columns, which is treated as rows carrying AppID.
				var module = GetVerifyModule(BatchDataSet.Tables[0].Columns.Count == 4, dr);
				// The system and custom validity states are parsed separately from their two
				// columns.
				var verifyType = new cVerifyType(cCommonMethods.ParseEnum<eVerifyType>(dr["IsValid"].ToString(), eVerifyType.Idle), cCommonMethods.ParseEnum<eVerifyType>(dr["IsCustomValid"].ToString(), eVerifyType.Idle));
				var returnVerifyType = cBatchVerify.Execute(batchKey, module, FileSettings, messagesBatch, cCommonMethods.ParseLong(dr["RecordID"].ToString()), verifyType);

				// Only rows whose system result is neither Idle nor Delete count as verified.
				if (returnVerifyType.VerifyTypeSystem != eVerifyType.Idle
					&& returnVerifyType.VerifyTypeSystem != eVerifyType.Delete) {
					VerifyRecordCount += 1;
				}

				// Progress is reported after each row, starting at 1.
				OnUpdateRecordProgress(++progress);

			}

			IsVerify = false;

			return messagesBatch;
		
		}

		public void Cancel() {
			// This has an effect only while Verify is running; otherwise IsVerify is already
			// false.
			if (IsVerify) { IsVerify = false; }
		}

		public ICommands Create(cFileRecords fileRecords) {
			ICommands commands = null;
			var progress = 0;

			var dataSet = this.GetBatchFileContent();

			if (dataSet != null) {
				// The MHRS IAR and OCAN layouts skip ContentRecordCount and the header step, and
				// report TotalRecordCount as the total.
				if (FileLayoutType == eFileLayoutType.MHRS_IAR_File || FileLayoutType == eFileLayoutType.OCAN_File) {
					OnUpdateRecordProgressCount(VerifyRecordCount, TotalRecordCount);
				} else {
					ContentRecordCount = dataSet.Tables[0].Rows.Count;
					OnUpdateRecordProgressCount(VerifyRecordCount, dataSet.Tables[0].Rows.Count);
					// The header step runs before any row and receives the content row count.
					PreProcessFileHeader(fileRecords, dataSet.Tables[0].Rows.Count);
				}
				
				foreach (DataRow dr in dataSet.Tables[0].Rows) {
					var recordID = cCommonMethods.ParseLong(dr["RecordID"].ToString());

					CheckBatchRecordLine(recordID, dr, fileRecords);

					OnUpdateRecordProgress(++progress);

				}

				commands = BatchRecordCommands();

			} else {

				// With no content data set, these two layouts return null without writing
				// anything.
				if (FileLayoutType == eFileLayoutType.MHRS_IAR_File || FileLayoutType == eFileLayoutType.OCAN_File) {
					return commands;
				}

				// The other layouts fall back to the batch list from Load, and return null if Load
				// never filled it.
				if (BatchDataSet == null) { return null; }

				OnUpdateRecordProgressCount(VerifyRecordCount, BatchDataSet.Tables[0].Rows.Count);

				foreach (DataRow dr in BatchDataSet.Tables[0].Rows) {
					var recordID = cCommonMethods.ParseLong(dr["RecordID"].ToString());

					// In this path the content row is null, so a subclass's CheckBatchRecordLine
					// must accept null content.
					CheckBatchRecordLine(recordID, null, fileRecords);

					// File-create history is saved per record only in this fallback path, not when
					// content rows exist.
					cSaveFileCreateHistory.Execute(FileCreateType, recordID, CoreController.CoreControlDetail.User.UserID);

					OnUpdateRecordProgress(++progress);
				}

				commands = BatchRecordCommands();

			}

			return commands;
		}

		public virtual void PostCreate() { }

		protected void OnUpdateFileStatus(string status) {
			// The null-conditional invoke makes raising an event with no subscribers do nothing.
			UpdateFileStatus?.Invoke(status);
		}
		protected void OnUpdateRecordProgressCount(int verifyCount, int totalCount) {
			UpdateRecordProgressCount?.Invoke(verifyCount, totalCount);
		}
		protected void OnUpdateRecordProgress(int progress) {
			UpdateRecordProgress?.Invoke(progress);
		}
	}
}
