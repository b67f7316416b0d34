/*
 * Includes this item's 000460 rule, plus the 000480 and 001360 rules that the BB6g group also
 * includes.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_BB6f_Edits : cEdits
    {
		public MHRS_BB6f_Edits( IModule module)
		{
			Include(new MHRS_Income_BB6f_000460(module, false));
			Include(new MHRS_Income_BB6g_000480(module, false));
			Include(new MHRS_NoIncome_BB6g_001360(module, false));
		}
    }
}
