/*
 * Launches the folio over an owner window, or imports from a file path.
 */
using System.Windows.Forms;

namespace LORLANIX.WinRecs;

internal interface ILaunchFolio
{
	bool   Execute(IWin32Window owner);
	bool Import(string file);
}
