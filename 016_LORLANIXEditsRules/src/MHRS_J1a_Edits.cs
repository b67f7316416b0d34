/*
 * Includes a single J2-named rule, 000741, built with the shared module.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_J1a_Edits : cEdits
    {
		public MHRS_J1a_Edits( IModule module)
		{
			Include(new MHRS_IntenseFear_J2_000741(module, false));
		}
    }
}
