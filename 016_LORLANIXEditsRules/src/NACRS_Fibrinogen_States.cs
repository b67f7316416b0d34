/*
 * Wraps the single NACRS_Fibrinogen state, built with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_Fibrinogen_States : cStates
	{
		public NACRS_Fibrinogen_States(IModule module)
		{
			Include(new NACRS_Fibrinogen(module, false));
		}
	}
}
