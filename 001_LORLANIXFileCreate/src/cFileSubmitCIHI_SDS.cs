/*
 * Prepares one SDS submit file: it assigns a sequence number, folder and file name, and wires a
 * single cFileLayoutSubmitCIHI_SDS to the file's progress events. It also counts the batch
 * records, checks that the institution is enabled for the batch year, and can write a close file
 * that holds only a control header. The sequence number is set before the file name, since the
 * name reads it from the settings.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.FileCreate
{
    public class cFileSubmitCIHI_SDS : cFile
    {
        #region Constructors

        internal cFileSubmitCIHI_SDS(ICoreController coreController, IModule module, IFileSettings fileSettings) :
            base(eFileCreateType.SDS_CIHI_Submit, coreController, module, fileSettings)
        {
            // The sequence number is written into the shared settings so that the file name, built
            // just after this, can include it.
            FileSettings[eFileSetting.SequenceNumber] = cGetBatchSequenceNumber.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey, 3);
            CanCreateCloseFile = true;
            FolderName = this.ProfileFolder + "\\SDS\\Submit";
            // For batch years before 2013 this leaves FileName empty.
            FileName = cFileNameSubmitCIHI_SDS.Execute(FileSettings[eFileSetting.BatchYear], FileSettings);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Returns a collection with exactly one submit layout, built from the same settings object
        /// this file uses.
        /// </summary>
        protected override IFileLayouts InitializeBatchFileLayouts()
        {
            IFileLayouts fileLayouts = new cFileLayouts();

            IFileLayout fileLayoutSubmit =
                new cFileLayoutSubmitCIHI_SDS(
                        FileCreateType,
                        CoreController,
                        Module,
                        FileSettings
                    );

            // Forwards the layout's status and progress events to this file's handlers, so
            // progress reported while rows are processed reaches the file.
            fileLayoutSubmit.UpdateFileStatus += new UpdateFileStatusHandler(FileLayout_UpdateFileStatus);
            fileLayoutSubmit.UpdateRecordProgress += new UpdateRecordProgressHandler(FileLayout_UpdateRecordProgress);
            fileLayoutSubmit.UpdateRecordProgressCount += new UpdateRecordProgressCountHandler(FileLayout_UpdateRecordProgressCount);

            fileLayouts.Include(fileLayoutSubmit);

            return fileLayouts;
        }

        protected override void PreProcessFileHeader()
        {
        }

        /// <summary>
        /// Counts records for the institution, date range and care type through
        /// cGetBatchRecordCountSDS.
        /// </summary>
        protected override int GetTotalBatchRecordCount()
        {
            return
                cGetBatchRecordCountSDS.Execute(
                        FileSettings[eFileSetting.InstitutionSystem],
                        FileSettings[eFileSetting.DateFrom],
                        FileSettings[eFileSetting.DateTo],
                        FileSettings[eFileSetting.CareType]
                    );
        }

        /// <summary>
        /// Verify-only runs always pass. Otherwise the institution setting "SDS_FI_" plus the batch
        /// year, such as "SDS_FI_2023", must parse to 1.
        /// </summary>
        public override bool CheckFacilityFile()
        {
            if (IsBatchVerifyOnly)
                return true;

            if (cCommonMethods.ParseInteger(
                    cSelectInstitutionSetting.Execute(
                            cCommonMethods.ParseLong(
                                    FileSettings[eFileSetting.InstitutionSystem]
                                ),
                            "SDS_FI_" + FileSettings[eFileSetting.BatchYear]
                        )
                    ) == 1)
                return true;

            return false;
        }

        /// <summary>
        /// Needs InitializeBatchFileLayouts to have run first; with no layouts it returns false and
        /// writes nothing.
        /// </summary>
        public override bool CreateCloseFile()
        {
            if (this.FileLayouts == null || this.FileLayouts.Count == 0)
            {
                return false;
            }

            // PeriodClosure is set before UpdateFileSettings so that the closure flag is saved
            // along with the other settings.
            FileSettings[eFileSetting.PeriodClosure] = "1";
            // The close file holds one control header with batch "01", count "000" and the "B"
            // marker, and no record lines.
            FileRecords.Include(
                cControlHeaderSubmitCIHI_SDS.Execute(
                    FileSettings[eFileSetting.InstitutionDisplay],
                    FileSettings[eFileSetting.BatchYear],
                    FileSettings[eFileSetting.BatchPeriod].PadLeft(2, '0'),
                    "01",
                    "000",
                    "B")
                );

            UpdateFileSettings();
            // Reports a single step, 1 of 1, before the file is written.
            OnUpdateRecordProgressCount(1, 1);
            OnUpdateRecordProgress(1);

            return cCreateFile.Execute(this);
        }

        #endregion
    }
}
