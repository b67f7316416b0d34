namespace LORLANIX.FileCreate
{
    using System.IO;
    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;
    using LORLANIX.ModuleManagement;

    /// <summary>
    ///     Class that provides methods for an CIHI_NACRS_1 file
    /// </summary>
    public class cFileCorrectDeleteCIHI_NACRS1 : LORLANIX.FileCreate.cFile
    {
        #region Constructors

        /// <summary>
        ///     Constructor for a cFileCorrectDeleteCIHI_NACRS1 object.  
        /// </summary>
        /// <param name="coreController">ICoreController object.</param>
        /// <param name="module">Current module object.</param>
        /// <param name="fileSettings">File settings object.</param>
        internal cFileCorrectDeleteCIHI_NACRS1(ICoreController coreController, IModule module, IFileSettings fileSettings)
            : base(eFileCreateType.NACRS1_CIHI_CorrectDelete, coreController, module, fileSettings)
        {
            // The stored sequence is used as it is, with no increment. For example, a stored "004"
            // gives volume "004".
            FileSettings[eFileSetting.SequenceNumber] = cGetBatchSequenceNumber.Execute(cCommonMethods.ParseLong(this.FileSettings[eFileSetting.InstitutionSystem]), this.SequenceKey, 3);

            // The header is added in PreProcessFileHeader, not through the base close-file step.
            this.CanCreateCloseFile = false;

            //** FolderName property.
            this.FolderName = string.Concat(this.ProfileFolder, @"\NACRS1\Correct");

            //** FileName property.
            this.FileName = cFileNameCIHI_NACRS.Execute(this.FileSettings[eFileSetting.BatchYear], this.FileSettings); //"NAC" + Year /2011

            // The code is read and kept here, but this class's header step does not use it.
            this.InstitutionLevelCode = GetInstitutionLevelCode();

            // ActualFileName is copied into the shared settings so later steps see the name that
            // was actually used.
            FileSettings[eFileSetting.FileName] = FileName;
        }

        #endregion Constructors


        #region Properties

        private string InstitutionLevelCode { get; set; }

        #endregion Properties


        #region Methods

        /// <summary>
        ///     Method that initializes file layouts for a batch file - called on cFile base constructor.
        /// </summary>
        /// <returns>IFileLayouts object.</returns>
        protected override IFileLayouts InitializeBatchFileLayouts()
        {
            // Correction records come first and delete records second, both in one file.
            var fileLayouts = new cFileLayouts();
            IFileLayout fileLayout = new cFileLayoutCorrectCIHI_NACRS1(this.FileCreateType, this.CoreController, this.Module, this.FileSettings);
            fileLayout.UpdateFileStatus += this.FileLayout_UpdateFileStatus;
            fileLayout.UpdateRecordProgress += this.FileLayout_UpdateRecordProgress;
            fileLayout.UpdateRecordProgressCount += this.FileLayout_UpdateRecordProgressCount;
            fileLayouts.Include(fileLayout);

            fileLayout = new cFileLayoutDeleteCIHI_NACRS1(this.FileCreateType, this.CoreController, this.Module, this.FileSettings);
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
            // Filler goes into the header as already set, with no level-based override. The
            // facility number is left-padded to at least 2 characters.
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
            // The old value is deleted before the new one is saved, so the sequence stays at the
            // number this file used.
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
            // this fiscal year parses to 1.
            if (cCommonMethods.ParseInteger(cSelectInstitutionSetting.Execute(cCommonMethods.ParseLong(this.FileSettings[eFileSetting.InstitutionSystem]), "NACRS_FI_" + this.FileSettings[eFileSetting.BatchYear])) == 1)
            {
                return true;
            }
            return false;
        }

        #endregion Methods
    }
}
