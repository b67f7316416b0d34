/*
 * Drives creation of a delete batch file for one institution. The constructor reserves a sequence
 * number and derives the folder and file name. InitializeBatchFileLayouts attaches a single delete
 * layout whose events feed this file's progress handlers, and PreProcessFileHeader writes a
 * control header carrying the total record count. The file can be created only after an
 * institution file for the batch year has been recorded, and UpdateFileSettings stores the
 * sequence number afterwards.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.FileCreate
{
	public class cFileDeleteCIHI_SDS : cFile
	{
		#region "Constructors"
		internal cFileDeleteCIHI_SDS(ICoreController coreController, IModule module, IFileSettings fileSettings) : base(eFileCreateType.SDS_CIHI_Delete, coreController, module, fileSettings)
		{
			// This must run before the file name is built, because cFileNameDeleteCIHI_SDS appends
			// the SequenceNumber setting.
			FileSettings[eFileSetting.SequenceNumber] = cGetBatchSequenceNumber.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey, 3);

			CanCreateCloseFile = false;

			FolderName = ProfileFolder + "\\SDS\\Delete";
			FileName = cFileNameDeleteCIHI_SDS.Execute(FileSettings[eFileSetting.BatchYear], FileSettings);
		}
		#endregion
		
		#region "Protected Methods"
		protected override IFileLayouts InitializeBatchFileLayouts()
		{
			cFileLayouts fileLayouts = new cFileLayouts();

			IFileLayout fileLayoutDelete = new cFileLayoutDeleteCIHI_SDS(FileCreateType, CoreController, Module, FileSettings);
			fileLayoutDelete.UpdateFileStatus += new UpdateFileStatusHandler(FileLayout_UpdateFileStatus);
			fileLayoutDelete.UpdateRecordProgress += new UpdateRecordProgressHandler(FileLayout_UpdateRecordProgress);
			fileLayoutDelete.UpdateRecordProgressCount += new UpdateRecordProgressCountHandler(FileLayout_UpdateRecordProgressCount);
			((IFileLayouts)fileLayouts).Include(fileLayoutDelete);

			return fileLayouts;
		}

		protected override void PreProcessFileHeader()
		{
			// The period is zero-padded to two characters here, while the institution display
			// value and the year are passed unchanged.
			FileRecords.Include(cControlHeaderDeleteCIHI_SDS.Execute(FileSettings[eFileSetting.InstitutionDisplay], FileSettings[eFileSetting.BatchYear], FileSettings[eFileSetting.BatchPeriod].PadLeft(2, '0'), TotalRecordCount.ToString()));
		}
		
		protected override int GetTotalBatchRecordCount()
		{
			return 0;
		}
		
		protected override void UpdateFileSettings()
		{
			// Deleting and then saving replaces whatever value was stored under SequenceKey with
			// the number used for this file.
			cDeleteInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey);

			cSaveInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey, FileSettings[eFileSetting.SequenceNumber]);
		}

		public override bool CheckFacilityFile()
		{
			if (IsBatchVerifyOnly)
				return true;

			// Reads the "SDS_FI_<year>" flag that cFileInstitutionCIHI_SDS.UpdateFileSettings sets
			// to "1"; any value that does not parse to 1 returns false and blocks the delete file.
			if (cCommonMethods.ParseInteger(cSelectInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), "SDS_FI_" + FileSettings[eFileSetting.BatchYear])) == 1)
				return true;
			else
				return false;
		}

		/// <summary>
		/// The outcome goes into CanCreateFile, and the return value is true on every path.
		/// </summary>
		public override bool Verify(Guid batchKey)
		{
			if (IsBatchVerifyOnly)
			{
				CanCreateFile = eCanCreateFile.Verify;
			}
			else
			{
				if (FileLayouts == null || FileLayouts.Count == 0)
					CanCreateFile = eCanCreateFile.NoElements;
				else
					CanCreateFile = eCanCreateFile.Yes;
			}

			return true;
		}
		#endregion
	}
}
