/*
 * Includes project data fields 12, 13 and 14, each constructed from the module with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_ProjectDataField11_States : cStates
	{
		public NACRS_ProjectDataField11_States(IModule module)
		{
			Include(new NACRS_ProjectDataField12(module, false));
			Include(new NACRS_ProjectDataField13(module, false));
			Include(new NACRS_ProjectDataField14(module, false));
		}
	}
}
