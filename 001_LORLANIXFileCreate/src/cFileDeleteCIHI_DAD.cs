/*
 * Produces the DAD delete batch file. The constructor reserves a sequence number and derives the
 * folder and file name from it. A single cFileLayoutDeleteCIHI_DAD supplies the record lines, and
 * PreProcessFileHeader adds a control header line built from the batch settings and
 * TotalRecordCount. After a successful create, UpdateFileSettings stores the reserved sequence
 * number. CheckFacilityFile only passes once an institution file has been recorded for the batch
 * year, which is the flag that cFileInstitutionCIHI_DAD.UpdateFileSettings writes.
 */
using System;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.FileCreate
{
	public class cFileDeleteCIHI_DAD : cFile
	{
		#region "properties"
		#endregion

		#region "declarations"

		#endregion

		#region "initializations"
		internal cFileDeleteCIHI_DAD(ICoreController coreController, IModule module, IFileSettings fileSettings) : base(eFileCreateType.DAD_CIHI_Delete, coreController, module, fileSettings)
		{
			FileSettings[eFileSetting.SequenceNumber] = cGetBatchSequenceNumber.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey, 3);

			CanCreateCloseFile = false;
			// Delete files go to the DAD\Delete subfolder of the profile folder, apart from the
			// DAD\Submit folder used by the institution file.
			FolderName = ProfileFolder + @"\DAD\Delete";
			FileName = cFileNameDeleteCIHI_DAD.Execute(FileSettings[eFileSetting.BatchYear], FileSettings);
			// Storing the name back into the shared settings lets the layout's audit insert record
			// it in AUD_FileCreate.
			FileSettings[eFileSetting.FileName] = FileName;
		}

		/// <summary>
		/// Builds a collection holding one layout and wires that layout's status and progress
		/// events to this file's handlers, so record-level progress reaches this object.
		/// </summary>
		protected override IFileLayouts InitializeBatchFileLayouts()
		{
			IFileLayouts result = new cFileLayouts();
			IFileLayout fileLayout = new cFileLayoutDeleteCIHI_DAD(this.FileCreateType, this.CoreController, this.Module, this.FileSettings);
			fileLayout.UpdateFileStatus += new UpdateFileStatusHandler(FileLayout_UpdateFileStatus);
			fileLayout.UpdateRecordProgress += new UpdateRecordProgressHandler(FileLayout_UpdateRecordProgress);
			fileLayout.UpdateRecordProgressCount += new UpdateRecordProgressCountHandler(FileLayout_UpdateRecordProgressCount);
			result.Include(fileLayout);
			return result;
		}

		protected override void PreProcessFileHeader()
		{
			// The period is left-padded with zeros to two digits, so "4" becomes "04", and the
			// record count is written as plain decimal text.
			FileRecords.Include(cControlHeaderDeleteCIHI_DAD.Execute(FileSettings[eFileSetting.InstitutionDisplay], FileSettings[eFileSetting.BatchYear], FileSettings[eFileSetting.BatchPeriod].PadLeft(2, '0'), TotalRecordCount.ToString()));
		}

		protected override int GetTotalBatchRecordCount()
		{
			return 0;
		}

		protected override void UpdateFileSettings()
		{
			// Deleting and then saving replaces any stored value under SequenceKey with the number
			// reserved in the constructor.
			cDeleteInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey);
			cSaveInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey, FileSettings[eFileSetting.SequenceNumber]);
		}

		public override bool CheckFacilityFile()
		{
			if (IsBatchVerifyOnly)
				return true;

			// Looks up the setting "DAD_FI_" plus the batch year, for example "DAD_FI_2018". Only
			// a value that parses to 1 lets the delete file proceed.
			if (cCommonMethods.ParseInteger(cSelectInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), "DAD_FI_" + FileSettings[eFileSetting.BatchYear])) == 1)
				return true;
			else
				return false;
		}

		public override bool Verify(Guid batchKey)
		{
			// Every branch returns true, so the outcome is carried only by CanCreateFile: Verify
			// for verify-only batches, NoElements when there are no layouts, and Yes otherwise.
			if (IsBatchVerifyOnly)
			{
				this.CanCreateFile = eCanCreateFile.Verify;
				return true;
			}
			else if (FileLayouts == null || FileLayouts.Count == 0)
				this.CanCreateFile = eCanCreateFile.NoElements;
			else
				this.CanCreateFile = eCanCreateFile.Yes;

			return true;
		}

		#endregion

		#region "properties [public]"
		#endregion

		#region "methods [public]"
		#endregion

		#region "methods [private]"

		#endregion
	}
}
