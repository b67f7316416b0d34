using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.FileCreate
{
    /// <summary>
    /// This file handles the Same Day Surgery (SDS) file.
    /// </summary>
    public class cFileCorrectCIHI_SDS : cFile
    {
        #region Constructor

        /// <summary>
        /// Correct constructor for the Same Day Surgery (SDS) file.
        /// </summary>
        /// <param name="coreController">Core controller - core paramaters needed for processing the Same Day Surgery (SDS) file.</param>
        /// <param name="module">Data module - data passed into the Same Day Surgery (SDS) file to be processed.</param>
        /// <param name="fileSettings">File settings - settings on how to create the Same Day Surgery (SDS) file.</param>
        internal cFileCorrectCIHI_SDS(ICoreController coreController, IModule module, IFileSettings fileSettings) : base(eFileCreateType.SDS_CIHI_Correct, coreController, module, fileSettings)
        {
            // Increase batch sequence number
            FileSettings[eFileSetting.SequenceNumber] = cGetBatchSequenceNumber.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey, 3);

            // Special case for SDS to force it to using CanCreateCloseFile set to False
            CanCreateCloseFile = false;
            // Correction files go to their own SDS subfolder under the profile folder.
            FolderName = (ProfileFolder + "\\SDS\\Correct");
            // The file name uses the batch sequence number set just above, so the sequence must be
            // assigned before this line.
            FileName = cFileNameCorrectCIHI_SDS.Execute(FileSettings[eFileSetting.BatchYear], FileSettings);
        }

        #endregion Constructor

        #region InitializeBatchFileLayouts

        /// <summary>
        /// This method initializes a collection of file layouts for the file to be created.
        /// </summary>
        /// <returns>Returns a collection of file layout that has not been populated.</returns>
        protected override IFileLayouts InitializeBatchFileLayouts()
        {
            cFileLayouts layouts = new cFileLayouts();
            IFileLayout layout = new cFileLayoutCorrectCIHI_SDS(FileCreateType, CoreController, Module, FileSettings);

            // This will forward the events to wherever it needs to go
            layout.UpdateFileStatus += new UpdateFileStatusHandler(FileLayout_UpdateFileStatus);
            layout.UpdateRecordProgress += new UpdateRecordProgressHandler(FileLayout_UpdateRecordProgress);
            layout.UpdateRecordProgressCount += new UpdateRecordProgressCountHandler(FileLayout_UpdateRecordProgressCount);

            layouts.Include(layout);

            return layouts;
        }

        #endregion InitializeBatchFileLayouts

        #region PreProcessFileHeader

        /// <summary>
        /// This method is used by the core file processing engine to
        /// pre-process the file header and determine whether the file header
        /// needs to contain any special elements.
        /// 
        /// Because the SDS is a custom header, this method is overridden and
        /// the file header is set to the result from the cControlHeaderCorrectCIHI_SDS.Execute().
        /// 
        /// This method is called by Load within cFileLayout through ProcessBatch.
        /// </summary>
        protected override void PreProcessFileHeader()
        {
            // The header takes the province setting as its institution value and the total record
            // count as its batch count, so it has to run after the total record count is known.
            FileRecords.Include(cControlHeaderCorrectCIHI_SDS.Execute(FileSettings[eFileSetting.InstitutionDisplay], FileSettings[eFileSetting.BatchYear], FileSettings[eFileSetting.BatchPeriod].PadLeft(2, '0'), TotalRecordCount.ToString()));
        }

        #endregion PreProcessFileHeader

        #region GetTotalBatchRecordCount

        /// <summary>
        /// This method is used by the core file processing engine to
        /// determine the total number of records available for processing.
        /// 
        /// Because the SDS is a custom header, this method returns zer0.
        /// 
        /// This method is called by Load within cFileLayout through ProcessBatch.
        /// </summary>
        protected override int GetTotalBatchRecordCount()
        {
            // Zero is returned so the core engine does not count records here; the header count
            // comes from TotalRecordCount instead.
            return 0;
        }

        #endregion GetTotalBatchRecordCount

        #region UpdateFileSettings

        /// <summary>
        /// This method is used by the core file processing engine to update the institution settings
        /// </summary>
        protected override void UpdateFileSettings()
        {
            // The old sequence value is deleted before the new one is saved, so the institution
            // keeps one stored value for this sequence key.
            cDeleteInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey);
            cSaveInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey, FileSettings[eFileSetting.SequenceNumber]);
        }

        #endregion UpdateFileSettings

        #region CheckFacilityFile

        /// <summary>
        /// This method determines if the facility file has been populated for the institution
        /// that the user chose in Options.
        /// </summary>
        public override bool CheckFacilityFile()
        {
            // A verify-only batch writes no file, so the facility file check is skipped.
            if (IsBatchVerifyOnly == true)
            {
                return true;
            }
            // The facility file counts as present only when the setting for this batch year holds
            // exactly 1; a missing or non-numeric value fails the check.
            if (cCommonMethods.ParseInteger(cSelectInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), "SDS_FI_" + FileSettings[eFileSetting.BatchYear])) == 1)
            {
                return true;
            }

            return false;
        }

        #endregion CheckFacilityFile

        #region Load

        /// <summary>
        /// This method is used to provide the file creation engine the
        /// ability to control file creation counts.
        /// 
        /// Return this from the Load method when the file created will hit
        /// the maximum supported record count.
        /// </summary>
        /// <remarks>
        /// On custom file creation, the logic required to 
        /// handle records over this limit will have to be built as well.
        /// </remarks>
        public override eFileLoad Load()
        {
            eFileLoad result = base.Load();

            // The record query returns at most 999 rows and the header count has three digits, so
            // reaching 999 is reported as Count999, which tells the engine to split into more
            // files.
            if (TotalRecordCount >= 999)
            {
                result = eFileLoad.Count999;
            }

            return result;
        }

        #endregion Load
    }
}
