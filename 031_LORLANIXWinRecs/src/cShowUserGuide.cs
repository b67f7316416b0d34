/*
 * Opens the user guide PDF through the Windows shell, so whichever viewer is registered for .pdf
 * files shows it. The file is looked up in the folder of the running assembly. If starting the
 * process fails for any reason, an error window shows the localized message followed by the
 * exception text.
 */
using LORLANIX.ClassInterfaces;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
	//--------------------------------------------------------------------------------
	// Class:			cShowUserGuide
	//
	// Description:	This command class allows the display of the user guide .pdf file.
	//
	// Notes:		
	//
	//--------------------------------------------------------------------------------
	internal static class cShowUserGuide
	{
		//--------------------------------------------------------------------------------------------
		// Function:		Execute
		//
		// Description:	Executes the command.
		//
		// Arguments:	coreController - The core controller.
		//
		// Returns:		None.
		//
		//--------------------------------------------------------------------------------------------
		public static void Execute(ICoreController coreController)
		{
			String strPath = "";
			try
			{
				ProcessStartInfo startInfo = new ProcessStartInfo();
				startInfo.CreateNoWindow = false;
				// With shell execution on, a plain document name is opened by its file
				// association, and WorkingDirectory is where the shell looks for that name.
				startInfo.UseShellExecute = true;
                startInfo.WorkingDirectory   = AssemblyDirectory();
                startInfo.FileName = "WinRecs 3.0 User Guide.pdf";
				startInfo.WindowStyle = ProcessWindowStyle.Normal;
				startInfo.Arguments = "";
				Process exeProcess = Process.Start(startInfo);
			}
			catch (Exception e) 
			{
				// Catches every exception from Process.Start, such as a missing file or no PDF
				// viewer, and reports it in a message window instead of letting it propagate.
				String strMessage = coreController.CoreControlDetail.StringResource[eStringResourceMessages.UserGuideProblem];
				strMessage = strMessage + Environment.NewLine + "Cannot find file: " + strPath + " \n " + e.Message;
				cShowMessageWindow.Execute(eMessageType.Error, strMessage);
			}
		}

        //------------------------------------------------------------------------------------------------------------
        // Function:    Return ExecutableDirectory as a String.
        //------------------------------------------------------------------------------------------------------------
        public static String AssemblyDirectory()
        {
            string codeBase = Assembly.GetExecutingAssembly().Location; 
            // UriBuilder and UnescapeDataString turn escaped characters such as %20 back into
            // plain characters before the directory part is taken.
            UriBuilder uri = new UriBuilder(codeBase);
            string path = Uri.UnescapeDataString(uri.Path);
            return Path.GetDirectoryName(path);
        }
    }
}
