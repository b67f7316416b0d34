/*
 * Writes a one-record facility contact file for a single institution. The constructor takes the
 * next sequence number and then derives the folder and a file name that includes that number.
 * Verify only sets the create flag, and Create checks it, writes a control header, builds the
 * institution record from stored institution elements and writes the file. Only after a successful
 * write are the year setting and the sequence number saved back. The attached layout contributes
 * no records of its own.
 */
namespace LORLANIX.FileCreate
{
    using System;
    using System.Globalization;
    using System.Text;

    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;

    public class cFileContactCIHI_MHRS : cFile
    {
        internal cFileContactCIHI_MHRS(ICoreController coreController, IModule module, IFileSettings fileSettings)
            : base(eFileCreateType.MHRS_CIHI_Facility, coreController, module, fileSettings)
        {
            // The sequence number is stored before the file name is built, because
            // cFileNameCIHI_MHRS appends SequenceNumber to the name.
            FileSettings[eFileSetting.SequenceNumber] = cGetBatchSequenceNumber.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey, 3);

            CanCreateCloseFile = false;

            FolderName = ProfileFolder + @"\MHRS\Submit";
            FileName = cFileNameCIHI_MHRS.Execute(FileSettings[eFileSetting.BatchYear], FileSettings);
        }

        /// <summary>
        /// Wraps one contact layout and routes its status and progress events to this file's
        /// handlers, so layout updates surface through this file.
        /// </summary>
        protected override IFileLayouts InitializeBatchFileLayouts()
        {
            cFileLayouts fileLayouts = new();

            IFileLayout fileLayout = new cFileLayoutContactCIHI_MHRS(FileCreateType, CoreController, Module, FileSettings);
            fileLayout.UpdateFileStatus += FileLayout_UpdateFileStatus;
            fileLayout.UpdateRecordProgress += FileLayout_UpdateRecordProgress;
            fileLayout.UpdateRecordProgressCount += FileLayout_UpdateRecordProgressCount;

            ((IFileLayouts)fileLayouts).Include(fileLayout);
            return fileLayouts;
        }

        protected override void PreProcessFileHeader()
        {
            // The header uses the institution display code, batch year, batch period and a fixed
            // "1" as its last argument.
            FileRecords.Include(cControlHeaderCIHI_MHRS.Execute(FileSettings[eFileSetting.InstitutionDisplay],
                                                        FileSettings[eFileSetting.BatchYear],
                                                        FileSettings[eFileSetting.BatchPeriod], "1"));
        }

        protected override int GetTotalBatchRecordCount()
        {
            return 0;
        }

        /// <summary>
        /// Each setting is deleted before it is saved again, which replaces its earlier value. For
        /// batch year 2019 the year key is "MHRS_CI2019" and gets "1", and SequenceKey gets the
        /// number used in this file's name. Create calls this only after the file is written.
        /// </summary>
        protected override void UpdateFileSettings()
        {
            cDeleteInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), "MHRS_CI" + FileSettings[eFileSetting.BatchYear]);
            cSaveInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), "MHRS_CI" + FileSettings[eFileSetting.BatchYear], "1");

            cDeleteInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey);
            cSaveInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey, FileSettings[eFileSetting.SequenceNumber]);
        }

        /// <summary>
        /// Builds the fixed-width institution record: "2 ", ten zeros, then each stored element
        /// padded right with spaces and cut with Left to its width, and finally today's date. A
        /// 6-letter city is padded to 20 characters, while a 25-letter city is cut to its first 20.
        /// </summary>
        private string GetInstitutionRecordValues()
        {
            long institutionID = cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]);
            // An institution id that parses to zero yields an empty string instead of a record.
            if (institutionID == 0)
            {
                return "";
            }
            StringBuilder result = new();
            _ = result.Append("2 ");
            _ = result.Append("0000000000");
            _ = result.Append(cCommonMethods.Left(FileSettings[eFileSetting.InstitutionDisplay].PadRight(5, ' '), 5));
            _ = result.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionID, "MHRS_CI_FacilityName").PadRight(50, ' '), 50));
            _ = result.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionID, "MHRS_CI_SiteName").PadRight(50, ' '), 50));
            _ = result.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionID, "MHRS_CI_FacAddressLine1").PadRight(50, ' '), 50));
            _ = result.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionID, "MHRS_CI_FacAddressLine2").PadRight(50, ' '), 50));
            _ = result.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionID, "MHRS_CI_FacCity").PadRight(20, ' '), 20));
            _ = result.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionID, "MHRS_CI_FacProvince").PadRight(2, ' '), 2));
            _ = result.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionID, "MHRS_CI_FacPostal").PadRight(6, ' '), 6));
            _ = result.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionID, "MHRS_CI_NumberBeds").PadRight(4, ' '), 4));
            _ = result.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionID, "MHRS_CI_Ownership").PadRight(1, ' '), 1));
            _ = result.Append("M0044");
            _ = result.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionID, "MHRS_CI_FacAdmin").PadRight(50, ' '), 50));
            _ = result.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionID, "MHRS_CI_AdminPhone").PadRight(10, ' '), 10));
            _ = result.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionID, "MHRS_CI_AdminExt").PadRight(6, ' '), 6));
            _ = result.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionID, "MHRS_CI_AdminFax").PadRight(10, ' '), 10));
            _ = result.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionID, "MHRS_CI_AdminEmail").PadRight(50, ' '), 50));
            _ = result.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionID, "MHRS_CI_SiteCoord").PadRight(50, ' '), 50));
            _ = result.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionID, "MHRS_CI_SitePhone").PadRight(10, ' '), 10));
            _ = result.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionID, "MHRS_CI_SiteExt").PadRight(6, ' '), 6));
            _ = result.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionID, "MHRS_CI_SiteFax").PadRight(10, ' '), 10));
            _ = result.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionID, "MHRS_CI_SiteEmail").PadRight(50, ' '), 50));
            _ = result.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionID, "MHRS_CI_Database").PadRight(50, ' '), 50));
            _ = result.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionID, "MHRS_CI_DatabasePhone").PadRight(10, ' '), 10));
            _ = result.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionID, "MHRS_CI_DatabaseExt").PadRight(6, ' '), 6));
            _ = result.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionID, "MHRS_CI_DatabaseFax").PadRight(10, ' '), 10));
            _ = result.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionID, "MHRS_CI_DatabaseEmail").PadRight(50, ' '), 50));
            _ = result.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionID, "MHRS_CI_PrefLanguage").PadRight(3, ' '), 3));
            _ = result.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionID, "MHRS_CI_FacilityType").PadRight(1, ' '), 1));
            _ = result.Append(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            return result.ToString();
        }

        public override bool CheckFacilityFile()
        {
            return true;
        }

        /// <summary>
        /// No checks are made and batchKey is not read; verify-only mode sets Verify, any other
        /// mode sets Yes, and the result is true either way.
        /// </summary>
        public override bool Verify(Guid batchKey)
        {
            CanCreateFile = IsBatchVerifyOnly ? eCanCreateFile.Verify : eCanCreateFile.Yes;
            return true;
        }

        public override eFileCreate Create()
        {
            // Create does nothing unless Verify has set Yes, so a verify-only run returns No here.
            if (CanCreateFile != eCanCreateFile.Yes)
            {
                return eFileCreate.No;
            }

            PreProcessFileHeader();

            FileRecords.Include(GetInstitutionRecordValues());

            // If the header and institution record added nothing, no file is written.
            if (FileRecords.Count == 0)
            {
                return eFileCreate.No;
            }

            // Progress is reported as one record out of one before the write.
            OnUpdateRecordProgressCount(1, 1);
            OnUpdateRecordProgress(1);

            // Settings are saved only when the write succeeds, so a failed write leaves the stored
            // sequence number unchanged.
            if (cCreateFile.Execute(this))
            {
                UpdateFileSettings();
                return eFileCreate.Yes;
            }
            else
            {
                return eFileCreate.No;
            }
        }
    }
}
