/*
 * Includes four rules, and the same four open the CC2h group. Of these, 000502 is also included by
 * the A3a and A3b groups, and 001611 by the A5a and A5b groups.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_CC2f_Edits : cEdits
    {
		public MHRS_CC2f_Edits( IModule module)
		{
			Include(new MHRS_ReasonAdmit_CC2f_000502(module, false));
			Include(new MHRS_ReasonAdmit_CC2f_001561(module, false));
			Include(new MHRS_PoliceIntervention_A5aA5b_001611(module, false));
			Include(new MHRS_JusticeSystem_CC2f_002080(module, false));
		}
    }
}
