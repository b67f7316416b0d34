/*
 * Includes the EDVS header state with flag false and the intervention type state with flag true.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_EDVS_InterventionType_States : cStates
	{
		public NACRS_EDVS_InterventionType_States(IModule module)
		{
			Include(new NACRS_EDVS_HeaderState(module, false));
			Include(new NACRS_EDVS_InterventionTypeState(module, true));
		}
	}
}
