/*
 * Holds one state, the clinical decision unit time-out state, built with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_ClinicalDecisionUnitDateOut_States : cStates
	{
		public NACRS_ClinicalDecisionUnitDateOut_States(IModule module)
		{
			Include(new NACRS_ClinicalDecisionUnitTimeOutState(module, false));
		}
	}
}
