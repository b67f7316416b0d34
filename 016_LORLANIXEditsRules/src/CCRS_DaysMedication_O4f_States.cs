/*
 * Registers one CCRS_DaysMedication_O4f rule with the state set, built from the caller's module
 * with a false argument.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CCRS_DaysMedication_O4f_States : cStates
{ public CCRS_DaysMedication_O4f_States(IModule module) : base() { Include(new CCRS_DaysMedication_O4f(module, false)); } }
