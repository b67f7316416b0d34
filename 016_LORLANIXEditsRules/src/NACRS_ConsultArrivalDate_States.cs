/*
 * Holds one state, the consult arrival time state, created with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_ConsultArrivalDate_States : cStates
	{
		public NACRS_ConsultArrivalDate_States(IModule module)
		{
			Include(new NACRS_ConsultArrivalTimeState(module, false));
		}
	}
}
