/*
 * Includes the CJRR grid header and the CJRR revision reason state, both with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_IntervAttributeStatus_States : cStates
	{
		public NACRS_IntervAttributeStatus_States(IModule module)
		{
			Include(new NACRS_CJRR_GridHeader(module, false));
			Include(new NACRS_CJRR_RevisionReason(module, false));
		}
	}
}
