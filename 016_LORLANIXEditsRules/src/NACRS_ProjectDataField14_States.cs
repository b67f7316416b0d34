/*
 * Includes project data fields 11, 15 and 17, each built from the module with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_ProjectDataField14_States : cStates
	{
		public NACRS_ProjectDataField14_States(IModule module)
		{
			Include(new NACRS_ProjectDataField11(module, false));
			Include(new NACRS_ProjectDataField15(module, false));
			Include(new NACRS_ProjectDataField17(module, false));
		}
	}
}
