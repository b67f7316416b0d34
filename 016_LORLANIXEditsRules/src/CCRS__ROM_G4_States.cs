/*
 * Defines twelve cStates sets in pairs for G4a through G4f, one set per A rule and per B rule.
 * Each set includes both rules of its letter, A first and B second, built anew with the module and
 * false. The two sets of a pair therefore hold matching lists of separate instances. Rules of
 * different letters never share a set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
/// <summary>
/// Includes G4aB as well as G4aA, so both rules of the pair belong to this set.
/// </summary>
public class CCRS_RangeMotion_G4aA_States : cStates
{
	public CCRS_RangeMotion_G4aA_States(IModule module)
	{
		Include(new CCRS_RangeMotion_G4aA(module, false));
		Include(new CCRS_RangeMotion_G4aB(module, false));
	}
}
/// <summary>
/// Same two rules, in the same order, as the G4aA set.
/// </summary>
public class CCRS_RangeMotion_G4aB_States : cStates
{
	public CCRS_RangeMotion_G4aB_States(IModule module)
	{
		Include(new CCRS_RangeMotion_G4aA(module, false));
		Include(new CCRS_RangeMotion_G4aB(module, false));
	}
}
/// <summary>
/// The G4b pair follows the same A-then-B pattern as the G4a pair.
/// </summary>
public class CCRS_RangeMotion_G4bA_States : cStates
{
	public CCRS_RangeMotion_G4bA_States(IModule module)
	{
		Include(new CCRS_RangeMotion_G4bA(module, false));
		Include(new CCRS_RangeMotion_G4bB(module, false));
	}
}
public class CCRS_RangeMotion_G4bB_States : cStates
{
	public CCRS_RangeMotion_G4bB_States(IModule module)
	{
		Include(new CCRS_RangeMotion_G4bA(module, false));
		Include(new CCRS_RangeMotion_G4bB(module, false));
	}
}
/// <summary>
/// The G4c sets both hold G4cA and G4cB, each created anew.
/// </summary>
public class CCRS_RangeMotion_G4cA_States : cStates
{
	public CCRS_RangeMotion_G4cA_States(IModule module)
	{
		Include(new CCRS_RangeMotion_G4cA(module, false));
		Include(new CCRS_RangeMotion_G4cB(module, false));
	}
}
public class CCRS_RangeMotion_G4cB_States : cStates
{
	public CCRS_RangeMotion_G4cB_States(IModule module)
	{
		Include(new CCRS_RangeMotion_G4cA(module, false));
		Include(new CCRS_RangeMotion_G4cB(module, false));
	}
}
/// <summary>
/// The G4d pair again lists the A rule before the B rule.
/// </summary>
public class CCRS_RangeMotion_G4dA_States : cStates
{
	public CCRS_RangeMotion_G4dA_States(IModule module)
	{
		Include(new CCRS_RangeMotion_G4dA(module, false));
		Include(new CCRS_RangeMotion_G4dB(module, false));
	}
}
public class CCRS_RangeMotion_G4dB_States : cStates
{
	public CCRS_RangeMotion_G4dB_States(IModule module)
	{
		Include(new CCRS_RangeMotion_G4dA(module, false));
		Include(new CCRS_RangeMotion_G4dB(module, false));
	}
}
/// <summary>
/// The G4e sets repeat the two-rule pattern for G4eA and G4eB.
/// </summary>
public class CCRS_RangeMotion_G4eA_States : cStates
{
	public CCRS_RangeMotion_G4eA_States(IModule module)
	{
		Include(new CCRS_RangeMotion_G4eA(module, false));
		Include(new CCRS_RangeMotion_G4eB(module, false));
	}
}
public class CCRS_RangeMotion_G4eB_States : cStates
{
	public CCRS_RangeMotion_G4eB_States(IModule module)
	{
		Include(new CCRS_RangeMotion_G4eA(module, false));
		Include(new CCRS_RangeMotion_G4eB(module, false));
	}
}
/// <summary>
/// Final pair: both G4f sets hold G4fA and G4fB, in that order.
/// </summary>
public class CCRS_RangeMotion_G4fA_States : cStates
{
	public CCRS_RangeMotion_G4fA_States(IModule module)
	{
		Include(new CCRS_RangeMotion_G4fA(module, false));
		Include(new CCRS_RangeMotion_G4fB(module, false));
	}
}
public class CCRS_RangeMotion_G4fB_States : cStates
{
	public CCRS_RangeMotion_G4fB_States(IModule module)
	{
		Include(new CCRS_RangeMotion_G4fA(module, false));
		Include(new CCRS_RangeMotion_G4fB(module, false));
	}
}
