/*
 * A cStates set holding one CCRS_BowelContinence_H1a rule, built with the module and false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_BowelContinence_H1a_States : cStates
{
	public CCRS_BowelContinence_H1a_States(IModule module)
	{
		Include(new CCRS_BowelContinence_H1a(module, false));
	}
}
