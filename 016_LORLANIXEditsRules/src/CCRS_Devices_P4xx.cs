/*
 * Declares five state sets, P4a to P4e. Each one registers exactly one rule of the matching device
 * type, built from the caller's module with a false argument. No rule is shared between sets, so
 * building one set yields a single rule instance.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// The base constructor runs before Include, so the set exists before its rule is added.
/// </summary>
public class CCRS_Devices_P4a_States : cStates
{ public CCRS_Devices_P4a_States(IModule module) : base() { Include(new CCRS_Devices_P4a(module, false)); } }
public class CCRS_Devices_P4b_States : cStates
{ public CCRS_Devices_P4b_States(IModule module) : base() { Include(new CCRS_Devices_P4b(module, false)); } }
public class CCRS_Devices_P4c_States : cStates
{ public CCRS_Devices_P4c_States(IModule module) : base() { Include(new CCRS_Devices_P4c(module, false)); } }
public class CCRS_Devices_P4d_States : cStates
{ public CCRS_Devices_P4d_States(IModule module) : base() { Include(new CCRS_Devices_P4d(module, false)); } }
public class CCRS_Devices_P4e_States : cStates
{ public CCRS_Devices_P4e_States(IModule module) : base() { Include(new CCRS_Devices_P4e(module, false)); } }
