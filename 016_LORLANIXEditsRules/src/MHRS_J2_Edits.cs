/*
 * Builds the same rule type as the J1b to J1p sets, from the given module, and passes it to
 * Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class MHRS_J2_Edits : cEdits
	{
		public MHRS_J2_Edits(IModule module)
		{
			Include(new MHRS_IntenseFear_J2_000741(module));
		}
	}
}
