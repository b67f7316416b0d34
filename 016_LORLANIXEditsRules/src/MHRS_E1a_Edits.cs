/*
 * Includes only rule 000650, which the G1b and G1c groups also include.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_E1a_Edits : cEdits
    {
		public MHRS_E1a_Edits( IModule module)
		{
			Include(new MHRS_Wandering_E1a_000650(module, false));
		}
    }
}
