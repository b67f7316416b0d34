/*
 * Includes the type 03 and frequency 04 restraint states, both built with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_FrequencyofRestraintUseOcc4_States : cStates
	{
		public NACRS_FrequencyofRestraintUseOcc4_States(IModule module)
		{
			Include(new NACRS_TypeOfRestraint03State(module, false));
			Include(new NACRS_FrequencyOfRestraintUse04State(module, false));
		}
	}
}
