/*
 * Builds state sets for the P2 rule group. The P2all set registers the group rule followed by
 * every item rule from P2a to P2e. Each single-item set registers the group rule first and then
 * only its own item rule. Every set creates fresh rule instances from the caller's module with a
 * false argument, so no instance is shared between sets.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CCRS_InterventionPrograms_P2all_States : cStates
{
    /// <summary>
    /// Makes six Include calls in a fixed order: the group rule, then items a to e. An item rule
    /// added only here would have no single-item set of its own below.
    /// </summary>
    public CCRS_InterventionPrograms_P2all_States(IModule module) : base()
    {// these are all dependent on P2a
        Include(new CCRS_InterventionPrograms_P2all(module, false));
        Include(new CCRS_InterventionPrograms_P2a(module, false));
        Include(new CCRS_InterventionPrograms_P2b(module, false));
        Include(new CCRS_InterventionPrograms_P2c(module, false));
        Include(new CCRS_InterventionPrograms_P2d(module, false));
        Include(new CCRS_InterventionPrograms_P2e(module, false));
    }
}
/// <summary>
/// The two-rule pattern repeats for items b to e, and in each of these sets the P2all group rule is
/// included ahead of the item rule.
/// </summary>
public class CCRS_InterventionPrograms_P2a_States : cStates
{ public CCRS_InterventionPrograms_P2a_States(IModule module) : base() { Include(new CCRS_InterventionPrograms_P2all(module, false)); Include(new CCRS_InterventionPrograms_P2a(module, false)); } }
public class CCRS_InterventionPrograms_P2b_States : cStates
{ public CCRS_InterventionPrograms_P2b_States(IModule module) : base() { Include(new CCRS_InterventionPrograms_P2all(module, false)); Include(new CCRS_InterventionPrograms_P2b(module, false)); } }
public class CCRS_InterventionPrograms_P2c_States : cStates
{ public CCRS_InterventionPrograms_P2c_States(IModule module) : base() { Include(new CCRS_InterventionPrograms_P2all(module, false)); Include(new CCRS_InterventionPrograms_P2c(module, false)); } }
public class CCRS_InterventionPrograms_P2d_States : cStates
{ public CCRS_InterventionPrograms_P2d_States(IModule module) : base() { Include(new CCRS_InterventionPrograms_P2all(module, false)); Include(new CCRS_InterventionPrograms_P2d(module, false)); } }
public class CCRS_InterventionPrograms_P2e_States : cStates
{ public CCRS_InterventionPrograms_P2e_States(IModule module) : base() { Include(new CCRS_InterventionPrograms_P2all(module, false)); Include(new CCRS_InterventionPrograms_P2e(module, false)); } }
