/*
 * Holds one state, the intervention start date state, built with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_InterventionStartTime_States : cStates
	{
		public NACRS_InterventionStartTime_States(IModule module)
		{
			Include(new NACRS_InterventionStartDateState(module, false));
		}
	}
}
