/*
 * Builds the same single rule type as the L6 edits from the given module and passes it to Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class MHRS_X6_Edits : cEdits
	{
		public MHRS_X6_Edits(IModule module)
		{
			Include(new MHRS_NumECTSinceLastAssessment_X6_001660(module));
		}
	}
}
