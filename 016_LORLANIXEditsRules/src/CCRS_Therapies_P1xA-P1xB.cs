/*
 * Declares twelve state sets for the P1b rules, covering six letters from a to f, each with an A
 * and a B variant. Each set registers only its own rule, built from the caller's module with a
 * false argument. Unlike the P1a and P2 groups, there is no group rule, and the A and B sets for
 * the same letter do not include each other.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// The A and B variants of the same letter are separate sets, each with a single Include.
/// </summary>
public class CCRS_Therapies_P1baA_States : cStates
{ public CCRS_Therapies_P1baA_States(IModule module) : base() { Include(new CCRS_Therapies_P1baA(module, false)); } }
public class CCRS_Therapies_P1baB_States : cStates
{ public CCRS_Therapies_P1baB_States(IModule module) : base() { Include(new CCRS_Therapies_P1baB(module, false)); } }

/// <summary>
/// Letters b to f repeat the A then B pairing, with one rule per set.
/// </summary>
public class CCRS_Therapies_P1bbA_States : cStates
{ public CCRS_Therapies_P1bbA_States(IModule module) : base() { Include(new CCRS_Therapies_P1bbA(module, false)); } }
public class CCRS_Therapies_P1bbB_States : cStates
{ public CCRS_Therapies_P1bbB_States(IModule module) : base() { Include(new CCRS_Therapies_P1bbB(module, false)); } }

public class CCRS_Therapies_P1bcA_States : cStates
{ public CCRS_Therapies_P1bcA_States(IModule module) : base() { Include(new CCRS_Therapies_P1bcA(module, false)); } }
public class CCRS_Therapies_P1bcB_States : cStates
{ public CCRS_Therapies_P1bcB_States(IModule module) : base() { Include(new CCRS_Therapies_P1bcB(module, false)); } }

public class CCRS_Therapies_P1bdA_States : cStates
{ public CCRS_Therapies_P1bdA_States(IModule module) : base() { Include(new CCRS_Therapies_P1bdA(module, false)); } }
public class CCRS_Therapies_P1bdB_States : cStates
{ public CCRS_Therapies_P1bdB_States(IModule module) : base() { Include(new CCRS_Therapies_P1bdB(module, false)); } }

public class CCRS_Therapies_P1beA_States : cStates
{ public CCRS_Therapies_P1beA_States(IModule module) : base() { Include(new CCRS_Therapies_P1beA(module, false)); } }
public class CCRS_Therapies_P1beB_States : cStates
{ public CCRS_Therapies_P1beB_States(IModule module) : base() { Include(new CCRS_Therapies_P1beB(module, false)); } }

public class CCRS_Therapies_P1bfA_States : cStates
{ public CCRS_Therapies_P1bfA_States(IModule module) : base() { Include(new CCRS_Therapies_P1bfA(module, false)); } }
/// <summary>
/// This is the last set; the file holds twelve single-rule sets in all.
/// </summary>
public class CCRS_Therapies_P1bfB_States : cStates
{ public CCRS_Therapies_P1bfB_States(IModule module) : base() { Include(new CCRS_Therapies_P1bfB(module, false)); } }
