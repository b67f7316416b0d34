/*
 * Includes the two D1b rules, which the D1b group also includes, and the D1c rule 000631, which
 * the D1c group includes.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_D1a_Edits : cEdits
    {
		public MHRS_D1a_Edits( IModule module)
		{
			Include(new MHRS_Intent_D1b_000641(module, false));
			Include(new MHRS_SelfInjuriousConsidered_D1c_000631(module, false));
			Include(new MHRS_Intent_D1b_000621(module, false));
		}
    }
}
