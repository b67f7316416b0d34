/*
 * Holds one state, the number of investigative technologies performed state, built with flag true.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_EDNumberInvestigativeTechnologiesPerformed_States : cStates
	{
		public NACRS_EDNumberInvestigativeTechnologiesPerformed_States(IModule module)
		{
			Include(new NACRS_EDNumberInvestigativeTechnologiesPerformedState(module, true));
		}
	}
}
