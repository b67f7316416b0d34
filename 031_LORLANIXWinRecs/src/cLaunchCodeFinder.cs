/*
 * Runs one 3M code finder session for a record. It writes an input file, shows the bridge dialog
 * with the input and output paths, reads the output back into codes, and hands them to a
 * subclass-supplied importer. Execute fixes the order of these steps and stops at the first
 * failure. SetBatchFiles must run before any step that uses the file paths.
 */
using System;
using System.IO;
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
	abstract class cLaunchCodeFinder : ILaunchCodeFinder
	{
		public cLaunchCodeFinder(IModule module, String bridgeFileName)
		{
			Module = module;
			BridgeFileName = bridgeFileName;
		}

		protected IModule Module { get; set; }

		protected String WinRecsFile { get; set; }
		protected String CodeFinderFile { get; set; }

		protected String BridgeFileName { get; }
		/// <summary>
		/// The folder sits under the user's application data and is created on demand by
		/// CheckFileFolder.
		/// </summary>
		protected String FilesFolderName { get { return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\WRBridge"; } }

		/// <summary>
		/// The temporary files are deleted only when every step succeeds. An early false return
		/// leaves them in the folder.
		/// </summary>
		public Boolean Execute(IWin32Window owner)
		{
			if (!VerifyBatchFiles()) return false;

			if (!CreateFile3M()) return false;

			if (!LaunchBridge(owner)) return false;

			if (!Import3M()) return false;

			RemoveFiles();

			return true;
		}

		/// <summary>
		/// Supplies the text written to the input file that the bridge reads.
		/// </summary>
		protected abstract String BuildCodeFinderFileContents();

		/// <summary>
		/// Supplies the object that writes the parsed codes into the module's fields.
		/// </summary>
		protected abstract IImportCodeFinder CreateImporter();

		private Boolean VerifyBatchFiles()
		{
			if (!File.Exists(BridgeFileName))
			{
				cShowMessageWindow.Execute(eMessageType.Error, "Winrecs ~ 3M Bridge (LORLANIX.Bridge3M.exe) not found");
				return false;
			}

			return true;
		}

		private Boolean CreateFile3M()
		{
			// A folder that cannot be created ends the step without a message, unlike the write
			// failure below.
			if (!CheckFileFolder()) return false;

			// This sets both paths: the input file written here and the output file that
			// LaunchBridge and ReadFile3M use.
			SetBatchFiles();

			try
			{
				using (StreamWriter sw = new StreamWriter(WinRecsFile, false))
				{
					if (sw != null)
					{
						sw.Write(BuildCodeFinderFileContents());
						sw.Flush();
						sw.Close();
					}
				}
			}
			catch
			{
				// Every exception from opening or writing the file is reported as a write-access
				// problem.
				cShowMessageWindow.Execute(eMessageType.Error, "You do not have sufficient Write Access to the following path: \n" + WinRecsFile + "\nPlease contact your network administrator.");
				return false;
			}

			return true;
		}

		private Boolean LaunchBridge(IWin32Window owner)
		{
			String argument = "";

			// The bridge gets the input path and the output path as arguments.
			argument += " INTERFACE=" + WinRecsFile + " BATCHOUT=" + CodeFinderFile;
			fCodeFinder3M codeFinder = new fCodeFinder3M(Module, BridgeFileName, argument);
			codeFinder.ShowDialog();

			KillCodeFinderBridge();

			// Only a dialog that reports an update lets the import go ahead.
			if (!codeFinder.IsUpdated) return false;

			return true;
		}

		private Boolean Import3M()
		{
			IImportCodeFinder importer = CreateImporter();
			c3MCodes codes;

			codes = ReadFile3M();
			if (codes == null) return false;
			// Clearing is disabled for the length of the import and is set back to Off afterwards.
			Module.Fields.SuspendStateDisableClear = eSuspendLevel.Disable;
			Boolean importResult = importer.Execute(codes);
			Module.Fields.SuspendStateDisableClear = eSuspendLevel.Off;

			return importResult;
		}

		private c3MCodes ReadFile3M()
		{
			try
			{
				if (!File.Exists(CodeFinderFile))
				{
					cShowMessageWindow.Execute(eMessageType.Error, "3M output file could not be found");
					return null;
				}

				return cParseCodeFinder.Execute(File.ReadAllLines(CodeFinderFile));
			}
			catch
			{
				cShowMessageWindow.Execute(eMessageType.Error, "You do not have sufficient access to the following path: \n" + CodeFinderFile + "\nPlease contact your network administrator.");
			}

			return null;
		}

		private void RemoveFiles()
		{
			try
			{
				File.Delete(WinRecsFile);
				File.Delete(CodeFinderFile);
			}
			catch
			{
				cShowMessageWindow.Execute(eMessageType.Error, "There was an error deleting the temporary files");
			}
		}

		protected Boolean CheckFileFolder()
		{
			try
			{
				if (!Directory.Exists(FilesFolderName)) Directory.CreateDirectory(FilesFolderName);

				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Both files share one name made from the coder number and the record key. For example,
		/// coder "12" with record key 345 gives "12345.iw3" and "12345.ow3" in the WRBridge folder.
		/// </summary>
		protected void SetBatchFiles()
		{
			string currentCoderrId;
			String fileProcessId;

			currentCoderrId = Module.CoreController.CoreControlDetail.User.UserProfile.CoderNumber;

			fileProcessId = FilesFolderName + "\\" + currentCoderrId + Module.ModuleDataAccess.RecordKey.ToString();

			WinRecsFile = fileProcessId + ".iw3";
			CodeFinderFile = fileProcessId + ".ow3";
		}

		protected void KillCodeFinderBridge()
		{
		}
	}               
}
