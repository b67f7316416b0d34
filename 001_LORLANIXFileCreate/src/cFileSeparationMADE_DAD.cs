/*
 * Creates a submission file that holds only a closing control header, and only when no batch
 * records match the settings. Load, Verify and Create each recount the records with
 * cGetBatchRecordCountDAD and go ahead only when the count is zero. Create then writes one header
 * with batch "01", count "000" and type "B", reports progress as one of one, and writes the file
 * through cCreateFile. The constructor gets the sequence number, disables the close-file step and
 * uses the same folder and naming as the full submit file.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.FileCreate
{	public class cFileSeparationMADE_DAD : cFile
	{
		#region Constructors

		internal cFileSeparationMADE_DAD(ICoreController coreController, IModule module, IFileSettings fileSettings) : base(eFileCreateType.MADE_DAD_Separation, coreController, module, fileSettings)
		{
			// The sequence number is stored in the settings before FileName is built, because the
			// file name includes it.
			FileSettings[eFileSetting.SequenceNumber] = cGetBatchSequenceNumber.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey, 3);
			CanCreateCloseFile = false;
			FolderName = ProfileFolder + "\\DAD\\Submit";
			FileName = cFileNameSubmitMADE_DAD.Execute(FileSettings[eFileSetting.BatchYear], FileSettings);
		}

		#endregion

		#region IFile Methods

		protected override IFileLayouts InitializeBatchFileLayouts()
		{
			return null;
		}
		protected override void PreProcessFileHeader()
		{
			// Define elements not used
		}
		protected override int GetTotalBatchRecordCount()
		{
			return cGetBatchRecordCountDAD.Execute(FileSettings[eFileSetting.InstitutionSystem], FileSettings[eFileSetting.DateFrom], FileSettings[eFileSetting.DateTo], FileSettings[eFileSetting.CareType]);
		}
		protected override void UpdateFileSettings()
		{
			// Element not used
		}
		public override bool CheckReverifyOption()
		{
			return true;
		}
		public override bool CheckBatchYear()
		{
			return true;
		}
		public override bool CheckFacilityFile()
		{
			return true;
		}
		public override bool CheckEarlierDateRange()
		{
			return true;
		}
		public override bool CheckFolderExists(String folder)
		{
			return true;
		}
		public override bool CreateFolder(String folder)
		{
			return true;
		}
		public override eFileLoad Load()
		{
			// Load succeeds only when there are no matching records. TotalRecordCount is then set
			// to 1 for the single header line.
			if (GetTotalBatchRecordCount() == 0)
			{
				TotalRecordCount = 1;
				return eFileLoad.Yes;
			}
			return eFileLoad.No;
		}
		public override Boolean Verify(Guid batchKey)
		{
			// CanCreateFile starts at No and is set to Yes only when the count is zero.
			CanCreateFile = eCanCreateFile.No;
			if (GetTotalBatchRecordCount() == 0)
			{
				CanCreateFile = eCanCreateFile.Yes;
				return true;
			}
			return false;
		}
		public override eFileCreate Create()
		{
			// If any record matches, nothing is written.
			if (GetTotalBatchRecordCount() > 0)
			{
				return eFileCreate.No;
			}
			// The header carries batch "01", count "000" and type "B", and it is the only line in
			// the file.
			FileRecords.Include(cControlHeaderSubmitMADE_DAD.Execute(FileSettings[eFileSetting.InstitutionDisplay], FileSettings[eFileSetting.BatchYear], FileSettings[eFileSetting.BatchPeriod].PadLeft(2, '0'), "01", "000", "B"));
			UpdateFileSettings();
			OnUpdateRecordProgressCount(1, 1);
			OnUpdateRecordProgress(1);
			if (cCreateFile.Execute(this))
			{
				return eFileCreate.Yes;
			}
			return eFileCreate.No;
		}
		#endregion
	}
}
