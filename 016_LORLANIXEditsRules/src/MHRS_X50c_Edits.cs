/*
 * Includes this item's 000820 rule, plus the X50i rules 000830 and 001500 that the X50i group also
 * includes.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_X50c_Edits : cEdits
    {
		public MHRS_X50c_Edits( IModule module)
		{
			Include(new MHRS_Payment_X50c_000820(module, false));
			Include(new MHRS_Payment_X50i_000830(module, false));
			Include(new MHRS_ResponsibilityForPayment_X50i_001500(module, false));
		}
    }
}
