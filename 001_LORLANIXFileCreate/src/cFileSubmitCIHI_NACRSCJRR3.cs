/*
 * Sets up the NACRS_CJRR3_CIHI_Submit batch file. It shares the NACRS3 submit file's folder,
 * naming, single-layout setup and level-based period closure. It differs in three ways: the
 * sequence number fetched for the institution is raised by one before use, close-file creation is
 * disabled, and the facility check always passes.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.FileCreate
{
    public class cFileSubmitCIHI_NACRSCJRR3: cFile
    {
        private string InstitutionLevelCode { get; set; }

        internal cFileSubmitCIHI_NACRSCJRR3(
           ICoreController coreController
            , IModule module
            , IFileSettings fileSettings
            ) : base(eFileCreateType.NACRS_CJRR3_CIHI_Submit, coreController, module, fileSettings)
        {
            string BatchSequenceNumber = cGetBatchSequenceNumber.Execute(
                cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem])
                , SequenceKey
                , 3);

            // Raises the fetched value by one and pads it back to three digits, so "007" becomes
            // "008". Past 999 the result has four digits, because PadLeft never truncates.
            int newBatchSequenceNumberInt = cCommonMethods.ParseInteger(BatchSequenceNumber);
            newBatchSequenceNumberInt++;
            BatchSequenceNumber = newBatchSequenceNumberInt.ToString().PadLeft(3, '0');
            FileSettings[eFileSetting.SequenceNumber] = BatchSequenceNumber;

            // Close files are not offered for this file type.
            CanCreateCloseFile = false;

            FolderName = this.ProfileFolder + @"\NACRS\Submit";
            FileName = cFileNameCIHI_NACRS.Execute(FileSettings[eFileSetting.BatchYear], this.FileSettings);
            InstitutionLevelCode = GetInstitutionLevelCode();
            FileSettings[eFileSetting.FileName] = FileName;
        }

        protected override IFileLayouts InitializeBatchFileLayouts()
        {
            IFileLayouts FileLayouts = new cFileLayouts();

            IFileLayout newFileLayout = new cFileLayoutSubmitCIHI_NACRSCJRR3(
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
            // Level codes D and E force PeriodClosure to "1" before the header is processed; any
            // other code leaves it as set.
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
            // No institution setting is consulted, so verify-only and normal batches both pass.
            return true;
        }
    }
}
