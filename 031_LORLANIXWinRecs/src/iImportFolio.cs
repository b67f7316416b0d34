/*
 * Imports a cFolioCodes set and returns a bool outcome.
 */
namespace LORLANIX.WinRecs
{
	internal interface IImportFolio
	{
		bool Execute(cFolioCodes codes);
	}
}
