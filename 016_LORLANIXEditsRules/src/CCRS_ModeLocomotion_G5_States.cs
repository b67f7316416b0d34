/*
 * Defines cStates sets for G5all and for G5a through G5d. Each set includes the same five rules,
 * G5all first and then G5a to G5d, created anew with the module and false. The five constructors
 * differ only in the class they belong to, so every set holds an identical list.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
/// <summary>
/// The combined G5all set; the per-item sets below repeat this list in the same order.
/// </summary>
public class CCRS_ModeLocomotion_G5all_States : cStates
{
	public CCRS_ModeLocomotion_G5all_States(IModule module)
	{
		Include(new CCRS_ModeLocomotion_G5all(module, false));
		Include(new CCRS_ModeLocomotion_G5a(module, false));
		Include(new CCRS_ModeLocomotion_G5b(module, false));
		Include(new CCRS_ModeLocomotion_G5c(module, false));
		Include(new CCRS_ModeLocomotion_G5d(module, false));
	}
}
/// <summary>
/// Includes all five G5 rules, not just G5a.
/// </summary>
public class CCRS_ModeLocomotion_G5a_States : cStates
{
	public CCRS_ModeLocomotion_G5a_States(IModule module)
	{
		Include(new CCRS_ModeLocomotion_G5all(module, false));
		Include(new CCRS_ModeLocomotion_G5a(module, false));
		Include(new CCRS_ModeLocomotion_G5b(module, false));
		Include(new CCRS_ModeLocomotion_G5c(module, false));
		Include(new CCRS_ModeLocomotion_G5d(module, false));
	}
}
/// <summary>
/// Same five-rule list as the G5all set, with separate instances.
/// </summary>
public class CCRS_ModeLocomotion_G5b_States : cStates
{
	public CCRS_ModeLocomotion_G5b_States(IModule module)
	{
		Include(new CCRS_ModeLocomotion_G5all(module, false));
		Include(new CCRS_ModeLocomotion_G5a(module, false));
		Include(new CCRS_ModeLocomotion_G5b(module, false));
		Include(new CCRS_ModeLocomotion_G5c(module, false));
		Include(new CCRS_ModeLocomotion_G5d(module, false));
	}
}
/// <summary>
/// Same five-rule list and order as the G5all set.
/// </summary>
public class CCRS_ModeLocomotion_G5c_States : cStates
{
	public CCRS_ModeLocomotion_G5c_States(IModule module)
	{
		Include(new CCRS_ModeLocomotion_G5all(module, false));
		Include(new CCRS_ModeLocomotion_G5a(module, false));
		Include(new CCRS_ModeLocomotion_G5b(module, false));
		Include(new CCRS_ModeLocomotion_G5c(module, false));
		Include(new CCRS_ModeLocomotion_G5d(module, false));
	}
}
/// <summary>
/// Same five-rule list as the G5all set; the G5d rule comes last.
/// </summary>
public class CCRS_ModeLocomotion_G5d_States : cStates
{
	public CCRS_ModeLocomotion_G5d_States(IModule module)
	{
		Include(new CCRS_ModeLocomotion_G5all(module, false));
		Include(new CCRS_ModeLocomotion_G5a(module, false));
		Include(new CCRS_ModeLocomotion_G5b(module, false));
		Include(new CCRS_ModeLocomotion_G5c(module, false));
		Include(new CCRS_ModeLocomotion_G5d(module, false));
	}
}
