/*
 * Defines cStates sets for H2all and for H2a through H2d. Every one includes the same five rules
 * in the same order: H2all, then H2a to H2d. Each constructor creates new rule objects with the
 * shared module and false, so the sets hold identical lists of distinct instances. A new H2 rule
 * must be added to all five constructors for the lists to stay identical.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
/// <summary>
/// The H2all set; its list is the template that the four item sets below repeat.
/// </summary>
public class CCRS_BowelEliminationPattern_H2all_States : cStates
{
	public CCRS_BowelEliminationPattern_H2all_States(IModule module)
	{
		Include(new CCRS_BowelEliminationPattern_H2all(module, false));
		Include(new CCRS_BowelEliminationPattern_H2a(module, false));
		Include(new CCRS_BowelEliminationPattern_H2b(module, false));
		Include(new CCRS_BowelEliminationPattern_H2c(module, false));
		Include(new CCRS_BowelEliminationPattern_H2d(module, false));
	}
}
/// <summary>
/// Holds the same five rules as the H2all set, not only the H2a rule.
/// </summary>
public class CCRS_BowelEliminationPattern_H2a_States : cStates
{
	public CCRS_BowelEliminationPattern_H2a_States(IModule module)
	{
		Include(new CCRS_BowelEliminationPattern_H2all(module, false));
		Include(new CCRS_BowelEliminationPattern_H2a(module, false));
		Include(new CCRS_BowelEliminationPattern_H2b(module, false));
		Include(new CCRS_BowelEliminationPattern_H2c(module, false));
		Include(new CCRS_BowelEliminationPattern_H2d(module, false));
	}
}
/// <summary>
/// Same five-rule list and order as the H2all set, built as separate instances.
/// </summary>
public class CCRS_BowelEliminationPattern_H2b_States : cStates
{
	public CCRS_BowelEliminationPattern_H2b_States(IModule module)
	{
		Include(new CCRS_BowelEliminationPattern_H2all(module, false));
		Include(new CCRS_BowelEliminationPattern_H2a(module, false));
		Include(new CCRS_BowelEliminationPattern_H2b(module, false));
		Include(new CCRS_BowelEliminationPattern_H2c(module, false));
		Include(new CCRS_BowelEliminationPattern_H2d(module, false));
	}
}
public class CCRS_BowelEliminationPattern_H2c_States : cStates
{
	public CCRS_BowelEliminationPattern_H2c_States(IModule module)
	{
		Include(new CCRS_BowelEliminationPattern_H2all(module, false));
		Include(new CCRS_BowelEliminationPattern_H2a(module, false));
		Include(new CCRS_BowelEliminationPattern_H2b(module, false));
		Include(new CCRS_BowelEliminationPattern_H2c(module, false));
		Include(new CCRS_BowelEliminationPattern_H2d(module, false));
	}
}
/// <summary>
/// Same five-rule list as the H2all set; H2d is the last rule included.
/// </summary>
public class CCRS_BowelEliminationPattern_H2d_States : cStates
{
	public CCRS_BowelEliminationPattern_H2d_States(IModule module)
	{
		Include(new CCRS_BowelEliminationPattern_H2all(module, false));
		Include(new CCRS_BowelEliminationPattern_H2a(module, false));
		Include(new CCRS_BowelEliminationPattern_H2b(module, false));
		Include(new CCRS_BowelEliminationPattern_H2c(module, false));
		Include(new CCRS_BowelEliminationPattern_H2d(module, false));
	}
}
