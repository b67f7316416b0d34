/*
 * Includes a single rule, 000670, constructed with the shared module and false.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_G1d_Edits : cEdits
    {
		public MHRS_G1d_Edits( IModule module)
		{
			Include(new MHRS_Toilet_G1d_000670(module, false));
		}
    }
}
