/*
 * Includes the consult request date and consult request service states, both built with flag
 * false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_ConsultRequestTime_States : cStates
	{
		public NACRS_ConsultRequestTime_States(IModule module)
		{
			Include(new NACRS_ConsultRequestDateState(module, false));
			Include(new NACRS_ConsultRequestServiceState(module, false));
		}
	}
}
