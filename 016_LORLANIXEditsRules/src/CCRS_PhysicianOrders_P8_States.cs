/*
 * Registers one CCRS_PhysicianOrders_P8 rule with the state set, built from the caller's module
 * with a false argument.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CCRS_PhysicianOrders_P8_States : cStates
{ public CCRS_PhysicianOrders_P8_States(IModule module) : base() { Include(new CCRS_PhysicianOrders_P8(module, false)); } }
