/*
 * Launches the code finder over an owner window and returns a bool.
 */
using System.Windows.Forms;

namespace LORLANIX.WinRecs;

internal interface ILaunchCodeFinder
{
	bool Execute(IWin32Window owner);
}
