/*
 * Includes project data fields 13 through 16, each built from the same module with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_ProjectDataField12_States : cStates
	{
		public NACRS_ProjectDataField12_States(IModule module)
		{
			Include(new NACRS_ProjectDataField13(module, false));
			Include(new NACRS_ProjectDataField14(module, false));
			Include(new NACRS_ProjectDataField15(module, false));
			Include(new NACRS_ProjectDataField16(module, false));
		}
	}
}
