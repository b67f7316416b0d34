/*
 * Handles the separation case where the selected range has no SDS records. Load, Verify and Create
 * each query cGetBatchRecordCountSDS and go ahead only when it reports zero. Create then writes a
 * single control header with batch "01", count "000" and type "B", and hands the file to
 * cCreateFile. Every check override returns true.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.FileCreate;

public class cFileSeparationMADE_SDS : cFile
{
	internal cFileSeparationMADE_SDS(ICoreController coreController, IModule module, IFileSettings fileSettings)
		: base(eFileCreateType.MADE_SDS_Separation, coreController, module, fileSettings)
	{
		// The sequence number is stored in the settings first, because FileName is then built from
		// those same settings.
		base.FileSettings[eFileSetting.SequenceNumber] = cGetBatchSequenceNumber.Execute(cCommonMethods.ParseLong(base.FileSettings[eFileSetting.InstitutionSystem]), SequenceKey, 3);
		CanCreateCloseFile = false;
		FolderName = ProfileFolder + "\\SDS\\Submit";
		FileName = cFileNameSubmitMADE_SDS.Execute(base.FileSettings[eFileSetting.BatchYear], base.FileSettings);
	}

	protected override IFileLayouts InitializeBatchFileLayouts()
	{
		return null;
	}

	protected override void PreProcessFileHeader()
	{
	}

	protected override int GetTotalBatchRecordCount()
	{
		return cGetBatchRecordCountSDS.Execute(base.FileSettings[eFileSetting.InstitutionSystem], base.FileSettings[eFileSetting.DateFrom], base.FileSettings[eFileSetting.DateTo], base.FileSettings[eFileSetting.CareType]);
	}

	protected override void UpdateFileSettings()
	{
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

	public override bool CheckFolderExists(string folder)
	{
		return true;
	}

	public override bool CreateFolder(string folder)
	{
		return true;
	}

	public override eFileLoad Load()
	{
		if (GetTotalBatchRecordCount() == 0)
		{
			// Set to 1 to match the single header line that Create writes.
			TotalRecordCount = 1;
			return eFileLoad.Yes;
		}
		return eFileLoad.No;
	}

	public override bool Verify(Guid batchKey)
	{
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
		// Any records found means no file is created. The count is queried again here rather than
		// reused from Load or Verify.
		if (GetTotalBatchRecordCount() > 0)
		{
			return eFileCreate.No;
		}
		eFileCreate result = eFileCreate.No;
		FileRecords.Include(cControlHeaderSubmitMADE_SDS.Execute(base.FileSettings[eFileSetting.InstitutionDisplay], base.FileSettings[eFileSetting.BatchYear], base.FileSettings[eFileSetting.BatchPeriod].PadLeft(2, '0'), "01", "000", "B"));
		UpdateFileSettings();
		OnUpdateRecordProgressCount(1, 1);
		OnUpdateRecordProgress(1);
		if (cCreateFile.Execute(this))
		{
			result = eFileCreate.Yes;
		}
		return result;
	}
}
