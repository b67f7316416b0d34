/*
 * Sets up the NACRS3_CIHI_Submit batch file. The constructor reserves a sequence number and looks
 * up the institution's NFI_ReportingLevelCode once. It places the file in NACRS\Submit with a name
 * built from the batch year, and copies that name back into FileSettings. A single
 * cFileLayoutSubmitCIHI_NACRS3 produces the records, and its events are routed to this object's
 * handlers. Before the header is processed, institutions at level D or E get PeriodClosure set to
 * "1". CreateCloseFile instead writes a file holding a single control header record.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.FileCreate
{
    public class cFileSubmitCIHI_NACRS3: cFile
    {
        private string InstitutionLevelCode { get; set; }

        internal cFileSubmitCIHI_NACRS3(
           ICoreController coreController
            , IModule module
            , IFileSettings fileSettings
            ) : base(eFileCreateType.NACRS3_CIHI_Submit, coreController, module, fileSettings)
        {
            FileSettings[eFileSetting.SequenceNumber] = cGetBatchSequenceNumber.Execute(
                cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem])
                , SequenceKey
                , 3);

            CanCreateCloseFile = true;

            FolderName = this.ProfileFolder + @"\NACRS\Submit";
            FileName = cFileNameCIHI_NACRS.Execute(FileSettings[eFileSetting.BatchYear], this.FileSettings);
            // The level code is read once per file object here and reused later by
            // PreProcessFileHeader.
            InstitutionLevelCode = GetInstitutionLevelCode();
            FileSettings[eFileSetting.FileName] = FileName;
        }

        protected override IFileLayouts InitializeBatchFileLayouts()
        {
            IFileLayouts FileLayouts = new cFileLayouts();

            IFileLayout newFileLayout = new cFileLayoutSubmitCIHI_NACRS3(
                FileCreateType, CoreController, Module, FileSettings);
            newFileLayout.UpdateFileStatus
                += new UpdateFileStatusHandler(this.FileLayout_UpdateFileStatus);
            newFileLayout.UpdateRecordProgress
                += new UpdateRecordProgressHandler(this.FileLayout_UpdateRecordProgress);
            newFileLayout.UpdateRecordProgressCount
                += new UpdateRecordProgressCountHandler(this.FileLayout_UpdateRecordProgressCount);
            FileLayouts.Include(newFileLayout);
            return FileLayouts;
        }

        protected override void PreProcessFileHeader()
        {
            // Any other level code, including null or empty, leaves PeriodClosure unchanged.
            if (InstitutionLevelCode == "D" || InstitutionLevelCode == "E")
            {
                FileSettings[eFileSetting.PeriodClosure] = "1";
            }
        }

        protected override int GetTotalBatchRecordCount()
        {
            return 0;
        }

        private string GetInstitutionLevelCode()
        {
            return cSelectInstitutionElement.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem])
                , "NFI_ReportingLevelCode");
        }

        public override bool CheckFacilityFile()
        {
            if (this.IsBatchVerifyOnly) { return true; }
            // The key is "NACRS_FI_" followed by the BatchYear setting, and only a parsed value of
            // 1 allows submission.
            if (cCommonMethods.ParseInteger(cSelectInstitutionSetting.Execute(
                cCommonMethods.ParseLong(this.FileSettings[eFileSetting.InstitutionSystem])
                , @"NACRS_FI_" + this.FileSettings[eFileSetting.BatchYear])) == 1)
            {
                return true;
            }
            return false;
        }

        public override bool CreateCloseFile()
        {
            // Returns false without writing anything when no layouts exist.
            if (this.FileLayouts == null || this.FileLayouts.Count == 0) { return false; }
            FileSettings[eFileSetting.PeriodClosure] = "1";

            // The close file holds only this header: the batch period padded to two characters
            // ("3" becomes "03"), "000000" as the count and "1" as the fifth argument.
            FileRecords.Include(cControlHeaderCIHI_NACRS.Execute(
                    FileSettings[eFileSetting.InstitutionDisplay]
                    , FileSettings[eFileSetting.BatchYear]
                    , FileSettings[eFileSetting.BatchPeriod].PadLeft(2, '0')
                    , "000000"
                    , "1"
                    , FileSettings[eFileSetting.SubmitType]
                    ));
            // Runs after PeriodClosure is set to "1" and the header is added, and before
            // cCreateFile.Execute writes the file.
            UpdateFileSettings();
            OnUpdateRecordProgressCount(1, 1);
            OnUpdateRecordProgress(1);
            return cCreateFile.Execute(this);
        }
    }
}
