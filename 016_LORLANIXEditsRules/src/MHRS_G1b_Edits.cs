/*
 * Includes only the E1a rule 000650, which the E1a and G1c groups also include.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_G1b_Edits : cEdits
    {
		public MHRS_G1b_Edits( IModule module)
		{
			Include(new MHRS_Wandering_E1a_000650(module, false));
		}
    }
}
