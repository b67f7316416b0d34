/*
 * Builds two rule objects from the supplied module and passes each to the Include method inherited
 * from cEdits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class MHRS_X75_Edits : cEdits
	{
		public MHRS_X75_Edits(IModule module)
		{
            Include(new MHRS_DaysInAlternativeLevelOfCare_X75_001671(module));
            Include(new MHRS_DaysInAlternativeLevelOfCare_X75_001675(module));
        }
    }
}
