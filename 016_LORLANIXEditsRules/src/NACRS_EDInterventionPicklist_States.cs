/*
 * Includes the picklist header state and the picklist state, both with flag true, via Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_EDInterventionPicklist_States : cStates
	{
		public NACRS_EDInterventionPicklist_States(IModule module)
		{
			Include(new NACRS_EDInterventionPickListHeaderState(module, true));
			Include(new NACRS_EDInterventionPicklistState(module, true));
		}
	}
}
