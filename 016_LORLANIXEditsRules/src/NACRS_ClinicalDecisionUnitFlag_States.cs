/*
 * Includes all four clinical decision unit date and time states, in and out, each built from the
 * module with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_ClinicalDecisionUnitFlag_States : cStates
	{
		public NACRS_ClinicalDecisionUnitFlag_States(IModule module)
		{
			Include(new NACRS_ClinicalDecisionUnitDateInState(module, false));
			Include(new NACRS_ClinicalDecisionUnitTimeInState(module, false));
			Include(new NACRS_ClinicalDecisionUnitDateOutState(module, false));
			Include(new NACRS_ClinicalDecisionUnitTimeOutState(module, false));
		}
	}
}
