/*
 * Registers one CCRS_PhysicianVisit_P7 rule with the state set, built from the caller's module
 * with a false argument.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CCRS_PhysicianVisit_P7_States : cStates
{ public CCRS_PhysicianVisit_P7_States(IModule module) : base() { Include(new CCRS_PhysicianVisit_P7(module, false)); } }
