/*
 * Holds one state, the consult request date state, created with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_ConsultRequestService_States : cStates
	{
		public NACRS_ConsultRequestService_States(IModule module)
		{
			Include(new NACRS_ConsultRequestDateState(module, false));
		}
	}
}
