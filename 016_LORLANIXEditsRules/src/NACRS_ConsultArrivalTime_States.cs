/*
 * Includes the consult request time state and the consult arrival date state, both with flag
 * false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_ConsultArrivalTime_States : cStates
	{
		public NACRS_ConsultArrivalTime_States(IModule module)
		{
			Include(new NACRS_ConsultRequestTimeState(module, false));
			Include(new NACRS_ConsultArrivalDateState(module, false));
		}
	}
}
