/*
 * Performs an occurrence copy for a module at a given occurrence number.
 */
namespace LORLANIX.WinRecs;

internal interface IOccurrenceCopy
{
	void Execute(LORLANIX.ClassInterfaces.IModule module, int occurrenceNumber);
}
