/*
 * Declares three state sets, Y1 to Y3. Each one registers only its own matching rule, built from
 * the caller's module with a false argument.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CCRS_Y1_States : cStates { public CCRS_Y1_States(IModule module) : base() { Include(new CCRS_Y1(module, false)); } }
public class CCRS_Y2_States : cStates { public CCRS_Y2_States(IModule module) : base() { Include(new CCRS_Y2(module, false)); } }
public class CCRS_Y3_States : cStates { public CCRS_Y3_States(IModule module) : base() { Include(new CCRS_Y3(module, false)); } }
