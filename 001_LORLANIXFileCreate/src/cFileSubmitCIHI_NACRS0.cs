using LORLANIX.Common;
using LORLANIX.Utility;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.FileCreate
{
    /// <summary>
    /// Represents the NACRS Level 0 CIHI-submit file.
    /// </summary>
    public class cFileSubmitCIHI_NACRS0 : cFile
    {
        internal cFileSubmitCIHI_NACRS0(ICoreController coreController, IModule module, IFileSettings fileSettings)
            : base(eFileCreateType.NACRS0_CIHI_Submit, coreController, module, fileSettings)
        {
            // set batch sequence number.
            FileSettings[eFileSetting.SequenceNumber] = cGetBatchSequenceNumber.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey, 3);

            // This file can make a close file, which CreateCloseFile writes out.
            CanCreateCloseFile = true;

            FolderName = ProfileFolder + "\\NACRS0\\Submit";
            FileName = cFileNameCIHI_NACRS.Execute(FileSettings[eFileSetting.BatchYear], FileSettings);

            InstitutionLevelCode = GetInstitutionLevelCode();
            // The file name is stored in the settings so the layout's audit row can record it.
            FileSettings[eFileSetting.FileName] = FileName;
        }

        private string InstitutionLevelCode { get; set; }

        protected override IFileLayouts InitializeBatchFileLayouts()
        {
            cFileLayouts fileLayouts = new cFileLayouts();

            IFileLayout layout = new cFileLayoutSubmitCIHI_NACRS0(FileCreateType, CoreController, Module, FileSettings);
            layout.UpdateFileStatus += new UpdateFileStatusHandler(FileLayout_UpdateFileStatus);
            layout.UpdateRecordProgress += new UpdateRecordProgressHandler(FileLayout_UpdateRecordProgress);
            layout.UpdateRecordProgressCount += new UpdateRecordProgressCountHandler(FileLayout_UpdateRecordProgressCount);
            fileLayouts.Include(layout);

            return fileLayouts;
        }

        protected override void PreProcessFileHeader()
        {
            // not adding file header for NACRS Level 0 CIHI-Submit file.
        }

        protected override int GetTotalBatchRecordCount()
        {
            return 0;
        }

        /// <summary>
        /// The old value is deleted and then saved again, so each facility keeps one row for its
        /// sequence number.
        /// </summary>
        protected override void UpdateFileSettings()
        {
            // 2015-09-16 to support unique batch sequence number, batch can now be made up from multiple facilities
            // sequence number must be a running number for each batch file created for a facility. 
            cDeleteInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey);
            cSaveInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey, FileSettings[eFileSetting.SequenceNumber]);

            if (InstitutionLevelCode == "A")
            {
                // only update sequence number for CIHI-Level 0 if the batch Facility is CIHI-Level A.
                cUpdateBatchSettings.Execute(CoreController, cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), FileSettings[eFileSetting.InstitutionDisplay], SequenceKey, FileSettings[eFileSetting.SequenceNumber], cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear]), cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchPeriod]), eApplicationType.NoApplication);
            }
        }

        private string GetInstitutionLevelCode()
        {
            return cSelectInstitutionElement.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), "NFI_ReportingLevelCode");
        }

        /// <summary>
        /// Checks if facility is enabled for CIHI-NACRS Level 0 file.
        /// </summary>
        /// <returns>True, if facility is allowed, otherwise False.</returns>
        public override bool CheckFacilityFile()
        {
            // In verify-only mode the facility check is skipped, because no file is kept.
            if (IsBatchVerifyOnly == true)
            {
                return true;
            }
            else
            {
                // The facility is enabled only when setting "NACRS_FI_" plus the batch year is 1.
                // A missing or non-numeric value gives false.
                if (cCommonMethods.ParseInteger(cSelectInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), "NACRS_FI_" + FileSettings[eFileSetting.BatchYear])) == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public override bool CreateCloseFile()
        {
            if (FileLayouts == null || FileLayouts.Count == 0)
            {
                // there is no record for this file, so no need to create close file.
                return false;
            }

            // The close file has a header only: the record count is "000000" and the sequence is
            // fixed at "1".
            FileSettings[eFileSetting.PeriodClosure] = "1";
            FileRecords.Include(cControlHeaderCIHI_NACRS.Execute(FileSettings[eFileSetting.InstitutionDisplay], FileSettings[eFileSetting.BatchYear], FileSettings[eFileSetting.BatchPeriod].PadLeft(2, '0'), "000000", "1", FileSettings[eFileSetting.SubmitType]));

            // The sequence number is saved before the file is written. If file creation then
            // fails, the number has already moved on.
            UpdateFileSettings();

            OnUpdateRecordProgressCount(1, 1);
            OnUpdateRecordProgress(1);

            return cCreateFile.Execute(this);
        }
    }
}
