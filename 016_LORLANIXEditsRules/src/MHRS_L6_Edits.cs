/*
 * Builds one rule object from the module and passes it to Include; the X6 edits build the same
 * rule type.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class MHRS_L6_Edits : cEdits
	{
		public MHRS_L6_Edits(IModule module)
		{
			Include(new MHRS_NumECTSinceLastAssessment_X6_001660(module));
		}
	}
}
