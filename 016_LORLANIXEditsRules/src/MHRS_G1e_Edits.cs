/*
 * Includes a single rule, 000680, constructed with the shared module and false.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_G1e_Edits : cEdits
    {
		public MHRS_G1e_Edits( IModule module)
		{
			Include(new MHRS_Eating_G1e_000680(module, false));
		}
    }
}
