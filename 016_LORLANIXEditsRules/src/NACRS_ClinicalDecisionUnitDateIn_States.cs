/*
 * Holds one state, the clinical decision unit time-in state, built with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_ClinicalDecisionUnitDateIn_States : cStates
	{
		public NACRS_ClinicalDecisionUnitDateIn_States(IModule module)
		{
			Include(new NACRS_ClinicalDecisionUnitTimeInState(module, false));
		}
	}
}
