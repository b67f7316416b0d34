/*
 * Sets up a VALREFEN_CIHI_File batch file on top of cFile. The constructor fetches a sequence
 * number for the institution, marks the file as able to produce a close file, and sets the folder
 * to VALREFEN\Submit under the profile folder. It also builds the file name from the batch year
 * and the settings. A single cFileLayoutCIHI_VALREFEN generates the records, and its status and
 * progress events are forwarded to this object's handlers. Submission is allowed only when an
 * institution setting permits it, unless the batch is verify-only.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.FileCreate
{
    /// <summary>
    /// Wrapper for the VALREFEN submission file, which may be closed with a control header file.
    /// </summary>
    public class cFileCIHI_VALREFEN : cFile
    {
        internal cFileCIHI_VALREFEN(
           ICoreController coreController
            , IModule module
            , IFileSettings fileSettings
            ) : base(eFileCreateType.VALREFEN_CIHI_File, coreController, module, fileSettings)
        {
            // The sequence number is written into FileSettings before FileName is computed, so it
            // is already present in the settings object passed to the name builder.
            FileSettings[eFileSetting.SequenceNumber] = cGetBatchSequenceNumber.Execute(
                cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem])
                , SequenceKey
                , 2);

            CanCreateCloseFile = true;

            FolderName = this.ProfileFolder + @"\VALREFEN\Submit";  //Do not localize.
            FileName = cFileNameCIHI_VALREFEN.Execute(FileSettings[eFileSetting.BatchYear], this.FileSettings);
        }

        protected override IFileLayouts InitializeBatchFileLayouts()
        {
            IFileLayouts FileLayouts = new cFileLayouts();

            IFileLayout newFileLayout = new cFileLayoutCIHI_VALREFEN(
               FileCreateType, CoreController, Module, FileSettings);
            newFileLayout.UpdateFileStatus += new UpdateFileStatusHandler(this.FileLayout_UpdateFileStatus);
            newFileLayout.UpdateRecordProgress += new UpdateRecordProgressHandler(this.FileLayout_UpdateRecordProgress);
            newFileLayout.UpdateRecordProgressCount += new UpdateRecordProgressCountHandler(this.FileLayout_UpdateRecordProgressCount);
            FileLayouts.Include(newFileLayout);

            return FileLayouts;
        }

        protected override void PreProcessFileHeader()
        {
            //Do Nothing...
        }

        /// <summary>
        /// Reports no precomputed batch total.
        /// </summary>
        protected override int GetTotalBatchRecordCount()
        {
            return 0;
        }

        public override bool CheckFacilityFile()
        {
            // Verify-only batches skip the institution setting lookup and always pass.
            if (this.IsBatchVerifyOnly) { return true; }
            // The setting key is "VALREFEN_CI" plus the FI value with no underscore; only a parsed
            // value of 1 allows submission.
            if (cCommonMethods.ParseInteger(cSelectInstitutionSetting.Execute(
                cCommonMethods.ParseLong(this.FileSettings[eFileSetting.InstitutionSystem])
                , @"VALREFEN_CI" + this.FileSettings[eFileSetting.BatchYear])) == 1)
            {
                return true;
            }
            return false;
        }
    }
}
