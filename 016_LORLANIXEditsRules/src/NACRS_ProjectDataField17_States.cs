/*
 * Includes project data fields 14 and 15 and then 18 through 21, six states in all, each built
 * from the same module with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_ProjectDataField17_States : cStates
	{
		public NACRS_ProjectDataField17_States(IModule module)
		{
			Include(new NACRS_ProjectDataField14(module, false));
			Include(new NACRS_ProjectDataField15(module, false));
			Include(new NACRS_ProjectDataField18(module, false));
			Include(new NACRS_ProjectDataField19(module, false));
			Include(new NACRS_ProjectDataField20(module, false));
			Include(new NACRS_ProjectDataField21(module, false));
		}
	}
}
