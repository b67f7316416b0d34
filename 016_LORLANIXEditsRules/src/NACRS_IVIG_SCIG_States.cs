/*
 * Wraps the single NACRS_IVIG_SCIG state, built with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_IVIG_SCIG_States : cStates
	{
		public NACRS_IVIG_SCIG_States(IModule module)
		{
			Include(new NACRS_IVIG_SCIG(module, false));
		}
	}
}
