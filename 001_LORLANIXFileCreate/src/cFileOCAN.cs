/*
 * Sets up an OCAN submission file: it takes a batch sequence number, picks the OCAN\Submit folder
 * under the profile folder, and names the file from the batch year and settings. It registers one
 * OCAN file layout whose progress events feed the base class. It skips the header pre-processing
 * and the master record count.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.FileCreate
{
    public class cFileOCAN : cFile
    {
        internal cFileOCAN(ICoreController coreController, IModule module, IFileSettings fileSettings) : base(eFileCreateType.OCAN_File, coreController, module, fileSettings)
        {
            // The sequence number has to be stored in FileSettings before FileName is built below,
            // because cFileNameOCAN reads SequenceNumber from these settings into the name.
            FileSettings[eFileSetting.SequenceNumber] = cGetBatchSequenceNumber.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey, 3);
            CanCreateCloseFile = false;

            FolderName = ProfileFolder + @"\OCAN\Submit";
            FileName = cFileNameOCAN.Execute(FileSettings[eFileSetting.BatchYear], FileSettings);
        }

        protected override IFileLayouts InitializeBatchFileLayouts()
        {
            var fileLayouts = new cFileLayouts();
            IFileLayout layout;

            // The batch has a single layout. Its three events are wired to the base class handlers
            // before it is added, so status and progress reach the file as it is written.
            layout = new cFileLayoutOCAN(FileCreateType, CoreController, Module, FileSettings);
            layout.UpdateFileStatus += FileLayout_UpdateFileStatus;
            layout.UpdateRecordProgress += FileLayout_UpdateRecordProgress;
            layout.UpdateRecordProgressCount += FileLayout_UpdateRecordProgressCount;
            ((IFileLayouts)fileLayouts).Include(layout);

            return fileLayouts;
        }

        protected override void PreProcessFileHeader()
        {
            // do nothing...
        }

        /// <summary>
        /// With 0 here, no master count is computed up front for this file type.
        /// </summary>
        protected override int GetTotalBatchRecordCount()
        {
            // No master count calculation for IAR.
            return 0;
        }

        /// <summary>
        /// This file type has no facility check to fail, so it always returns true.
        /// </summary>
        public override bool CheckFacilityFile()
        {
            return true;
        }

    }
}
