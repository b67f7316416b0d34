/*
 * Builds one cStates set for the combined G8all item and one for each of G8a through G8d. Each
 * constructor creates a new instance of every G8 rule (G8all and G8a to G8d) plus
 * CCRS_Comatose_B1, and passes each one to Include. Every rule receives the same module, with
 * false as its second argument. All five sets hold the same six rule types and differ only in
 * where the Comatose_B1 rule sits: first in the G8all set, last in the others.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
/// <summary>
/// Unlike the per-item sets below, this set includes CCRS_Comatose_B1 before any G8 rule.
/// </summary>
public class CCRS_ADLRehabilitation_G8all_States : cStates
{
	public CCRS_ADLRehabilitation_G8all_States(IModule module)
	{	
		Include(new CCRS_Comatose_B1(module, false));
		Include (new CCRS_ADLRehabilitation_G8all(module, false));
		Include(new CCRS_ADLRehabilitation_G8a(module, false));
		Include(new CCRS_ADLRehabilitation_G8b(module, false));
		Include(new CCRS_ADLRehabilitation_G8c(module, false));
		Include(new CCRS_ADLRehabilitation_G8d(module, false));
	}
}
/// <summary>
/// Holds the same six rules as the G8all set, each created anew, so rule objects are never shared
/// between sets and only the module reference is common.
/// </summary>
public class CCRS_ADLRehabilitation_G8a_States : cStates
{
	public CCRS_ADLRehabilitation_G8a_States(IModule module)
	{
		Include(new CCRS_ADLRehabilitation_G8all(module, false));
		Include(new CCRS_ADLRehabilitation_G8a(module, false));
		Include(new CCRS_ADLRehabilitation_G8b(module, false));
		Include(new CCRS_ADLRehabilitation_G8c(module, false));
		Include(new CCRS_ADLRehabilitation_G8d(module, false));
		Include(new CCRS_Comatose_B1(module, false));
	}
}
public class CCRS_ADLRehabilitation_G8b_States : cStates
{
	public CCRS_ADLRehabilitation_G8b_States(IModule module)
	{
		Include(new CCRS_ADLRehabilitation_G8all(module, false));
		Include(new CCRS_ADLRehabilitation_G8a(module, false));
		Include(new CCRS_ADLRehabilitation_G8b(module, false));
		Include(new CCRS_ADLRehabilitation_G8c(module, false));
		Include(new CCRS_ADLRehabilitation_G8d(module, false));
		Include(new CCRS_Comatose_B1(module, false));
	}
}
public class CCRS_ADLRehabilitation_G8c_States : cStates
{
	public CCRS_ADLRehabilitation_G8c_States(IModule module)
	{
		Include(new CCRS_ADLRehabilitation_G8all(module, false));
		Include(new CCRS_ADLRehabilitation_G8a(module, false));
		Include(new CCRS_ADLRehabilitation_G8b(module, false));
		Include(new CCRS_ADLRehabilitation_G8c(module, false));
		Include(new CCRS_ADLRehabilitation_G8d(module, false));
		Include(new CCRS_Comatose_B1(module, false));
	}
}
public class CCRS_ADLRehabilitation_G8d_States : cStates
{
	public CCRS_ADLRehabilitation_G8d_States(IModule module)
	{
		Include(new CCRS_ADLRehabilitation_G8all(module, false));
		Include(new CCRS_ADLRehabilitation_G8a(module, false));
		Include(new CCRS_ADLRehabilitation_G8b(module, false));
		Include(new CCRS_ADLRehabilitation_G8c(module, false));
		Include(new CCRS_ADLRehabilitation_G8d(module, false));
		Include(new CCRS_Comatose_B1(module, false));
	}
}
