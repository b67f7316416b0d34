/*
 * Declares two state sets that each register the same pair of rules, R3a then R3b. Building either
 * one yields both rule instances over the same module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CCRS_DischargeFacilityLevelCare_R3a_States : cStates
{ public CCRS_DischargeFacilityLevelCare_R3a_States(IModule module) : base() { Include(new CCRS_DischargeFacilityLevelCare_R3a(module, false)); Include(new CCRS_InstitutionTo_R3b(module, false)); }}

/// <summary>
/// Holds the same rules in the same order as the R3a set above; only the type name differs.
/// </summary>
public class CCRS_InstitutionTo_R3b_States : cStates
{public CCRS_InstitutionTo_R3b_States(IModule module) : base() { Include(new CCRS_DischargeFacilityLevelCare_R3a(module, false)); Include(new CCRS_InstitutionTo_R3b(module, false)); }}
