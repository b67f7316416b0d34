/*
 * Includes only 000631, a rule that the D1a group also includes.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_D1c_Edits : cEdits
    {
		public MHRS_D1c_Edits( IModule module)
		{
			Include(new MHRS_SelfInjuriousConsidered_D1c_000631(module, false));
		}
    }
}
