/*
 * Includes the type 01, frequency 01, frequency 02 and type 03 restraint states, all four built
 * from the same module with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_FrequencyofRestraintUseOcc2_States : cStates
	{
		public NACRS_FrequencyofRestraintUseOcc2_States(IModule module)
		{
			Include(new NACRS_TypeOfRestraint01State(module, false));
			Include(new NACRS_FrequencyOfRestraintUse01State(module, false));
			Include(new NACRS_FrequencyOfRestraintUse02State(module, false));
			Include(new NACRS_TypeOfRestraint03State(module, false));
		}
	}
}
