/*
 * Registers one CCRS_EmergencyVisit_P6 rule with the state set, built from the caller's module
 * with a false argument.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CCRS_EmergencyVisit_P6_States : cStates
{ public CCRS_EmergencyVisit_P6_States(IModule module) : base() { Include(new CCRS_EmergencyVisit_P6(module, false)); } }
