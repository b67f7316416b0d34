/*
 * Registers one CCRS_AbnormalLab_P9 rule with the state set, built from the caller's module and a
 * false argument.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CCRS_AbnormalLab_P9_States : cStates
{ public CCRS_AbnormalLab_P9_States(IModule module) : base() { Include(new CCRS_AbnormalLab_P9(module, false)); } }
