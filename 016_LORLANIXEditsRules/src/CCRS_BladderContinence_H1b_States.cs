/*
 * A cStates set holding one CCRS_BladderContinence_H1b rule, built with the module and false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_BladderContinence_H1b_States : cStates
{
	public CCRS_BladderContinence_H1b_States(IModule module)
	{
		Include(new CCRS_BladderContinence_H1b(module, false));
	}
}
