/*
 * Reads a tab-separated NACRS import error file. For each line that matches a stored record, it
 * re-sets that record's module flags and saves the error details. Execute picks the module from
 * the level digit in the file name, then loops over the lines. ProcessLine clears the line
 * properties, fills them with SplitLine and looks up RecordID; when that is nonzero, it passes
 * this object to the reset and save helpers, which read the current line through its public
 * properties. Module has to be open before any line is processed, and it is closed after the loop.
 */
using System;
using System.IO;

 using LORLANIX.ClassInterfaces;
 using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
	public class cFileImportErrorCIHI_NACRS
	{
		public cFileImportErrorCIHI_NACRS(ICoreController coreController, string file)
		{
			CoreController = coreController;
			File = file;
			Folder = Path.GetDirectoryName(file);
			// Each instance takes a fresh ProcessID key when it is constructed, not when Execute
			// runs.
			ProcessID = cDataAccess.GetInstance().GetNextLookUpKey();
			FileName = Path.GetFileName(file);
		}

		private ICoreController CoreController { get; set; }
		private IModule Module { get; set; }
		private string File { get; set; }

		public string Folder { get; private set; }
		public long RecordID { get; private set; }
		public long ProcessID { get; private set; }
		public string FileName { get; private set; }
		public string FacilityNumber { get; private set; }
		public string FiscalYear { get; private set; }
		public string FiscalPeriod { get; private set; }
		public string AbstractNumber { get; private set; }
		public string ErrorNumber { get; private set; }
		public string ErrorMessage { get; private set; }
		public string OriginalData { get; private set; }
		public string CIHIData { get; private set; }
		public string CoderNumber { get; private set; }
		public string MISCode { get; private set; }
		public string ChartNumber { get; private set; }
		public string Gender { get; private set; }
		public string BirthDate { get; private set; }
		public string RegisterDate { get; private set; }
		public string RegisterTime { get; private set; }

		private void ProcessLine(string line)
		{
			// Clearing first matters because SplitLine stops at the first missing field. Without
			// it, a short line would keep values left over from the line before.
			ClearLineItems();
			SplitLine(line);
			// The lookup reads this object's current properties; a result of 0 skips the reset and
			// save for this line.
			RecordID = cGetFileImportErrorCIHI_NACRS_RecordID.Execute(this);

			if (RecordID == 0)
			{
				return;
			}

			cReSetModuleFlags_NACRS.Execute(Module, this);
			cSaveFileImportErrorCIHI_NACRS.Execute(this);
		}

		private void ClearLineItems()
		{
			FacilityNumber = "";
			FiscalYear = "";
			FiscalPeriod = "";
			AbstractNumber = "";
			ErrorNumber = "";
			ErrorMessage = "";
			OriginalData = "";
			CIHIData = "";
			CoderNumber = "";
			MISCode = "";
			ChartNumber = "";
			Gender = "";
			BirthDate = "";
			RegisterDate = "";
			RegisterTime = "";
		}

		private void SplitLine(string line)
		{
			var items=line.Split('\t');

			// Fields are positional: index 5 is the original data, 13 the error message and 14 the
			// register time. A line with fewer than 15 fields throws at the first missing index
			// and the exception is swallowed, so that field and every one after it stay empty.
			try
			{
				FacilityNumber=items[0].Trim();
				FiscalYear = items[1].Trim();
				FiscalPeriod = items[2].Trim();
				AbstractNumber = items[3].Trim();
				ErrorNumber = items[4].Trim();
				OriginalData = items[5].Trim();
				CIHIData = items[6].Trim();
				CoderNumber = items[7].Trim();
				MISCode = items[8].Trim();
				ChartNumber =items[9].Trim();
				Gender = items[10].Trim();
				BirthDate =cCommonMethods.FormatDateFlat(items[11].Trim());
				RegisterDate = cCommonMethods.FormatDateFlat(items[12].Trim());
				ErrorMessage =items[13].Trim();
				RegisterTime =cCommonMethods.FormatTimeFlat(items[14].Trim());
			}
			catch
			{
				// ignored
			}
		}

		private IModule OpenModule()
		{
			// One character at offset 16 of the file name is parsed as the level. Counted from
			// zero, that is the x in the NACRFyyyypphhhhhxsss format named in the error message.
			// Levels 0 to 3 each open their own module; any other value gives null.
			var level = cCommonMethods.ParseInteger(cCommonMethods.SubString(FileName, 16, 1));

			switch (level)
			{
				case 0:
					return CoreController.GetModule(eModuleOwner.FileCreateRecord, eModuleID.CurrentNACRS0);
				case 1:
					return CoreController.GetModule(eModuleOwner.FileCreateRecord, eModuleID.CurrentNACRS1);
				case 2:
					return CoreController.GetModule(eModuleOwner.FileCreateRecord, eModuleID.CurrentNACRS2);
				case 3:
					return CoreController.GetModule(eModuleOwner.FileCreateRecord, eModuleID.CurrentNACRS3);
				default:
					return null;
			}
		}

		public void Execute()
		{
			Module = OpenModule();

			if (Module == null)
			{
				cShowMessageWindow.Execute(eMessageType.Error, "Failed to load the NACRS module. File name format must be: NACRFyyyypphhhhhxsss where x is the NACRS level");
				return;
			}

			var ii = 0;
			var lines = System.IO.File.ReadAllLines(File);

			OnUpdateInterchangeProgressCount(lines.Length);

			foreach (var line in lines)
			{
				if (line.Trim().Length <= 0)
				{
					continue;
				}

				ProcessLine(line);
				OnUpdateInterchangeProgress(++ii);
			}

			CoreController.CloseModule(Module);
			cShowMessageWindow.Execute(eMessageType.Information, "Finished processing file: " + File);
		}

		void OnUpdateInterchangeProgressCount(int count)
		{
		}

		void OnUpdateInterchangeProgress(int progress)
		{
		}
	}
}
