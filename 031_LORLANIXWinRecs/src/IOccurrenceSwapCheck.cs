/*
 * Runs an occurrence swap check that takes no arguments and returns a bool.
 */
namespace LORLANIX.WinRecs;

public interface IOccurrenceSwapCheck
{
	bool Execute();
}
