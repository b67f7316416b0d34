/*
 * Includes the single 001550 rule, which the BB2 and admit-date groups also include.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_DD6_Edits : cEdits
    {
		public MHRS_DD6_Edits( IModule module)
		{
			Include(new MHRS_AgeAtFirstHospitalization_DD6_001550(module, false));
		}
    }
}
