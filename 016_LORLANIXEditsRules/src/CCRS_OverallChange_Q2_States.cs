/*
 * Registers one CCRS_OverallChange_Q2 rule with the state set, built from the caller's module with
 * a false argument.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CCRS_OverallChange_Q2_States : cStates
{ public CCRS_OverallChange_Q2_States(IModule module) : base() { Include(new CCRS_OverallChange_Q2(module, false)); } }
