/*
 * Wraps the single NACRS_Complication2State, built with flag false, into a collection.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_Complication2_States : cStates
	{
		public NACRS_Complication2_States(IModule module)
		{
			Include(new NACRS_Complication2State(module, false));
		}
	}
}
