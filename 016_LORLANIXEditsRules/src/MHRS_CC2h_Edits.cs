/*
 * Includes the four CC2f rules in the same order. It then adds the Q1v rule 002861 and the CC2g
 * rule 001511, which the other CC2 groups share.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_CC2h_Edits : cEdits
    {
		public MHRS_CC2h_Edits( IModule module)
		{
			Include(new MHRS_ReasonAdmit_CC2f_000502(module, false));
			Include(new MHRS_ReasonAdmit_CC2f_001561(module, false));
			Include(new MHRS_PoliceIntervention_A5aA5b_001611(module, false));
			Include(new MHRS_JusticeSystem_CC2f_002080(module, false));
			Include(new MHRS_DSM_Not_Applicable_Q1v_002861(module, false));
			Include(new MHRS_ReasonAdmit_CC2g_001511(module, false));
		}
    }
}
