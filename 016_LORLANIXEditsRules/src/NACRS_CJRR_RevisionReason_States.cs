/*
 * Includes one NACRS_CJRR_RevisionReason state, passing true where other collections here pass
 * false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_CJRR_RevisionReason_States : cStates
	{
		public NACRS_CJRR_RevisionReason_States(IModule module)
		{
			Include(new NACRS_CJRR_RevisionReason(module, true));
		}
	}
}
