/*
 * Constructs a single rule with the given module and hands it to the Include method inherited from
 * cEdits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class MHRS_N1a_Edits : cEdits
	{
		public MHRS_N1a_Edits(IModule module)
		{
			Include(new MHRS_Height_N1a_000750(module));
		}
	}
}
