/*
 * Holds one state, the consult request time state, created with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_ConsultRequestDate_States : cStates
	{
		public NACRS_ConsultRequestDate_States(IModule module)
		{
			Include(new NACRS_ConsultRequestTimeState(module, false));
		}
	}
}
