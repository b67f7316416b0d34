/*
 * Builds the SDS submission file. The constructor reserves a batch sequence number and forms the
 * folder and file name from the shared FileSettings. One cFileSubmitMADE_SDS layout is wired to
 * the base class's status and progress handlers. CreateCloseFile writes one control-header record
 * and passes this object to cCreateFile. Its reverify, batch-year, facility, date-range and folder
 * checks all return true.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.FileCreate;

public class cFileSubmitMADE_SDS : cFile
{
    internal cFileSubmitMADE_SDS(ICoreController coreController, IModule module, IFileSettings fileSettings) : base(eFileCreateType.MADE_SDS_Submit, coreController, module, fileSettings)
    {
        // This must run before FileName is built, because cFileNameSubmitMADE_SDS reads
        // SequenceNumber from these settings.
        FileSettings[eFileSetting.SequenceNumber] = cGetBatchSequenceNumber.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey, 3);
        CanCreateCloseFile = true;
        FolderName = ProfileFolder + "\\SDS\\Submit";
        FileName = cFileNameSubmitMADE_SDS.Execute(FileSettings[eFileSetting.BatchYear], FileSettings);
    }

    protected override IFileLayouts InitializeBatchFileLayouts()
    {
        IFileLayouts layouts = new cFileLayouts();

        IFileLayout layout = new cFileLayoutSubmitMADE_SDS(FileCreateType, CoreController, Module, FileSettings);
        layout.UpdateFileStatus += FileLayout_UpdateFileStatus;
        layout.UpdateRecordProgress += FileLayout_UpdateRecordProgress;
        layout.UpdateRecordProgressCount += FileLayout_UpdateRecordProgressCount;

        layouts.Include(layout);

        return layouts;
    }

    protected override void PreProcessFileHeader() { }

    protected override int GetTotalBatchRecordCount()
    {
        // The record count comes from the institution, the DateFrom–DateTo range and the care type
        // held in FileSettings.
        return cGetBatchRecordCountSDS.Execute(FileSettings[eFileSetting.InstitutionSystem], FileSettings[eFileSetting.DateFrom], FileSettings[eFileSetting.DateTo], FileSettings[eFileSetting.CareType]);
    }

    protected override void UpdateFileSettings() { }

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

    public override bool CreateCloseFile()
    {
        // With no layout there is nothing to write, so no header is added and false is returned.
        if (FileLayouts == null || FileLayouts.Count == 0)
        {
            return false;
        }

        // The period is left-padded to two characters, so "3" becomes "03" and a two-character
        // period passes unchanged.
        FileRecords.Include(cControlHeaderSubmitMADE_SDS.Execute(FileSettings[eFileSetting.InstitutionDisplay], FileSettings[eFileSetting.BatchYear], FileSettings[eFileSetting.BatchPeriod].PadLeft(2, '0'), "01", "000", "B"));

        UpdateFileSettings();

        // Progress reports one record of one before the file is written.
        OnUpdateRecordProgressCount(1, 1);
        OnUpdateRecordProgress(1);

        return cCreateFile.Execute(this);
    }
}
