using System;

namespace LORLANIX.FileCreate
{
    /// <summary>
    /// This is a single file for sds files.
    /// </summary>
    public class cFileSeparationCIHI_SDS : cFile
    {
        /// <summary>
        /// Files are only produced for periods with no discharges; when visits exist, Load, Verify
        /// and Create all decline, so this type only ever writes a header-only batch.
        /// </summary>
        internal cFileSeparationCIHI_SDS(LORLANIX.ClassInterfaces.ICoreController coreController, LORLANIX.ClassInterfaces.IModule module, LORLANIX.ClassInterfaces.IFileSettings fileSettings)
            : base(LORLANIX.ClassInterfaces.eFileCreateType.SDS_CIHI_Separation, coreController, module, fileSettings)
        {
            //We want to get the sds batch for the time period selected by the user.
            FileSettings[LORLANIX.ClassInterfaces.eFileSetting.SequenceNumber] = cGetBatchSequenceNumber.Execute(LORLANIX.Common.cCommonMethods.ParseLong(FileSettings[LORLANIX.ClassInterfaces.eFileSetting.InstitutionSystem]), SequenceKey, 3);

            // The base create path is bypassed; Create below builds the header itself and hands
            // the file to cCreateFile.
            CanCreateCloseFile = false;//Stop create file, it will call create header, detail, and create close another way. 

            FolderName = ProfileFolder + @"\SDS\Submit";
            FileName = LORLANIX.FileCreate.cFileNameSubmitCIHI_SDS.Execute(FileSettings[LORLANIX.ClassInterfaces.eFileSetting.BatchYear], FileSettings);
        }

        /// <summary>
        /// No detail layout is needed because the file never holds anything but the control header.
        /// </summary>
        protected override IFileLayouts InitializeBatchFileLayouts()
        {
            return null;
        }

        protected override void PreProcessFileHeader()
        {
            return;
        }

        /// <summary>
        /// This counts visit records.
        /// </summary>
        protected override int GetTotalBatchRecordCount()
        {
            return cGetBatchRecordCountSDS.Execute(FileSettings[LORLANIX.ClassInterfaces.eFileSetting.InstitutionSystem], FileSettings[LORLANIX.ClassInterfaces.eFileSetting.DateFrom], FileSettings[LORLANIX.ClassInterfaces.eFileSetting.DateTo], FileSettings[LORLANIX.ClassInterfaces.eFileSetting.CareType]);
        }

        /// <summary>
        /// Check if we need to separate files by facilities.
        /// </summary>
        public override bool CheckFacilityFile()
        {
            // Verify-only runs always report separation by facility.
            if (IsBatchVerifyOnly) return true;
            // The SDS_FI_ setting is keyed by batch year, so each year opts in separately; only a
            // stored value of 1 splits the output.
            if (LORLANIX.Common.cCommonMethods.ParseInteger(cSelectInstitutionSetting.Execute(LORLANIX.Common.cCommonMethods.ParseLong(FileSettings[LORLANIX.ClassInterfaces.eFileSetting.InstitutionSystem]), "SDS_FI_" + FileSettings[LORLANIX.ClassInterfaces.eFileSetting.BatchYear])) == 1) return true;
            return false; //Keep result in one file.
        }

        /// <summary>
        /// This method is used for creating the header in the file, only if there are no records.
        /// </summary>
        public override eFileLoad Load()
        {
            // Zero visits means a header-only file is wanted; the count is set to 1 because the
            // header itself is the one record.
            if (GetTotalBatchRecordCount() == 0)
            {
                TotalRecordCount = 1;
                return eFileLoad.Yes;
            }
            return eFileLoad.No;
        }

        /// <summary>
        /// This method is used to verify and close the current file should it not meet minimum requirements.
        /// </summary>
        public override bool Verify(System.Guid batchKey)
        {
            // Defaults to No so that a period with visits, or a failed count, leaves the file
            // blocked.
            CanCreateFile = eCanCreateFile.No;
            if (GetTotalBatchRecordCount() == 0)
            {
                CanCreateFile = eCanCreateFile.Yes;
                return true;
            }
            return false;
        }

        /// <summary>
        /// This method is used for creating the header and closing the file.
        /// </summary>
        public override eFileCreate Create()
        {
            // Periods with visits are not written here, so an existing batch is never overwritten
            // with an empty one.
            if (GetTotalBatchRecordCount() > 0) return eFileCreate.No;
            // The batch number is fixed at "01" and the count at "000" because this header
            // announces an empty submission.
            FileRecords.Include(LORLANIX.FileCreate.cControlHeaderSubmitCIHI_SDS.Execute(FileSettings[LORLANIX.ClassInterfaces.eFileSetting.InstitutionDisplay], FileSettings[LORLANIX.ClassInterfaces.eFileSetting.BatchYear], FileSettings[LORLANIX.ClassInterfaces.eFileSetting.BatchPeriod].PadLeft(2, '0'), "01", "000", "B"));
            UpdateFileSettings();
            OnUpdateRecordProgressCount(1, 1);
            OnUpdateRecordProgress(1);
            if (LORLANIX.FileCreate.cCreateFile.Execute(this)) return eFileCreate.Yes;
            return eFileCreate.No;
        }
    }
}
