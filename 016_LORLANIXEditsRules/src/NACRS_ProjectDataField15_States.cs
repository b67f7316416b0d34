/*
 * Includes project data fields 14 and 17, both built with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_ProjectDataField15_States : cStates
	{
		public NACRS_ProjectDataField15_States(IModule module)
		{
			Include(new NACRS_ProjectDataField14(module, false));
			Include(new NACRS_ProjectDataField17(module, false));
		}
	}
}
