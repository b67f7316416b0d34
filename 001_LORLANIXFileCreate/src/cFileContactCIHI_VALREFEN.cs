/*
 * Builds a submission file with one institution contact record. The constructor reserves a batch
 * sequence number and sets the target folder and file name. Verify decides whether Create may
 * write. Create puts a header record and then one fixed-width institution record into FileRecords,
 * and hands itself to cCreateFile. Only after a successful write are the per-year flag and the
 * sequence number saved back as institution settings. The one layout it registers returns no rows,
 * so all record content comes from this class.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;
using System.Text;

namespace LORLANIX.FileCreate
{
    public class cFileContactCIHI_VALREFEN:cFile
    {
        internal cFileContactCIHI_VALREFEN(ICoreController coreController, IModule module, IFileSettings fileSettings):
            base(eFileCreateType.VALREFEN_CIHI_Facility, coreController, module, fileSettings)
        {
            // SequenceNumber is stored in FileSettings before FileName is built below, so the
            // settings passed to the name builder already carry it. UpdateFileSettings later
            // writes this same value back under SequenceKey.
            FileSettings[eFileSetting.SequenceNumber] = cGetBatchSequenceNumber.Execute(
                cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]),
                SequenceKey,
                2);
            CanCreateCloseFile = false;
            // The folder is built by appending a path with backslash separators to ProfileFolder.
            FolderName = ProfileFolder + "\\VALREFEN\\Submit";


            FileName = cFileNameCIHI_VALREFEN.Execute(FileSettings[eFileSetting.BatchYear],FileSettings);
        }

        protected override IFileLayouts InitializeBatchFileLayouts()
        {
            IFileLayouts fileLayouts = new cFileLayouts();
            IFileLayout fileLayout = new cFileLayoutContactCIHI_VALREFEN(FileCreateType, CoreController, Module, FileSettings);

            // These subscriptions pass the layout's status and progress events on to this file's
            // own handlers.
            fileLayout.UpdateFileStatus += FileLayout_UpdateFileStatus;
            fileLayout.UpdateRecordProgress += FileLayout_UpdateRecordProgress;
            fileLayout.UpdateRecordProgressCount += FileLayout_UpdateRecordProgressCount;

            fileLayouts.Include(fileLayout);

            return fileLayouts;
        }

        protected override void PreProcessFileHeader()
        {
            // Create calls this before adding the institution record, so the header is the first
            // record in FileRecords. The "1" and "0" arguments are passed through as literal text.
            FileRecords.Include(cControlHeaderCIHI_VALREFEN.Execute(
                FileSettings[eFileSetting.InstitutionDisplay],
                FileSettings[eFileSetting.BatchYear],
                FileSettings[eFileSetting.BatchPeriod],
                "1",
                "0"));
        }

        /// <summary>
        /// Returns zero because the only data record comes from GetInstitutionRecordValues, not
        /// from a batch query. Create reports its own progress as one of one.
        /// </summary>
        protected override int GetTotalBatchRecordCount()
        {
            return 0;
        }
        /// <summary>
        /// Called only after the file is written. Each setting is deleted and then saved, so
        /// exactly one value remains per key. The "VALREFEN_CI" + year flag is stored as "1" for each
        /// transaction year.
        /// </summary>
        protected override void UpdateFileSettings()
        {
            cDeleteInstitutionSetting.Execute(
                cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]),
                "VALREFEN_CI" + FileSettings[eFileSetting.BatchYear]);

            cSaveInstitutionSetting.Execute(
                cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]),
                "VALREFEN_CI" + FileSettings[eFileSetting.BatchYear],
                "1");

            // Here the sequence number reserved in the constructor is written back under
            // SequenceKey. This happens only after the year flag above has been saved.
            cDeleteInstitutionSetting.Execute(
                cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]),
                SequenceKey);

            cSaveInstitutionSetting.Execute(
                cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]),
                SequenceKey,
                FileSettings[eFileSetting.SequenceNumber]);
        }

        private string GetInstitutionRecordValues()
        {
            // A zero system id ends the method with an empty string, and Create still includes
            // that string in FileRecords.
            long iLocation = cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]);

            if (iLocation == 0) // Safety foe testing
                return "";

            // Each field is padded with spaces and then passed through Left at its fixed width.
            // For example, "AB".PadRight(5, ' ') gives "AB   ", and a missing element padded to
            // width 1 becomes a single space. The widths, including the literal blanks and the
            // leading "I", add up to 622 characters.
            StringBuilder sb = new StringBuilder();
            sb.Append("I");
            // The display value comes from FileSettings rather than from an element lookup; the
            // header record uses the same setting.
            sb.Append(cCommonMethods.Left(FileSettings[eFileSetting.InstitutionDisplay].PadRight(5, ' '),5));
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(iLocation, "VALREFEN_CI_FacilityType").PadRight(1, ' '), 1));         // Acute care
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(iLocation, "VALREFEN_CI_FacilitySizeA").PadRight(3, ' '), 3));        // Staffed beds
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(iLocation, "VALREFEN_CI_FacilitySizeO").PadRight(3, ' '), 3));        // Unstaffed acute care
            // Six literal spaces keep a fixed blank gap between the size fields and the facility
            // name. Removing or resizing them would shift every later field.
            sb.Append("      ");
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(iLocation, "VALREFEN_CI_FacilityName").PadRight(80, ' '), 80));
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(iLocation, "VALREFEN_CI_FacilityAdd").PadRight(35, ' '),35));
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(iLocation, "VALREFEN_CI_FacilityCity").PadRight(15, ' '), 15));
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(iLocation, "VALREFEN_CI_FacilityProv").PadRight(2, ' '), 2));
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(iLocation, "VALREFEN_CI_FacilityPostal").PadRight(6, ' '), 6));
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(iLocation, "VALREFEN_CI_FacilityPhone").PadRight(10, ' '), 10));
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(iLocation, "VALREFEN_CI_FacilityFax").PadRight(10, ' '), 10));
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(iLocation, "VALREFEN_CI_FaciltyCEO").PadRight(35, ' '), 35));

            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(iLocation, "VALREFEN_CI_CoordName").PadRight(35, ' '), 35));
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(iLocation, "VALREFEN_CI_CoordPhone").PadRight(10, ' '), 10));
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(iLocation, "VALREFEN_CI_CoordFax").PadRight(10, ' '), 10));
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(iLocation, "VALREFEN_CI_CoordEmail").PadRight(50, ' '), 50));

            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(iLocation, "VALREFEN_CI_PrimName").PadRight(35, ' '), 35));
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(iLocation, "VALREFEN_CI_PrimPhone").PadRight(10, ' '), 10));
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(iLocation, "VALREFEN_CI_PrimFax").PadRight(10, ' '), 10));
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(iLocation, "VALREFEN_CI_PrimEmail").PadRight(50, ' '), 50));

            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(iLocation, "VALREFEN_CI_RegionName").PadRight(35, ' '), 35));
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(iLocation, "VALREFEN_CI_RegionCEO").PadRight(35, ' '), 35));

            // This single blank separates the region fields from the extension fields, and it also
            // keeps every later position fixed.
            sb.Append(" ");

            // The facility, coordinator and primary extensions are grouped here, away from their
            // phone numbers. The second contact's extension comes at the very end, after its
            // email.
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(iLocation, "VALREFEN_CI_FacilityExt").PadRight(6, ' '), 6));
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(iLocation, "VALREFEN_CI_CoordExt").PadRight(6, ' '), 6));
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(iLocation, "VALREFEN_CI_PrimExt").PadRight(6, ' '), 6));

            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(iLocation, "VALREFEN_CI_SecondName").PadRight(35, ' '), 35));
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(iLocation, "VALREFEN_CI_SecondPhone").PadRight(10, ' '), 10));
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(iLocation, "VALREFEN_CI_SecondFax").PadRight(10, ' '), 10));
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(iLocation, "VALREFEN_CI_SecondEmail").PadRight(50, ' '), 50));
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(iLocation, "VALREFEN_CI_SecondExt").PadRight(6, ' '), 6));

            return sb.ToString();
        }
        #region ICreate
        // ==========================================================================
        // ■Interface Method:
        //      Check file meet the criteria for write out to file
        // ==========================================================================
        public override bool CheckFacilityFile()
        {
            // Process only File of Person has details at this stage
            return true;
        }

        public override bool Verify(Guid batchKey)
        {
            // batchKey is not used, and the method returns true in every case. Verify-only mode
            // sets CanCreateFile to Verify, so Create later returns No without writing anything.
            if(IsBatchVerifyOnly)
            {
                CanCreateFile = eCanCreateFile.Verify;
            }
            else
            {
                CanCreateFile = eCanCreateFile.Yes;
            }

            return true;
        }

        public override eFileCreate Create()
        {
            // Only Yes continues; every other value of CanCreateFile ends the method here, and
            // nothing is written.
            if (CanCreateFile != eCanCreateFile.Yes)
                return eFileCreate.No;

            // Calling the header first and then including the institution record fixes the record
            // order in the file.
            PreProcessFileHeader();

            FileRecords.Include(GetInstitutionRecordValues());

            // If FileRecords holds nothing, the method stops before any progress is reported or
            // any file is written.
            if (FileRecords.Count == 0)
        	    return eFileCreate.No;

            // With a single data record, progress is reported as one of one before the write.
            OnUpdateRecordProgressCount(1, 1);
            OnUpdateRecordProgress(1);

            // Settings are updated only when cCreateFile reports success. If the write fails, the
            // year flag and the sequence number are not saved, and No is returned.
            if (cCreateFile.Execute(this))
            {
                UpdateFileSettings();
                return eFileCreate.Yes;
            }
            return eFileCreate.No;

        }

        #endregion
    }
}
