/*
 * Creates the full DAD submission file. The constructor stores a new sequence number in the
 * settings, enables the close-file step, and sets the Submit folder and the file name.
 * InitializeBatchFileLayouts supplies one cFileLayoutSubmitMADE_DAD and forwards its status and
 * progress events to this file's handlers. CreateCloseFile appends a final control header with
 * batch "01", count "000" and type "B", reports progress as one of one, and writes the file
 * through cCreateFile. It returns false when there are no layouts.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.FileCreate
{	public class cFileSubmitMADE_DAD : cFile
	{
		#region Constructors

		internal cFileSubmitMADE_DAD(ICoreController coreController, IModule module, IFileSettings fileSettings) : base(eFileCreateType.MADE_DAD_Submit, coreController, module, fileSettings)
		{
			// The sequence number is stored in the settings before FileName is built, because the
			// file name includes it.
			FileSettings[eFileSetting.SequenceNumber] = cGetBatchSequenceNumber.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey, 3);
			CanCreateCloseFile = true;
			FolderName = ProfileFolder + "\\DAD\\Submit";
			FileName = cFileNameSubmitMADE_DAD.Execute(FileSettings[eFileSetting.BatchYear], FileSettings);
		}

		#endregion

		#region IFile Methods

		protected override IFileLayouts InitializeBatchFileLayouts()
		{
			IFileLayouts fileLayouts = new cFileLayouts();
			// The layout shares this file's settings object, so values set here, such as
			// SequenceNumber, are visible to it.
			IFileLayout fileLayout = new cFileLayoutSubmitMADE_DAD(FileCreateType, CoreController, Module, FileSettings);
			// Without these handlers, status and progress raised by the layout would not reach
			// this file's handlers.
			fileLayout.UpdateFileStatus += new UpdateFileStatusHandler(FileLayout_UpdateFileStatus);
			fileLayout.UpdateRecordProgress += new UpdateRecordProgressHandler(FileLayout_UpdateRecordProgress);
			fileLayout.UpdateRecordProgressCount += new UpdateRecordProgressCountHandler(FileLayout_UpdateRecordProgressCount);
			fileLayouts.Include(fileLayout);
			return fileLayouts;
		}
		protected override void PreProcessFileHeader()
		{
			// Define elements not used
		}
		protected override int GetTotalBatchRecordCount()
		{
			return cGetBatchRecordCountDAD.Execute(FileSettings[eFileSetting.InstitutionSystem], FileSettings[eFileSetting.DateFrom], FileSettings[eFileSetting.DateTo], FileSettings[eFileSetting.CareType]);
		}
		protected override void UpdateFileSettings()
		{
			// Element not used
		}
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
		public override bool CheckFolderExists(String folder)
		{
			return true;
		}
		public override bool CreateFolder(String folder)
		{
			return true;
		}
		public override bool CreateCloseFile()
		{
			// With no layouts, no closing header is written and false is returned.
			if (FileLayouts == null || FileLayouts.Count == 0)
			{
				return false;
			}
			// The closing line has the same shape as a batch header, with count "000" and type
			// "B".
			FileRecords.Include(cControlHeaderSubmitMADE_DAD.Execute(FileSettings[eFileSetting.InstitutionDisplay], FileSettings[eFileSetting.BatchYear], FileSettings[eFileSetting.BatchPeriod].PadLeft(2, '0'), "01", "000", "B")); 
			UpdateFileSettings();
			OnUpdateRecordProgressCount(1, 1);
			OnUpdateRecordProgress(1);
			return cCreateFile.Execute(this);
		}
		#endregion
	}
}
