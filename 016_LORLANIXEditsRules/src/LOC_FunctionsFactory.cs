/*
 * Maps a changed field key to the set of location functions that reacts to it. Location-type keys
 * get the lookup set, and pull-list keys get lookup plus numbering.
 */
namespace LORLANIX.EditsRules;

using ClassInterfaces;

public class LOC_FunctionsFactory : IFunctionsFactory
{
	public LOC_FunctionsFactory(IModule module)
	{
		Module = module;
	}
		
	private IModule Module { get; }

	public IFunctions Create(string fieldKey)
	{
		cFunctions LocationFunctions = null;
			
		// Any key not listed returns null, so callers must allow for no functions.
		switch (fieldKey)
		{
			case "FK2060002":
				LocationFunctions = new LOC_SetDefaultDateTime_Functions(Module);
				break;
			case "FK2060102":
			// FK2060105 is the loan date, which the lookup uses to work out a due date.
			case "FK2060105":
			case "FK2060302":
			case "FK2060502":
				LocationFunctions = new LOC_LocationType_Functions(Module);
				break;
			case "FK2060203":
			case "FK2060205":
			case "FK2060206":
				LocationFunctions = new LOC_PullListNumber_Functions(Module);
				break;
		}
			
		return LocationFunctions;
	}
}
