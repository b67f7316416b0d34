/*
 * Holds the clinical decision unit date-out state alone, the counterpart of the date-out
 * collection.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_ClinicalDecisionUnitTimeOut_States : cStates
	{
		public NACRS_ClinicalDecisionUnitTimeOut_States(IModule module)
		{
			Include(new NACRS_ClinicalDecisionUnitDateOutState(module, false));
		}
	}
}
