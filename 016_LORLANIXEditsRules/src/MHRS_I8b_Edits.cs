/*
 * Includes the I8a rule 000710 and the I8b rule 000720, the same pair that the I8a group includes.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_I8b_Edits : cEdits
    {
		public MHRS_I8b_Edits( IModule module)
		{
			Include(new MHRS_PainFrequency_I8a_000710(module, false));
			Include(new MHRS_PainIntensity_I8b_000720(module, false));
		}
    }
}
