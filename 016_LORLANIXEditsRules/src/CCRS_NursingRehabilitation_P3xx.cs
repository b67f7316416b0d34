/*
 * Declares eleven state sets, P3a to P3k. Each one registers exactly one rule of its own letter,
 * built from the caller's module with a false argument. Unlike the P2 and P1a groups, there is no
 * group rule here and no set includes a sibling. Building one set therefore yields one rule
 * instance.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Every class in this file follows the same pattern: the base constructor runs first, then a
/// single Include adds the matching rule.
/// </summary>
public class CCRS_NursingRehabilitation_P3a_States : cStates
{ public CCRS_NursingRehabilitation_P3a_States(IModule module) : base() { Include(new CCRS_NursingRehabilitation_P3a(module, false)); } }
public class CCRS_NursingRehabilitation_P3b_States : cStates
{ public CCRS_NursingRehabilitation_P3b_States(IModule module) : base() { Include(new CCRS_NursingRehabilitation_P3b(module, false)); } }
public class CCRS_NursingRehabilitation_P3c_States : cStates
{ public CCRS_NursingRehabilitation_P3c_States(IModule module) : base() { Include(new CCRS_NursingRehabilitation_P3c(module, false)); } }
public class CCRS_NursingRehabilitation_P3d_States : cStates
{ public CCRS_NursingRehabilitation_P3d_States(IModule module) : base() { Include(new CCRS_NursingRehabilitation_P3d(module, false)); } }
public class CCRS_NursingRehabilitation_P3e_States : cStates
{ public CCRS_NursingRehabilitation_P3e_States(IModule module) : base() { Include(new CCRS_NursingRehabilitation_P3e(module, false)); } }
public class CCRS_NursingRehabilitation_P3f_States : cStates
{ public CCRS_NursingRehabilitation_P3f_States(IModule module) : base() { Include(new CCRS_NursingRehabilitation_P3f(module, false)); } }
/// <summary>
/// Letters g to k follow the same one-rule pattern; adding a letter needs both a new rule type and
/// a matching set here.
/// </summary>
public class CCRS_NursingRehabilitation_P3g_States : cStates
{ public CCRS_NursingRehabilitation_P3g_States(IModule module) : base() { Include(new CCRS_NursingRehabilitation_P3g(module, false)); } }
public class CCRS_NursingRehabilitation_P3h_States : cStates
{ public CCRS_NursingRehabilitation_P3h_States(IModule module) : base() { Include(new CCRS_NursingRehabilitation_P3h(module, false)); } }
public class CCRS_NursingRehabilitation_P3i_States : cStates
{ public CCRS_NursingRehabilitation_P3i_States(IModule module) : base() { Include(new CCRS_NursingRehabilitation_P3i(module, false)); } }
public class CCRS_NursingRehabilitation_P3j_States : cStates
{ public CCRS_NursingRehabilitation_P3j_States(IModule module) : base() { Include(new CCRS_NursingRehabilitation_P3j(module, false)); } }
/// <summary>
/// This is the last set of the group, and it includes only CCRS_NursingRehabilitation_P3k.
/// </summary>
public class CCRS_NursingRehabilitation_P3k_States : cStates
{ public CCRS_NursingRehabilitation_P3k_States(IModule module) : base() { Include(new CCRS_NursingRehabilitation_P3k(module, false)); } }
