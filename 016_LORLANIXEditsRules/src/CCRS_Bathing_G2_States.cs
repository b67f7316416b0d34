/*
 * Two cStates sets, for G2a and G2b, that both include the same pair of rules, G2a then G2b. Each
 * set creates its own rule instances.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_Bathing_G2a_States : cStates
{
	public CCRS_Bathing_G2a_States(IModule module)
	{
		Include(new CCRS_Bathing_G2a(module, false));
		Include(new CCRS_Bathing_G2b(module, false));
	}
}
public class CCRS_Bathing_G2b_States : cStates
{
	public CCRS_Bathing_G2b_States(IModule module)
	{
		Include(new CCRS_Bathing_G2a(module, false));
		Include(new CCRS_Bathing_G2b(module, false));
	}
}
