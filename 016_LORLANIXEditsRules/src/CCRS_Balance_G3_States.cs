/*
 * Two cStates sets, one for G3a and one for G3b. Each includes only its own single rule, built
 * with the module and false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_Balance_G3a_States : cStates
{
	public CCRS_Balance_G3a_States(IModule module)
	{
		Include(new CCRS_Balance_G3a(module, false));
	}
}
public class CCRS_Balance_G3b_States : cStates
{
	public CCRS_Balance_G3b_States(IModule module)
	{
		Include(new CCRS_Balance_G3b(module, false));
	}
}
