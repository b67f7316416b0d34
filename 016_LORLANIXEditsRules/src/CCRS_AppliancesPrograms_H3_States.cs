/*
 * Defines one cStates set for H3all and one for each H3 item. Each set is built by creating H3
 * rule objects with the given module and false, then passing them to Include in a fixed order. The
 * sets are not uniform. The H3all, H3b, H3c and H3d sets hold all ten rules, H3all and H3a through
 * H3i. The H3a set holds only H3all and H3a. The H3e through H3i sets hold nine rules: every rule
 * except H3d. Each set creates its own instances, so rule objects are never shared between sets,
 * though all of them receive the same module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
/// <summary>
/// Full ten-rule list: H3all first, then H3a through H3i in letter order. The H3b, H3c and H3d sets
/// repeat exactly this list.
/// </summary>
public class CCRS_AppliancesPrograms_H3all_States : cStates
{
	public CCRS_AppliancesPrograms_H3all_States(IModule module)
	{
		Include(new CCRS_AppliancesPrograms_H3all(module, false));
		Include(new CCRS_AppliancesPrograms_H3a(module, false));
		Include(new CCRS_AppliancesPrograms_H3b(module, false));
		Include(new CCRS_AppliancesPrograms_H3c(module, false));
		Include(new CCRS_AppliancesPrograms_H3d(module, false));
		Include(new CCRS_AppliancesPrograms_H3e(module, false));
		Include(new CCRS_AppliancesPrograms_H3f(module, false));
		Include(new CCRS_AppliancesPrograms_H3g(module, false));
		Include(new CCRS_AppliancesPrograms_H3h(module, false));
		Include(new CCRS_AppliancesPrograms_H3i(module, false));
	}
}
/// <summary>
/// Holds only two rules, H3all and H3a, so none of the H3b through H3i rules belong to this set.
/// </summary>
public class CCRS_AppliancesPrograms_H3a_States : cStates
{
	public CCRS_AppliancesPrograms_H3a_States(IModule module)
	{
		Include(new CCRS_AppliancesPrograms_H3all(module, false));
		Include(new CCRS_AppliancesPrograms_H3a(module, false));
	}
}
/// <summary>
/// Identical in content and order to the H3all set.
/// </summary>
public class CCRS_AppliancesPrograms_H3b_States : cStates
{
	public CCRS_AppliancesPrograms_H3b_States(IModule module)
	{
		Include(new CCRS_AppliancesPrograms_H3all(module, false));
		Include(new CCRS_AppliancesPrograms_H3a(module, false));
		Include(new CCRS_AppliancesPrograms_H3b(module, false));
		Include(new CCRS_AppliancesPrograms_H3c(module, false));
		Include(new CCRS_AppliancesPrograms_H3d(module, false));
		Include(new CCRS_AppliancesPrograms_H3e(module, false));
		Include(new CCRS_AppliancesPrograms_H3f(module, false));
		Include(new CCRS_AppliancesPrograms_H3g(module, false));
		Include(new CCRS_AppliancesPrograms_H3h(module, false));
		Include(new CCRS_AppliancesPrograms_H3i(module, false));
	}
}
/// <summary>
/// Same ten rules, in the same order, as the H3all and H3b sets.
/// </summary>
public class CCRS_AppliancesPrograms_H3c_States : cStates
{
	public CCRS_AppliancesPrograms_H3c_States(IModule module)
	{
		Include(new CCRS_AppliancesPrograms_H3all(module, false));
		Include(new CCRS_AppliancesPrograms_H3a(module, false));
		Include(new CCRS_AppliancesPrograms_H3b(module, false));
		Include(new CCRS_AppliancesPrograms_H3c(module, false));
		Include(new CCRS_AppliancesPrograms_H3d(module, false));
		Include(new CCRS_AppliancesPrograms_H3e(module, false));
		Include(new CCRS_AppliancesPrograms_H3f(module, false));
		Include(new CCRS_AppliancesPrograms_H3g(module, false));
		Include(new CCRS_AppliancesPrograms_H3h(module, false));
		Include(new CCRS_AppliancesPrograms_H3i(module, false));
	}
}
/// <summary>
/// The last set that includes the H3d rule; it also carries the full ten-rule list.
/// </summary>
public class CCRS_AppliancesPrograms_H3d_States : cStates
{
	public CCRS_AppliancesPrograms_H3d_States(IModule module)
	{
		Include(new CCRS_AppliancesPrograms_H3all(module, false));
		Include(new CCRS_AppliancesPrograms_H3a(module, false));
		Include(new CCRS_AppliancesPrograms_H3b(module, false));
		Include(new CCRS_AppliancesPrograms_H3c(module, false));
		Include(new CCRS_AppliancesPrograms_H3d(module, false));
		Include(new CCRS_AppliancesPrograms_H3e(module, false));
		Include(new CCRS_AppliancesPrograms_H3f(module, false));
		Include(new CCRS_AppliancesPrograms_H3g(module, false));
		Include(new CCRS_AppliancesPrograms_H3h(module, false));
		Include(new CCRS_AppliancesPrograms_H3i(module, false));
	}
}
/// <summary>
/// Nine rules: the ten-rule list with H3d left out, so H3c is followed directly by H3e. The H3f
/// through H3i sets use this same nine-rule list.
/// </summary>
public class CCRS_AppliancesPrograms_H3e_States : cStates
{
	public CCRS_AppliancesPrograms_H3e_States(IModule module)
	{
		Include(new CCRS_AppliancesPrograms_H3all(module, false));
		Include(new CCRS_AppliancesPrograms_H3a(module, false));
		Include(new CCRS_AppliancesPrograms_H3b(module, false));
		Include(new CCRS_AppliancesPrograms_H3c(module, false));
		// The list goes from H3c straight to H3e, so no H3d rule object is created in this set.
		Include(new CCRS_AppliancesPrograms_H3e(module, false));
		Include(new CCRS_AppliancesPrograms_H3f(module, false));
		Include(new CCRS_AppliancesPrograms_H3g(module, false));
		Include(new CCRS_AppliancesPrograms_H3h(module, false));
		Include(new CCRS_AppliancesPrograms_H3i(module, false));
	}
}
/// <summary>
/// Same nine-rule list as the H3e set, without H3d.
/// </summary>
public class CCRS_AppliancesPrograms_H3f_States : cStates
{
	public CCRS_AppliancesPrograms_H3f_States(IModule module)
	{
		Include(new CCRS_AppliancesPrograms_H3all(module, false));
		Include(new CCRS_AppliancesPrograms_H3a(module, false));
		Include(new CCRS_AppliancesPrograms_H3b(module, false));
		Include(new CCRS_AppliancesPrograms_H3c(module, false));
		Include(new CCRS_AppliancesPrograms_H3e(module, false));
		Include(new CCRS_AppliancesPrograms_H3f(module, false));
		Include(new CCRS_AppliancesPrograms_H3g(module, false));
		Include(new CCRS_AppliancesPrograms_H3h(module, false));
		Include(new CCRS_AppliancesPrograms_H3i(module, false));
	}
}
/// <summary>
/// Same nine-rule list as the H3e set; H3g is the seventh rule included.
/// </summary>
public class CCRS_AppliancesPrograms_H3g_States : cStates
{
	public CCRS_AppliancesPrograms_H3g_States(IModule module)
	{
		Include(new CCRS_AppliancesPrograms_H3all(module, false));
		Include(new CCRS_AppliancesPrograms_H3a(module, false));
		Include(new CCRS_AppliancesPrograms_H3b(module, false));
		Include(new CCRS_AppliancesPrograms_H3c(module, false));
		Include(new CCRS_AppliancesPrograms_H3e(module, false));
		Include(new CCRS_AppliancesPrograms_H3f(module, false));
		Include(new CCRS_AppliancesPrograms_H3g(module, false));
		Include(new CCRS_AppliancesPrograms_H3h(module, false));
		Include(new CCRS_AppliancesPrograms_H3i(module, false));
	}
}
/// <summary>
/// Same nine-rule list as the H3e set, again with no H3d rule.
/// </summary>
public class CCRS_AppliancesPrograms_H3h_States : cStates
{
	public CCRS_AppliancesPrograms_H3h_States(IModule module)
	{
		Include(new CCRS_AppliancesPrograms_H3all(module, false));
		Include(new CCRS_AppliancesPrograms_H3a(module, false));
		Include(new CCRS_AppliancesPrograms_H3b(module, false));
		Include(new CCRS_AppliancesPrograms_H3c(module, false));
		Include(new CCRS_AppliancesPrograms_H3e(module, false));
		Include(new CCRS_AppliancesPrograms_H3f(module, false));
		Include(new CCRS_AppliancesPrograms_H3g(module, false));
		Include(new CCRS_AppliancesPrograms_H3h(module, false));
		Include(new CCRS_AppliancesPrograms_H3i(module, false));
	}
}
/// <summary>
/// Same nine-rule list as the H3e set; H3i is the last rule included.
/// </summary>
public class CCRS_AppliancesPrograms_H3i_States : cStates
{
	public CCRS_AppliancesPrograms_H3i_States(IModule module)
	{
		Include(new CCRS_AppliancesPrograms_H3all(module, false));
		Include(new CCRS_AppliancesPrograms_H3a(module, false));
		Include(new CCRS_AppliancesPrograms_H3b(module, false));
		Include(new CCRS_AppliancesPrograms_H3c(module, false));
		Include(new CCRS_AppliancesPrograms_H3e(module, false));
		Include(new CCRS_AppliancesPrograms_H3f(module, false));
		Include(new CCRS_AppliancesPrograms_H3g(module, false));
		Include(new CCRS_AppliancesPrograms_H3h(module, false));
		Include(new CCRS_AppliancesPrograms_H3i(module, false));
	}
}
