/*
 * Holds one state, the intervention duration state, built with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_InterventionLocationCode_States : cStates
	{
		public NACRS_InterventionLocationCode_States(IModule module)
		{
			Include(new NACRS_DurationInterventionState(module, false));
		}
	}
}
