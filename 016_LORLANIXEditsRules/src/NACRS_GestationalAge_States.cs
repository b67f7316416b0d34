/*
 * Includes the gestational age and last menses date states, both with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_GestationalAge_States : cStates
	{
		public NACRS_GestationalAge_States(IModule module)
		{
			Include(new NACRS_GestationalAgeState(module, false));
			Include(new NACRS_LastMensesDateState(module, false));
		}
	}
}
