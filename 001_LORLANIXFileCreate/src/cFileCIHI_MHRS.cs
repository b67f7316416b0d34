/*
 * Sets up the MHRS submission file. The constructor draws a batch sequence number into the shared
 * FileSettings, then derives the folder and file name from those same settings.
 * InitializeBatchFileLayouts wires one cFileLayoutCIHI_MHRS into the base class's status and
 * progress handlers.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.FileCreate;

public class cFileCIHI_MHRS : cFile
{
    internal cFileCIHI_MHRS(ICoreController coreController, IModule module, IFileSettings fileSettings) : base(eFileCreateType.MHRS_CIHI_File, coreController, module, fileSettings)
    {
        // The sequence number is written into FileSettings before FileName is computed, because
        // the name builder receives these same settings.
        FileSettings[eFileSetting.SequenceNumber] = cGetBatchSequenceNumber.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey, 3);
        CanCreateCloseFile = true;
        FolderName = ProfileFolder + "\\MHRS\\Submit";
        FileName = cFileNameCIHI_MHRS.Execute(FileSettings[eFileSetting.BatchYear], FileSettings);
    }

    protected override IFileLayouts InitializeBatchFileLayouts()
    {
        IFileLayouts layouts = new cFileLayouts();

        IFileLayout layout = new cFileLayoutCIHI_MHRS(FileCreateType, CoreController, Module, FileSettings);
        layout.UpdateFileStatus += FileLayout_UpdateFileStatus;
        layout.UpdateRecordProgress += FileLayout_UpdateRecordProgress;
        layout.UpdateRecordProgressCount += FileLayout_UpdateRecordProgressCount;

        layouts.Include(layout);

        return layouts;
    }

    protected override void PreProcessFileHeader() { }

    protected override int GetTotalBatchRecordCount()
    {
        return 0;
    }

    public override bool CheckBatchYear()
    {
        return true;
    }

    public override bool CheckFacilityFile()
    {
        // Verify-only batches skip the facility check.
        if (IsBatchVerifyOnly)
        {
            return true;
        }
        // The setting key is "MHRS_CI" plus the batch year, for example "MHRS_CI2019". Only a
        // parsed value of exactly 1 passes; any other parsed value fails the check.
        if (cCommonMethods.ParseInteger(cSelectInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), "MHRS_CI" + FileSettings[eFileSetting.BatchYear])) == 1)
        {
            return true;
        }
        return false;
    }
}
