/*
 * Defines cStates sets in pairs for G1f, G1g, G1h, G1i and G1j, one set for each A rule and each B
 * rule. Both sets of a pair include the same two rules, the A rule then the B rule, built with the
 * module and false. No set mixes letters, so a G1f set never holds a G1g rule.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
/// <summary>
/// Holds both G1fA and G1fB, not just G1fA.
/// </summary>
public class CCRS_ADL_G1fA_States : cStates
{
	public CCRS_ADL_G1fA_States(IModule module)
	{
		Include(new CCRS_ADL_G1fA(module, false));
		Include(new CCRS_ADL_G1fB(module, false));
	}
}
/// <summary>
/// Same two rules, in the same order, as the G1fA set, built as separate instances.
/// </summary>
public class CCRS_ADL_G1fB_States : cStates
{
	public CCRS_ADL_G1fB_States(IModule module)
	{
		Include(new CCRS_ADL_G1fA(module, false));
		Include(new CCRS_ADL_G1fB(module, false));
	}
}
public class CCRS_ADL_G1gA_States : cStates
{
	public CCRS_ADL_G1gA_States(IModule module)
	{
		Include(new CCRS_ADL_G1gA(module, false));
		Include(new CCRS_ADL_G1gB(module, false));
	}
}
public class CCRS_ADL_G1gB_States : cStates
{
	public CCRS_ADL_G1gB_States(IModule module)
	{
		Include(new CCRS_ADL_G1gA(module, false));
		Include(new CCRS_ADL_G1gB(module, false));
	}
}
/// <summary>
/// The G1h pair follows the same A-then-B pattern as the G1f and G1g pairs.
/// </summary>
public class CCRS_ADL_G1hA_States : cStates
{
	public CCRS_ADL_G1hA_States(IModule module)
	{
		Include(new CCRS_ADL_G1hA(module, false));
		Include(new CCRS_ADL_G1hB(module, false));
	}
}
public class CCRS_ADL_G1hB_States : cStates
{
	public CCRS_ADL_G1hB_States(IModule module)
	{
		Include(new CCRS_ADL_G1hA(module, false));
		Include(new CCRS_ADL_G1hB(module, false));
	}
}
public class CCRS_ADL_G1iA_States : cStates
{
	public CCRS_ADL_G1iA_States(IModule module)
	{
		Include(new CCRS_ADL_G1iA(module, false));
		Include(new CCRS_ADL_G1iB(module, false));
	}
}
public class CCRS_ADL_G1iB_States : cStates
{
	public CCRS_ADL_G1iB_States(IModule module)
	{
		Include(new CCRS_ADL_G1iA(module, false));
		Include(new CCRS_ADL_G1iB(module, false));
	}
}
/// <summary>
/// Last pair: the G1jA and G1jB sets list the same two rules.
/// </summary>
public class CCRS_ADL_G1jA_States : cStates
{
	public CCRS_ADL_G1jA_States(IModule module)
	{
		Include(new CCRS_ADL_G1jA(module, false));
		Include(new CCRS_ADL_G1jB(module, false));
	}
}
public class CCRS_ADL_G1jB_States : cStates
{
	public CCRS_ADL_G1jB_States(IModule module)
	{
		Include(new CCRS_ADL_G1jA(module, false));
		Include(new CCRS_ADL_G1jB(module, false));
	}
}
