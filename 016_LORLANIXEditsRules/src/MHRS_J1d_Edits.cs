/*
 * Constructs one rule from the module and registers it through the inherited Include call.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class MHRS_J1d_Edits : cEdits
	{
		public MHRS_J1d_Edits(IModule module)
		{
            Include(new MHRS_IntenseFear_J2_000741(module));
		}
	}
}
