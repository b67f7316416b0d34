using LORLANIX.ClassInterfaces;
using System;

 
namespace LORLANIX.WinRecs
{
	//-----------------------------------------------------------------------------------------
	// Class:			cShowWebPage
	//
	// Description:	This command class allows the display of a web page
	//
	// Notes:		
	//
	//-----------------------------------------------------------------------------------------
	internal static class cShowWebPage
	{
		//--------------------------------------------------------------------------------------------
		// Function:		Execute
		//
		// Description:	Executes the command.
		//
		// Arguments:	coreController - The core controller.
		//						url - The url.
		//
		// Returns:		None.
		//
		//--------------------------------------------------------------------------------------------
		public static void Execute(ICoreController coreController, string url)
		{
			try
			{
				// UseShellExecute lets the shell open the url in the default browser. In .NET 8 it
				// defaults to false, and a url cannot be started as a process.
				System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo { FileName = url, UseShellExecute = true });
			}
			catch (Exception ex) 
			{
				// Failures are reported in a message window, not rethrown.
				String strMessage = coreController.CoreControlDetail.StringResource[eStringResourceMessages.WebSiteProblem] + url + "\nError: " + ex.Message;
				cShowMessageWindow.Execute(eMessageType.Error, strMessage);
			}
		}
	}
}
