/*
 * Imports a c3MCodes set and returns a bool outcome.
 */
namespace LORLANIX.WinRecs
{
	internal interface IImportCodeFinder
	{
		bool Execute(c3MCodes codes);
	}
}
