/*
 * Includes the three A5aA5b rules, the same set the A5a group includes. Each rule is built with
 * the shared module and false.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_A5b_Edits : cEdits
    {
		public MHRS_A5b_Edits( IModule module)
		{
			Include(new MHRS_PoliceIntervention_A5aA5b_001611(module, false));
			Include(new MHRS_PoliceIntervention_A5aA5b_001630(module, false));
			Include(new MHRS_PoliceIntervention_A5aA5b_001640(module, false));
		}
    }
}
