/*
 * Holds one state, the MH legal status upon arrival to ED state, with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_MHLegalStatusUponArrivalToED_States : cStates
	{
		public NACRS_MHLegalStatusUponArrivalToED_States(IModule module)
		{
			Include(new NACRS_MHLegalStatusUponArrivalToEDState(module, false));
		}
	}
}
