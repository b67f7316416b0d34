/*
 * Applies an occurrence swap from prepared swap buffers at an occurrence number.
 */
namespace LORLANIX.WinRecs;

internal interface IOccurrenceSwapChange
{
	void Execute(cOccurrenceSwapBuffers occurrenceSwapBuffers, int occurrenceNumber);
}
