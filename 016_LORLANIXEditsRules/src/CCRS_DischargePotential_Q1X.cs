/*
 * Declares three state sets, Q1a to Q1c. Each one holds only the rule of its own letter, and
 * unlike the R3 pair, none of them includes a sibling rule.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// A single Include, so this set holds one rule instance.
/// </summary>
public class CCRS_DischargePotential_Q1a_States : cStates
{ public CCRS_DischargePotential_Q1a_States(IModule module) : base() { Include(new CCRS_DischargePotential_Q1a(module, false)); } }
public class CCRS_DischargePotential_Q1b_States : cStates
{ public CCRS_DischargePotential_Q1b_States(IModule module) : base() { Include(new CCRS_DischargePotential_Q1b(module, false)); } }
public class CCRS_DischargePotential_Q1c_States : cStates
{ public CCRS_DischargePotential_Q1c_States(IModule module) : base() { Include(new CCRS_DischargePotential_Q1c(module, false)); } }
