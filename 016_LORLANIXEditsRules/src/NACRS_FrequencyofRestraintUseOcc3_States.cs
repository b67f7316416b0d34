/*
 * Includes the type 02, frequency 02, frequency 03 and type 04 restraint states, all four built
 * from the same module with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_FrequencyofRestraintUseOcc3_States : cStates
	{
		public NACRS_FrequencyofRestraintUseOcc3_States(IModule module)
		{
			Include(new NACRS_TypeOfRestraint02State(module, false));
			Include(new NACRS_FrequencyOfRestraintUse02State(module, false));
			Include(new NACRS_FrequencyOfRestraintUse03State(module, false));
			Include(new NACRS_TypeOfRestraint04State(module, false));
		}
	}
}
