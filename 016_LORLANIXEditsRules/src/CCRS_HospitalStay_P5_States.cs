/*
 * Registers one CCRS_HospitalStay_P5 rule with the state set, built from the caller's module with
 * a false argument.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CCRS_HospitalStay_P5_States : cStates
{ public CCRS_HospitalStay_P5_States(IModule module) : base() { Include(new CCRS_HospitalStay_P5(module, false)); } }
