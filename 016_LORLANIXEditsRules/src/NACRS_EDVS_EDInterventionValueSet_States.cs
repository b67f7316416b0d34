/*
 * Includes the ED intervention value set state and the number of intervention technologies
 * performed state, both with flag true.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_EDVS_EDInterventionValueSet_States : cStates
	{
		public NACRS_EDVS_EDInterventionValueSet_States(IModule module)
		{
			Include(new NACRS_EDInterventionValueSet_State(module, true));
			Include(new NACRS_EDVS_NumberEDInterventionTechnologiesPerformedState(module, true));
		}
	}
}
