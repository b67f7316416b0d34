/*
 * Includes the same two states as the value set collection, in the same order and both with flag
 * true.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_EDVS_NumberEDInterventionTechnologiesPerformed_States : cStates
	{
		public NACRS_EDVS_NumberEDInterventionTechnologiesPerformed_States(IModule module)
		{
			Include(new NACRS_EDInterventionValueSet_State(module, true));
			Include(new NACRS_EDVS_NumberEDInterventionTechnologiesPerformedState(module, true));
		}
	}
}
