/*
 * Holds only the CJRR grid header state, built with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_IntervAttributeLocation_States : cStates
	{
		public NACRS_IntervAttributeLocation_States(IModule module)
		{
			Include(new NACRS_CJRR_GridHeader(module, false));
		}
	}
}
