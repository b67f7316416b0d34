/*
 * Builds the correction batch file. The constructor first fetches a batch sequence number for the
 * institution, then sets the output folder under ProfileFolder\DAD\Correct and the file name. The
 * records come from a single cFileLayoutCorrectMADE_DAD layout, whose status and progress events
 * are routed to the base class handlers. The first file line is a control header carrying
 * TotalRecordCount. Every check override returns true.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.FileCreate
{
    public class cFileCorrectMADE_DAD : cFile
    {
        internal cFileCorrectMADE_DAD(ICoreController coreController, IModule module, IFileSettings fileSettings)
            : base(eFileCreateType.MADE_DAD_Correct, coreController, module, fileSettings) // Constructor - called from calling manager
        {
            // File Specific Processing
            FileSettings[eFileSetting.SequenceNumber] = cGetBatchSequenceNumber.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey, 3);
            CanCreateCloseFile = false;
            FolderName = ProfileFolder + @"\DAD\Correct";
            // Must stay after the SequenceNumber assignment, because cFileNameCorrectMADE_DAD
            // reads that setting into the name.
            FileName = cFileNameCorrectMADE_DAD.Execute(FileSettings[eFileSetting.BatchYear], FileSettings);
        }

        protected override IFileLayouts InitializeBatchFileLayouts()
        {
            cFileLayouts layouts = new cFileLayouts();
            IFileLayout layout = new cFileLayoutCorrectMADE_DAD(FileCreateType, CoreController, Module, FileSettings);
            layout.UpdateFileStatus += FileLayout_UpdateFileStatus;
            layout.UpdateRecordProgress += FileLayout_UpdateRecordProgress;
            layout.UpdateRecordProgressCount += FileLayout_UpdateRecordProgressCount;

            layouts.Include(layout);
            return layouts;
        }

        protected override void PreProcessFileHeader()
		{
            // The header pads the count to three digits, so a TotalRecordCount of 7 becomes 007.
            // For a batch year before 2015 the header builder returns an empty string.
            FileRecords.Include(cControlHeaderCorrectMADE_DAD.Execute(FileSettings[eFileSetting.InstitutionDisplay], FileSettings[eFileSetting.BatchYear], FileSettings[eFileSetting.BatchPeriod].PadLeft(2, '0'), TotalRecordCount.ToString()));
        }

        protected override int GetTotalBatchRecordCount()
		{
			return 0;
		}

        protected override void UpdateFileSettings()
        {
        }

        /// <summary>
        /// This and the following checks ignore their inputs and return true in every case.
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
	}
}
