/*
 * Sets up one CCRS submission file on top of cFile: the constructor stores a sequence number,
 * folder and file name, batch layouts hold a single CCRS layout wired to the base progress
 * handlers, and the checks either pass outright or depend on an institution setting.
 */
using System.Windows.Forms;


using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;
using LORLANIX.Utils.Logging;
using LORLANIX.ModuleManagement;

namespace LORLANIX.FileCreate
{
    public class cFileCIHI_CCRS : cFile
    {

        internal cFileCIHI_CCRS(
            ICoreController coreController,
            IModule module,
            IFileSettings fileSettings) :
            base(
            eFileCreateType.CCRS_CIHI_File,
            coreController,
            module,
            fileSettings)
        {

            // Stored in FileSettings before the file name is built, since that call is handed the
            // same settings object.
            FileSettings[eFileSetting.SequenceNumber] = cGetBatchSequenceNumber.Execute(
                cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]),
                SequenceKey, 3);
            CanCreateCloseFile = true;

            FolderName = ProfileFolder + "\\MDS\\Submit";
            FileName = cFileNameCIHI_CCRS.Execute(FileSettings[eFileSetting.BatchYear], FileSettings);
        }


        protected override IFileLayouts InitializeBatchFileLayouts()
        {
            IFileLayouts result = new cFileLayouts();

            IFileLayout batchFormLayout = new cFileLayoutCIHI_CCRS(
                FileCreateType,
                CoreController,
                Module,
                FileSettings);
            // Subscribing here lets the layout's status and progress reports reach this file's
            // handlers.
            batchFormLayout.UpdateFileStatus += FileLayout_UpdateFileStatus;
            batchFormLayout.UpdateRecordProgress += FileLayout_UpdateRecordProgress;
            batchFormLayout.UpdateRecordProgressCount += FileLayout_UpdateRecordProgressCount;

            result.Include(batchFormLayout);

            return result;
        }

        protected override void PreProcessFileHeader()
        {
        }
        protected override int GetTotalBatchRecordCount()
        {
            //no record count required for CCRS
            return 0;
        }


        public override bool CheckBatchYear()
        {
            return true;
        }


        public override bool CheckFacilityFile()
        {
            // Verify-only runs skip the institution setting lookup and always pass.
            if (IsBatchVerifyOnly)
            {
                return true;
            }

            // The setting name joins "MDS_CI" with the batch year, so 2018 gives MDS_CI2018; only
            // a parsed value of 1 passes.
            if (cCommonMethods.ParseInteger(cSelectInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), "MDS_CI" + FileSettings[eFileSetting.BatchYear])) == 1)
            {
                return true;
            }
            return false;
        }
    }

}
