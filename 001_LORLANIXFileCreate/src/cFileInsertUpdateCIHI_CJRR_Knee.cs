/*
 * Describes the knee insert/update submission file. The constructor fetches a batch sequence
 * number and sets the folder and file name. InitializeBatchFileLayouts supplies an insert layout
 * followed by an update layout, and routes their status and progress events to the base cFile
 * handlers. PreProcessFileHeader adds one control header record built from the batch settings and
 * the total record count.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.FileCreate
{
    public class cFileInsertUpdateCIHI_CJRR_Knee : cFile
    {
        internal cFileInsertUpdateCIHI_CJRR_Knee(ICoreController coreController, IModule module, IFileSettings fileSettings) : base(eFileCreateType.CJRRK_CIHI_InsertUpdate, coreController, module, fileSettings)
        {
            // The sequence number is stored before FileName is built and before the header is
            // written, because both are given FileSettings afterwards and the header reads
            // SequenceNumber directly.
            FileSettings[eFileSetting.SequenceNumber] = cGetBatchSequenceNumber.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey, 2);
            CanCreateCloseFile = false;
            FolderName = $"{ProfileFolder}\\CJRR\\Submit";
            FileName = cFileNameInsertUpdateCIHI_CJRR.Execute(FileSettings[eFileSetting.BatchYear], FileSettings);
        }

        protected override IFileLayouts InitializeBatchFileLayouts()
        {
            IFileLayouts result = new cFileLayouts();

            // Insert comes before update in the layout list, and both layouts share the same three
            // status and progress handlers.
            IFileLayout cjrrLayoutInsert = new cFileLayoutInsertCIHI_CJRR_Knee(FileCreateType, CoreController, Module, FileSettings);
            cjrrLayoutInsert.UpdateFileStatus += new UpdateFileStatusHandler(FileLayout_UpdateFileStatus);
            cjrrLayoutInsert.UpdateRecordProgress += new UpdateRecordProgressHandler(FileLayout_UpdateRecordProgress);
            cjrrLayoutInsert.UpdateRecordProgressCount += new UpdateRecordProgressCountHandler(FileLayout_UpdateRecordProgressCount);
            result.Include(cjrrLayoutInsert);

            IFileLayout cjrrLayoutUpdate = new cFileLayoutUpdateCIHI_CJRR_Knee(FileCreateType, CoreController, Module, FileSettings);
            cjrrLayoutUpdate.UpdateFileStatus += new UpdateFileStatusHandler(FileLayout_UpdateFileStatus);
            cjrrLayoutUpdate.UpdateRecordProgress += new UpdateRecordProgressHandler(FileLayout_UpdateRecordProgress);
            cjrrLayoutUpdate.UpdateRecordProgressCount += new UpdateRecordProgressCountHandler(FileLayout_UpdateRecordProgressCount);
            result.Include(cjrrLayoutUpdate);

            return result;
        }

        protected override void PreProcessFileHeader()
        {
            // One control header record is added from the batch settings and TotalRecordCount. The
            // batch period is left-padded with zeros to two characters, so "3" becomes "03" while
            // "11" stays "11".
            FileRecords.Include(cControlHeaderCIHI_CJRR.Execute(FileSettings[eFileSetting.BatchYear],
                FileSettings[eFileSetting.BatchPeriod].PadLeft(2, '0'),
                FileSettings[eFileSetting.InstitutionDisplay],
                FileSettings[eFileSetting.SubmitType],
                FileSettings[eFileSetting.SequenceNumber],
                TotalRecordCount.ToString()));
        }

        protected override int GetTotalBatchRecordCount() => 0;

        public override bool CheckFacilityFile() => true;
    }
}
