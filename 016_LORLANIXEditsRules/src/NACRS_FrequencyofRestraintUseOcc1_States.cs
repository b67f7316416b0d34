/*
 * Includes the restraint type 01, restraint frequency 01 and restraint type 02 states, each
 * constructed with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_FrequencyofRestraintUseOcc1_States : cStates
	{
		public NACRS_FrequencyofRestraintUseOcc1_States(IModule module)
		{
			Include(new NACRS_TypeOfRestraint01State(module, false));
			Include(new NACRS_FrequencyOfRestraintUse01State(module, false));
			Include(new NACRS_TypeOfRestraint02State(module, false));
		}
	}
}
