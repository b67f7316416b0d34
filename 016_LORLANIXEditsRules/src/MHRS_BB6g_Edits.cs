/*
 * Includes all six BB6a to BB6f 000460 rules along with 000480 and 001360. This group therefore
 * covers every rule that the other BB6 groups include, each with the shared module.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_BB6g_Edits : cEdits
    {
		public MHRS_BB6g_Edits( IModule module)
		{
			Include(new MHRS_Income_BB6a_000460(module, false));
			Include(new MHRS_Income_BB6b_000460(module, false));
			Include(new MHRS_Income_BB6c_000460(module, false));
			Include(new MHRS_Income_BB6d_000460(module, false));
			Include(new MHRS_Income_BB6e_000460(module, false));
			Include(new MHRS_Income_BB6f_000460(module, false));
			Include(new MHRS_Income_BB6g_000480(module, false));
			Include(new MHRS_NoIncome_BB6g_001360(module, false));
		}
    }
}
