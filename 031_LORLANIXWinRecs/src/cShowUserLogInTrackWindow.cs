using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
	//--------------------------------------------------------------------------------
	// Class:			cShowUserLogInTrackWindow
	//
	// Description:	This command class allows the display of the user log-in track window.
	//
	// Notes:		
	//
	//--------------------------------------------------------------------------------
	internal static class cShowUserLogInTrackWindow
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
			// The window opens only when the PreventSameUserLogin profile element parses as true.
			// Otherwise the command does nothing. It is modal, so Execute returns after it closes.
			if (cCommonMethods.ParseBoolean(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ViewLogInUsers)))
			{
				fUserLogInTrack frmUserLogInTrack = new fUserLogInTrack(coreController);
				frmUserLogInTrack.ShowDialog();
			}
		}
	}
}
