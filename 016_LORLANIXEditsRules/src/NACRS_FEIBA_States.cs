/*
 * Wraps the single NACRS_FEIBA state, built with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_FEIBA_States : cStates
	{
		public NACRS_FEIBA_States(IModule module)
		{
			Include(new NACRS_FEIBA(module, false));
		}
	}
}
