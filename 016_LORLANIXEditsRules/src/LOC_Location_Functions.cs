/*
 * Groups location functions into the sets the factory hands out. The pull-list set includes both
 * the location lookup and pull-list numbering.
 */
namespace LORLANIX.EditsRules;

using ClassInterfaces;

#region Location Type Functions

public class LOC_LocationType_Functions : cFunctions
{
	public LOC_LocationType_Functions(IModule module)
	{
		Include(new LOC_SetLocationType(module));
	}
}

#endregion

#region Pull List Number Functions

public class LOC_PullListNumber_Functions : cFunctions
{
	public LOC_PullListNumber_Functions(IModule module)
	{
		Include(new LOC_SetLocationType(module));
		// This is the only set that includes numbering, so only pull-list keys can generate an ID.
		Include(new LOC_SetPullListNumber(module));
	}
}
#endregion

#region Default Date Location Functions

public class LOC_SetDefaultDateTime_Functions : cFunctions
{
	public LOC_SetDefaultDateTime_Functions(IModule module)
	{
		Include(new LOC_DefaultDateTime(module)); 
	}
}

#endregion
