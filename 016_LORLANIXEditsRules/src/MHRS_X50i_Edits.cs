/*
 * Builds the X50i rule group from 000830, all eight X50a to X50h 000820 rules, and 001500. Each
 * rule is given the shared module and false, and all are included in the order listed.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_X50i_Edits : cEdits
    {
		public MHRS_X50i_Edits( IModule module)
		{
			Include(new MHRS_Payment_X50i_000830(module, false));
			// These eight per-item rules mean the group covers every rule that any other X50 group
			// includes.
			Include(new MHRS_Payment_X50a_000820(module, false));
			Include(new MHRS_Payment_X50b_000820(module, false));
			Include(new MHRS_Payment_X50c_000820(module, false));
			Include(new MHRS_Payment_X50d_000820(module, false));
			Include(new MHRS_Payment_X50e_000820(module, false));
			Include(new MHRS_Payment_X50f_000820(module, false));
			Include(new MHRS_Payment_X50g_000820(module, false));
			Include(new MHRS_Payment_X50h_000820(module, false));
			Include(new MHRS_ResponsibilityForPayment_X50i_001500(module, false));
		}
    }
}
