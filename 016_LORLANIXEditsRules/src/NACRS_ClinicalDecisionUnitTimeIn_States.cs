/*
 * Holds the clinical decision unit date-in state alone, the counterpart of the date-in collection.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_ClinicalDecisionUnitTimeIn_States : cStates
	{
		public NACRS_ClinicalDecisionUnitTimeIn_States(IModule module)
		{
			Include(new NACRS_ClinicalDecisionUnitDateInState(module, false));
		}
	}
}
