/*
 * Builds the delete batch file, following the same steps as the correction file. It writes to
 * ProfileFolder\DAD\Delete and uses a delete control header and the cFileLayoutDeleteMADE_DAD
 * layout. The constructor obtains the batch sequence number before it builds the file name. Verify
 * decides CanCreateFile from the verify-only flag and the layout collection, without querying any
 * records.
 */
using System;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.FileCreate
{
    public class cFileDeleteMADE_DAD : cFile
    {
        internal cFileDeleteMADE_DAD(ICoreController coreController, IModule module, IFileSettings fileSettings)
            : base(eFileCreateType.MADE_DAD_Delete, coreController, module, fileSettings) // Constructor - called from calling manager
        {
            // File Specific Processing
            FileSettings[eFileSetting.SequenceNumber] = cGetBatchSequenceNumber.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey, 3);
            CanCreateCloseFile = false;
            FolderName = ProfileFolder + @"\DAD\Delete";
            // Built after SequenceNumber is stored, so the name builder sees the new value in
            // FileSettings.
            FileName = cFileNameDeleteMADE_DAD.Execute(FileSettings[eFileSetting.BatchYear], FileSettings);
        }

        protected override IFileLayouts InitializeBatchFileLayouts()
        {
            cFileLayouts layouts = new cFileLayouts();
            IFileLayout layout = new cFileLayoutDeleteMADE_DAD(FileCreateType, CoreController, Module, FileSettings);
            layout.UpdateFileStatus += FileLayout_UpdateFileStatus;
            layout.UpdateRecordProgress += FileLayout_UpdateRecordProgress;
            layout.UpdateRecordProgressCount += FileLayout_UpdateRecordProgressCount;

            layouts.Include(layout);
            return layouts;
        }

        protected override void PreProcessFileHeader()
        {
            // Passes the same values as the correction file; only the header builder differs,
            // writing file type D in place of C.
            FileRecords.Include(cControlHeaderDeleteMADE_DAD.Execute(FileSettings[eFileSetting.InstitutionDisplay], FileSettings[eFileSetting.BatchYear], FileSettings[eFileSetting.BatchPeriod].PadLeft(2, '0'), TotalRecordCount.ToString()));
        }

        protected override int GetTotalBatchRecordCount()
        {
            return 0;
        }

        protected override void UpdateFileSettings()
        {
        }

        /// <summary>
        /// As in the correction file, these checks return true whatever their input.
        /// </summary>
        public override bool CheckReverifyOption()
        {
            return true;
        }

        public override bool CheckBatchYear()
        {
            return true;
        }

        public override bool CheckFacilityFile()
        {
            return true;
        }

        public override bool CheckEarlierDateRange()
        {
            return true;
        }

        public override bool CheckFolderExists(string folder)
        {
            return true;
        }

        public override bool CreateFolder(string folder)
        {
            return true;
        }

        /// <summary>
        /// Sets CanCreateFile from flags only. Verify-only mode is tested first; otherwise a null
        /// or empty layout collection gives NoElements, and anything else gives Yes. The return
        /// value is true in every branch, so the outcome travels through CanCreateFile alone.
        /// </summary>
        public override bool Verify(Guid batchKey)
        {
            if (IsBatchVerifyOnly)
                CanCreateFile = eCanCreateFile.Verify;
            else
                if ((FileLayouts == null) || (FileLayouts.Count == 0))
                    CanCreateFile = eCanCreateFile.NoElements;
                else
                    CanCreateFile = eCanCreateFile.Yes;

            return true;
        }
    }
}
