/*
 * Drives a DAD batch submission file. The constructor takes the next sequence number, then sets
 * the folder and file name and writes the name back into the settings. The audit command in the
 * layout reads it from there. A single layout produces the records, and its status and progress
 * events go to this object's handlers. CheckFacilityFile blocks a real run unless the
 * institution's setting for the batch year equals 1. CreateCloseFile writes a file holding only a
 * closing control header with batch "01", count "000" and type "B".
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.FileCreate
{
	public class cFileSubmitCIHI_DAD : cFile
	{
		internal cFileSubmitCIHI_DAD(ICoreController coreController, IModule module, IFileSettings fileSettings) :
			base(eFileCreateType.DAD_CIHI_Submit, coreController, module, fileSettings)
		{
			// Has to run before the file name is built, because the name includes SequenceNumber.
			FileSettings[eFileSetting.SequenceNumber] = cGetBatchSequenceNumber.Execute(
				cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey, 3);

			CanCreateCloseFile = true;

			FolderName = ProfileFolder + "\\DAD\\Submit";
			FileName = cFileNameSubmitCIHI_DAD.Execute(FileSettings[eFileSetting.BatchYear], FileSettings);
			// The layout's audit insert takes FileName from the settings, so the computed name has
			// to be stored here.
			FileSettings[eFileSetting.FileName] = FileName; //Update file name.
		}

		protected override IFileLayouts InitializeBatchFileLayouts()
		{
			var fileLayouts = new cFileLayouts();
			IFileLayout fileLayout = new cFileLayoutSubmitCIHI_DAD(FileCreateType, CoreController, Module, FileSettings);
			// All three progress events of the layout are forwarded to this file's handlers.
			fileLayout.UpdateFileStatus += FileLayout_UpdateFileStatus;
			fileLayout.UpdateRecordProgress += FileLayout_UpdateRecordProgress;
			fileLayout.UpdateRecordProgressCount += FileLayout_UpdateRecordProgressCount;
			fileLayouts.Include(fileLayout);

			return fileLayouts;
		}

		protected override void PreProcessFileHeader()
		{
		}

		protected override int GetTotalBatchRecordCount()
		{
			return cGetBatchRecordCountDAD.Execute(FileSettings[eFileSetting.InstitutionSystem],
				FileSettings[eFileSetting.DateFrom], FileSettings[eFileSetting.DateTo], FileSettings[eFileSetting.CareType]);
		}

		public override bool CheckFacilityFile()
		{
			// Verify-only runs skip the check. Otherwise the setting named "DAD_FI_" plus the
			// batch year (for example "DAD_FI_2023") must parse to 1.
			if (IsBatchVerifyOnly) return true;

			if (cCommonMethods.ParseInteger(cSelectInstitutionSetting.Execute(
				cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), ("DAD_FI_" + FileSettings[eFileSetting.BatchYear]))) != 1)
				return false;

			return true;
		}

		public override bool CreateCloseFile()
		{
			// A close file needs at least one layout; with none, nothing is written and false is
			// returned.
			if (FileLayouts == null || FileLayouts.Count == 0) return false;

			// PeriodClosure is set before UpdateFileSettings, so the stored settings record the
			// closure.
			FileSettings[eFileSetting.PeriodClosure] = "1";

			// The close file holds just this header, with no record lines.
			FileRecords.Include(cControlHeaderSubmitCIHI_DAD.Execute(FileSettings[eFileSetting.InstitutionDisplay],
				FileSettings[eFileSetting.BatchYear], FileSettings[eFileSetting.BatchPeriod].PadLeft(2, '0'), "01", "000", "B"));

			UpdateFileSettings();

			// Progress is reported as one of one, since the close file has a single line.
			OnUpdateRecordProgressCount(1, 1);
			OnUpdateRecordProgress(1);

			return cCreateFile.Execute(this);
		}
	}
}
