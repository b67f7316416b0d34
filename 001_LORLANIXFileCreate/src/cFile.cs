/*
 * Base for batch export files, driven in the order Load, Verify, Create and then Close. The
 * constructor reads the settings and asks the subclass for its file layouts. Each public step then
 * loops over those layouts, summing their record counts and merging their messages, while
 * subclasses supply the header, the batch total and any extra checks. Load inserts a batch lock
 * when records are found, and Close deletes it. Layout progress events reach this object's own
 * events through the FileLayout_ handlers.
 */
using System;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.FileCreate
{
	public abstract class cFile : IFile
	{
		public event UpdateFileStatusHandler UpdateFileStatus;

		public event UpdateRecordProgressCountHandler UpdateRecordProgressCount;

		public event UpdateRecordProgressHandler UpdateRecordProgress;

		protected abstract IFileLayouts InitializeBatchFileLayouts();

		protected abstract void PreProcessFileHeader();

		protected abstract int GetTotalBatchRecordCount();

		public abstract bool CheckFacilityFile();

		internal cFile(ClassInterfaces.eFileCreateType fileCreateType,
					   ICoreController coreController,
					   IModule module,
					   IFileSettings fileSettings)
		{
			FileCreateType = fileCreateType;
			SequenceKey = fileSettings[ClassInterfaces.eFileSetting.SequenceKey];
			CoreController = coreController;
			Module = module;
			FileSettings = fileSettings;
			IsBatchVerifyOnly = cCommonMethods.ParseBoolean(fileSettings[ClassInterfaces.eFileSetting.BatchVerifyOnly]);
			IsErrorFile = cCommonMethods.ParseBoolean(fileSettings[ClassInterfaces.eFileSetting.AllowErrorFile]);

			MessagesBatch = new cMessagesBatch(fileSettings[ClassInterfaces.eFileSetting.InstitutionDisplay],
											   fileSettings[ClassInterfaces.eFileSetting.BatchYear],
											   fileSettings[ClassInterfaces.eFileSetting.BatchPeriod]);

			// This virtual call runs before the subclass constructor body. An override can use the
			// settings, controller and module assigned above, but nothing the subclass constructor
			// sets.
			FileLayouts = InitializeBatchFileLayouts();
			FileRecords = new cFileRecords();

			// Stays No until Verify, or a subclass override of it, sets a status.
			CanCreateFile = eCanCreateFile.No;
			ProfileFolder = cSelectInstitutionElement.Execute(cCommonMethods.ParseLong(FileSettings[ClassInterfaces.eFileSetting.InstitutionSystem]), "CIHIDirectory").Trim();
			FolderName = "";

			TotalRecordCount = 0;
			VerifyRecordCount = 0;
			GrouperCount = 0;

			IsVerify = false;
			VerifyFileLayout = null;
		}

		#region  Protected Fields
		protected ClassInterfaces.IFileSettings FileSettings { get; set; }

		protected string SequenceKey { get; set; }

		/// <summary>
		///  TotalRecordCount contains the total records that is being exported to file
		/// </summary>
		protected int TotalRecordCount { get; set; }

		/// <summary>
		///  VerifyRecordCount contains the total records being exported to file only after going through the verify process,
		///  i.e. how many records are in the underlying text file
		/// </summary>
		protected int VerifyRecordCount { get; set; }

		/// <summary>
		///  GrouperCount contains the total records that is stored in a grouper that are not being exported to file
		/// </summary>
		protected int GrouperCount { get; set; }

		/// <summary>
		/// IsVerify and VerifyFileLayout are set only while a layout is verifying, so that Cancel
		/// can reach the layout in progress.
		/// </summary>
		private bool IsVerify { get; set; }

		/// <summary>
		/// Allowing Errors occur only when creating Error File, i.e. it does verify against Error File for November Discharge
		/// </summary>
		private bool IsErrorFile { get; set; }

		private IFileLayout VerifyFileLayout { get; set; }
		#endregion

		/// <summary>
		/// The base Create calls this before the file is written; subclasses may override it to
		/// save different settings.
		/// </summary>
		protected virtual void UpdateFileSettings()
		{
			cUpdateBatchSettings.Execute(CoreController,
										 cCommonMethods.ParseLong(FileSettings[ClassInterfaces.eFileSetting.InstitutionSystem]),
										 FileSettings[ClassInterfaces.eFileSetting.InstitutionDisplay],
										 SequenceKey,
										 FileSettings[ClassInterfaces.eFileSetting.SequenceNumber],
										 cCommonMethods.ParseInteger(FileSettings[ClassInterfaces.eFileSetting.BatchYear]),
										 cCommonMethods.ParseInteger(FileSettings[ClassInterfaces.eFileSetting.BatchPeriod]),
										 cCommonMethods.ParseInteger(FileSettings[ClassInterfaces.eFileSetting.BatchClosed]));
		}

		/// <summary>
		/// Clean up and close
		/// </summary>
		private void PostCreate()
		{
			// Called by Create only after cCreateFile reports success.
			foreach (var fileLayout in FileLayouts)
			{
				fileLayout.PostCreate();
			}
		}

		#region  Public Properties
		public LORLANIX.ClassInterfaces.ICoreController CoreController { get; private set; }
		public ClassInterfaces.IModule Module { get; private set; }

		public LORLANIX.ClassInterfaces.eFileCreateType FileCreateType
		{
			get;
			private set;
		}

		public bool IsBatchVerifyOnly
		{
			get;
			private set;
		}

		public IMessagesBatch MessagesBatch { get; private set; }

		public IFileLayouts FileLayouts
		{
			get;
			private set;
		}

		public cFileRecords FileRecords
		{
			get;
			private set;
		}

		public eCanCreateFile CanCreateFile
		{
			get;
			set;
		}


		public bool CanCreateCloseFile
		{
			get;
			protected set;
		}

		public string ProfileFolder
		{
			get;
			protected set;
		}
		public string FolderName
		{
			get;
			protected set;
		}
		public string FileName
		{
			get;
			protected set;
		}

		public string FullPath
		{
			// Joined with a backslash, so folder "F" and name "n.txt" give "F\n.txt".
			get { return FolderName + @"\" + FileName; }
		}

		public string PreFileSummary
		{
			get
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();

				// Layouts with an empty summary are skipped, and each of the rest takes one line.
				foreach (IFileLayout fileLayout in FileLayouts)
				{
					if (fileLayout.PreFileSummary.Length > 0)
					{
						sb.AppendLine(fileLayout.PreFileSummary);
					}
				}

				return sb.ToString();
			}
		}

		public string PostFileSummary
		{
			get
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();

				foreach (IFileLayout fileLayout in FileLayouts)
				{
					if (fileLayout.PostFileSummary.Length > 0)
					{
						sb.AppendLine(fileLayout.PostFileSummary);
					}
				}

				return sb.ToString();
			}
		}
		#endregion

		public virtual bool CheckReverifyOption()
		{
			// Only the exact string "1" disables re-verify; any other value, empty included,
			// allows it.
			if (FileSettings[ClassInterfaces.eFileSetting.CompleteReVerify] == "1")
			{
				return false;
			}
			return true;
		}


		public virtual bool CheckBatchYear()
		{
			// Accepts only the exact strings "2013" through "2024"; anything else, including empty
			// or padded text, returns false.
			switch (FileSettings[ClassInterfaces.eFileSetting.BatchYear])
			{
				case "2013": return true;
				case "2023": return true;
				case "2014": return true;
				case "2024": return true;
				case "2015": return true;
				case "2016": return true;
				case "2017": return true;
				case "2018": return true;
				case "2019": return true;
				case "2020": return true;
				case "2021": return true;
				case "2022": return true;
				default: return false;
			}
		}

		public virtual bool CheckHasBatchLocks()
		{
			// A null module counts as a failed check.
			if (Module == null || !cBatchLock.CheckBatch(Module, FileSettings))
			{
				return false;
			}

			return true;
		}

		public virtual bool CheckHasBatchRecordLocks()
		{
			if (Module == null || !cRecordLock.CheckBatch(Module, FileSettings))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns false only when both dates parse and at least one of them is after the current
		/// time. If either setting is not a date, the range is accepted.
		/// </summary>
		public virtual bool CheckEarlierDateRange()
		{
			//dates found	
			if (cCommonMethods.IsDate(FileSettings[ClassInterfaces.eFileSetting.DateFrom]) && cCommonMethods.IsDate(FileSettings[ClassInterfaces.eFileSetting.DateTo]))
			{
				//too early dates
				if (DateTime.Compare(cCommonMethods.ParseDateTime(FileSettings[ClassInterfaces.eFileSetting.DateFrom]), DateTime.Now) > 0 ||
				DateTime.Compare(cCommonMethods.ParseDateTime(FileSettings[ClassInterfaces.eFileSetting.DateTo]), DateTime.Now) > 0)
				{
					return false;
				}
			}
			return true;
		}

		public virtual bool CheckRecordCount999()
		{
			return true;
		}

		public virtual bool CheckModuleAccess()
		{
			return true;
		}

		public virtual bool CheckModuleWriteAccess()
		{
			return true;
		}
		public virtual bool CheckFolderExists(string folder)
		{
			return cCheckFolderExists.Execute(folder);
		}
		public virtual bool CreateFolder(string folder)
		{
			return cCreateFolder.Execute(folder);
		}
		public virtual bool CheckFolderPermission(string folder)
		{
			return cCheckFolderPermission.Execute(this, folder);
		}

		public void SyncCounts()
		{
			// Copies the loaded total into the verified count without running Verify.
			VerifyRecordCount = TotalRecordCount;
		}

		public void Close()
		{
			// Deletes the lock that Load inserted, then closes the module.
			cBatchLock.Delete(Module, FileSettings);
			CoreController.CloseModule(Module);
		}

		/// <summary>
		/// Files can override this function to create its own load process
		/// </summary>
		/// <returns>eFileLoad</returns>
		public virtual eFileLoad Load()
		{
			// With no layouts, nothing is counted and no lock is taken.
			if (FileLayouts == null || FileLayouts.Count == 0)
			{
				return eFileLoad.No;
			}

			// Only TotalRecordCount is reset here; GrouperCount keeps adding to whatever it
			// already holds.
			TotalRecordCount = 0;
			eFileLoad fileLoad = eFileLoad.No;

			foreach (IFileLayout fileLayout in FileLayouts)
			{
				if (fileLayout.Load())
				{
					fileLoad = eFileLoad.Yes;
					TotalRecordCount += fileLayout.TotalRecordCount;
					// A negative layout grouper count counts that layout's whole total as grouped.
					if (fileLayout.GrouperCount < 0)
					{
						GrouperCount += fileLayout.TotalRecordCount;
					}
					else
					{
						GrouperCount += fileLayout.GrouperCount;
					}
				}
			}
			// CloseFile needs three things: a file that allows close files, no loaded records, and
			// a zero batch total from the subclass.
			if (CanCreateCloseFile && TotalRecordCount == 0 && GetTotalBatchRecordCount() == 0)
			{
				fileLoad = eFileLoad.CloseFile;
			}
			else if (TotalRecordCount == 0)
			{
				fileLoad = eFileLoad.No;
			}
			else
			{
				// Any mismatch reports Grouper: 10 loaded with 8 grouped gives Grouper, and 10
				// with 10 stays Yes. The lock is inserted in both cases.
				if (GrouperCount != TotalRecordCount)
				{
					fileLoad = eFileLoad.Grouper;
				}
				cBatchLock.Insert(Module, FileSettings);
			}
			return fileLoad;
		}

		/// <summary>
		/// Files can override this function to create its own verify process,
		/// i.e. Header, Summary
		/// </summary>
		/// <param name="batchKey">used as the BatchKey of the quarter's discharges that are being linked to the batch record</param>
		/// <returns>bool</returns>
		public virtual bool Verify(Guid batchKey)
		{
			if (FileLayouts == null || FileLayouts.Count == 0)
			{
				return false;
			}

			VerifyRecordCount = 0;
			MessagesBatch.Clear();
			bool doNoErrors = true;
			// Sets a provisional status, as for one record with no messages, before any layout
			// result is known.
			CanCreateFile = cSetFileCreateStatus.Execute(IsBatchVerifyOnly, 1, eMessageType.None, false, IsErrorFile); // Default to at least 1 record

			foreach (IFileLayout fileLayout in FileLayouts)
			{
				// Recorded before the layout's Verify call so that Cancel can reach the layout
				// during that call.
				IsVerify = true;
				VerifyFileLayout = fileLayout;
				if (!IsVerify)
				{
					return false;
				}
				IMessagesBatch messagesBatch = fileLayout.Verify(batchKey);
				VerifyRecordCount += fileLayout.VerifyRecordCount;
				if (messagesBatch != null)
				{
					MessagesBatch.Include(messagesBatch);
					// A major system or EMT message marks the result as failed, but the loop still
					// verifies the remaining layouts.
					if (messagesBatch.MajorMessageTypeSystem != eMessageType.None || messagesBatch.MajorMessageTypeEMT != eMessageType.None)
					{
						doNoErrors = false;
					}
				}
				IsVerify = false;
				VerifyFileLayout = null;
			}

			// The final status uses the layout count, the worst system message type, whether the
			// user is a coder and the error-file flag. It dereferences Module, so Module must not
			// be null here.
			CanCreateFile = cSetFileCreateStatus.Execute(IsBatchVerifyOnly,
														 FileLayouts.Count,
														 MessagesBatch.MajorMessageTypeSystem,
														 Module.CoreController.CoreControlDetail.User.IsLORLANIXCoder,
														 IsErrorFile);

			// True means no layout reported a major system or EMT message; CanCreateFile
			// separately records whether creation may go ahead.
			return doNoErrors;
		}

		public virtual void Cancel()
		{
			// Does nothing unless a layout is verifying at that moment.
			if (IsVerify && VerifyFileLayout != null)
			{
				IsVerify = false;
				VerifyFileLayout.Cancel();
			}
		}

		public virtual eFileCreate Create()
		{
			if (FileLayouts == null || FileLayouts.Count == 0)
			{
				return eFileCreate.No;
			}

			// Collects each layout's commands for marking records as submitted; they run only
			// after the file has been written.
			ICommands markRecordAsSubmittedCommands = new cCommands();
			// Records start empty and the subclass adds its header next, so the header is the
			// first record.
			FileRecords.Clear();
			PreProcessFileHeader();

			foreach (IFileLayout fileLayout in FileLayouts)
			{
				markRecordAsSubmittedCommands.Import(fileLayout.Create(FileRecords));
			}

			// One record or fewer means only the header was added, so no file is written.
			if (FileRecords.Count <= 1)
			{
				return eFileCreate.NoRecords;
			}
			else
			{
				// The settings are saved before cCreateFile writes the file.
				UpdateFileSettings();
				if (cCreateFile.Execute(this))
				{
					PostCreate();
					// Records are marked as submitted only after the write succeeded and
					// PostCreate ran; if the write fails, none are marked.
					cDataAccess.GetInstance().ExecuteStatements(markRecordAsSubmittedCommands);
					return eFileCreate.Yes;
				}
			}
			return eFileCreate.No;
		}

		public virtual bool CreateCloseFile()
		{
			// Base files never create a close file; subclasses override this to do so.
			return false;
		}

		#region  Event Methods
		protected void OnUpdateFileStatus(string status)
		{
			// Raised only when a handler is attached; with none, the status is dropped.
			if (UpdateFileStatus != null)
			{
				UpdateFileStatus(status);
			}
		}

		protected void OnUpdateRecordProgressCount(int verifyCount, int totalCount)
		{
			if (UpdateRecordProgressCount != null)
			{
				UpdateRecordProgressCount(verifyCount, totalCount);
			}
		}

		protected void OnUpdateRecordProgress(int progress)
		{
			if (UpdateRecordProgress != null)
			{
				UpdateRecordProgress(progress);
			}
		}
		#endregion

		#region  Handler Event Methods
		protected void FileLayout_UpdateFileStatus(string status)
		{
			// Subclasses attach these handlers to each layout's events, so layout progress reaches
			// the file's subscribers unchanged.
			OnUpdateFileStatus(status);
		}

		protected void FileLayout_UpdateRecordProgressCount(int verifyCount, int totalCount)
		{
			OnUpdateRecordProgressCount(verifyCount, totalCount);
		}

		protected void FileLayout_UpdateRecordProgress(int progress)
		{
			OnUpdateRecordProgress(progress);
		}
		#endregion
	}
}
