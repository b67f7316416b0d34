/*
 * Asks for a user response of a given type for one module occurrence and returns a bool.
 */
namespace LORLANIX.WinRecs;

internal interface INeedUserResponse
{
	bool Execute(LORLANIX.ClassInterfaces.IModule module, LORLANIX.ClassInterfaces.eNeedUserResponseType needUserResponseType, int occurrenceNumber);
}
