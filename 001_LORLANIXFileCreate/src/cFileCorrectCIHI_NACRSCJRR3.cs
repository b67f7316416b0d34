namespace LORLANIX.FileCreate
{
    using System.IO;
    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;
    using LORLANIX.ModuleManagement;

    /// <summary>
    ///     Class that provides methods for an CIHI_NACRSCJRR3 file
    /// </summary>
    public class cFileCorrectCIHI_NACRSCJRR3 : LORLANIX.FileCreate.cFile
    {
        #region Constructors

        /// <summary>
        ///     Constructor for a cFileCorrectCIHI_NACRSCJRR3 object.
        /// </summary>
        /// <param name="coreController">ICoreController object.</param>
        /// <param name="module">Current module object.</param>
        /// <param name="fileSettings">File settings object.</param>
        internal cFileCorrectCIHI_NACRSCJRR3(ICoreController coreController, IModule module, IFileSettings fileSettings)
            : base(eFileCreateType.NACRS_CJRR3_CIHI_Correct, coreController, module, fileSettings)
        {
            // The stored sequence is read as 3 characters for this module tag and sequence key.
            string tempBatchSequence = cGetBatchSequenceNumber.Execute(cCommonMethods.ParseLong(this.FileSettings[eFileSetting.InstitutionSystem]), this.SequenceKey, 3);

            int seqNumInt = cCommonMethods.ParseInteger(tempBatchSequence);

            // The correction file takes the next number after the stored one. For example, "004"
            // becomes 5, which is written as "005".
            seqNumInt++;

            // The pad keeps 3 digits for values up to 999. A value of 1000 or more comes out as 4
            // digits and changes the length of the file name.
            tempBatchSequence = seqNumInt.ToString().PadLeft(3, '0');

            // This has to be set before the file name is built, because the name ends with the
            // volume sequence.
            FileSettings[eFileSetting.SequenceNumber] = tempBatchSequence;

            // The header is added in PreProcessFileHeader, not through the base close-file step.
            this.CanCreateCloseFile = false;

            //** FolderName property.
            this.FolderName = string.Concat(this.ProfileFolder, @"\NACRS\Correct");

            //** FileName property.
            this.FileName = cFileNameCIHI_NACRS.Execute(this.FileSettings[eFileSetting.BatchYear], this.FileSettings); //"NAC" + Year /2011

            // The reporting level code is read once here and used later when the header is
            // written.
            this.InstitutionLevelCode = GetInstitutionLevelCode();

            // ActualFileName is copied into the shared settings so later steps see the name that
            // was actually used.
            FileSettings[eFileSetting.FileName] = FileName;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Reporting level code
        /// </summary>
        private string InstitutionLevelCode { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>
        ///     Method that initializes file layouts for a batch file - called on cFile base constructor.
        /// </summary>
        /// <returns>IFileLayouts object.</returns>
        protected override IFileLayouts InitializeBatchFileLayouts()
        {
            // This file has only the correction layout; the delete layout goes into a separate
            // file class.
            var fileLayouts = new cFileLayouts();
            IFileLayout fileLayout = new cFileLayoutCorrectCIHI_NACRSCJRR3(this.FileCreateType, this.CoreController, this.Module, this.FileSettings);
            fileLayout.UpdateFileStatus += this.FileLayout_UpdateFileStatus;
            fileLayout.UpdateRecordProgress += this.FileLayout_UpdateRecordProgress;
            fileLayout.UpdateRecordProgressCount += this.FileLayout_UpdateRecordProgressCount;
            fileLayouts.Include(fileLayout);
            return fileLayouts;
        }

        /// <summary>
        ///     Method that performs any processing of file header before writing
        /// </summary>
        protected override void PreProcessFileHeader()
        {
            // Reporting level D or E sets Filler to "1" before the header is built. Other levels
            // keep whatever Filler already holds.
            if (this.InstitutionLevelCode == "D" || this.InstitutionLevelCode == "E")
            {
                FileSettings[eFileSetting.PeriodClosure] = "1";
            }


            // The facility number is left-padded to at least 2 characters. The record count comes
            // from VerifyRecordCount, not from GetTotalBatchRecordCount.
            this.FileRecords.Include(cControlHeaderCIHI_NACRS.Execute(this.FileSettings[eFileSetting.InstitutionDisplay], this.FileSettings[eFileSetting.BatchYear], this.FileSettings[eFileSetting.BatchPeriod].PadLeft(2, '0'), this.VerifyRecordCount.ToString(), this.FileSettings[eFileSetting.PeriodClosure], this.FileSettings[eFileSetting.SubmitType]));
        }

        /// <summary>
        /// Gets actual batch records count
        /// </summary>
        /// <returns>count of the actual batch records</returns>
        protected override int GetTotalBatchRecordCount()
        {
            // The batch total is always reported as zero for this file.
            return 0;
        }

        /// <summary>
        ///     Method that updates file settings based on data from this file create
        /// </summary>
        protected override void UpdateFileSettings()
        {
            // The old value is deleted before the new one is saved, so one value stays stored per
            // module tag and sequence key. The next run then starts from the number this file
            // used.
            cDeleteInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey);
            cSaveInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey, this.FileSettings[eFileSetting.SequenceNumber]);
        }

        /// <summary>
        /// Get the insitution level code
        /// </summary>
        private string GetInstitutionLevelCode()
        {
            return cSelectInstitutionElement.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), "NFI_ReportingLevelCode");
        }

        ///<summary>
        ///    Determines whether to produce a file or not
        ///</summary>
        ///<returns>True/False</returns>
        public override bool CheckFacilityFile()
        {

            //Always generate file if the create file type is verify only.
            if (IsBatchVerifyOnly)
            {
                return true;
            }

            // Outside verify-only runs, a file is produced only when the NACRS_FI_ setting for
            // this fiscal year parses to 1. A missing setting or any other value skips the file.
            if (cCommonMethods.ParseInteger(cSelectInstitutionSetting.Execute(cCommonMethods.ParseLong(this.FileSettings[eFileSetting.InstitutionSystem]), "NACRS_FI_" + this.FileSettings[eFileSetting.BatchYear])) == 1)
            {
                return true;
            }
            return false;
        }

        #endregion Methods
    }
}
