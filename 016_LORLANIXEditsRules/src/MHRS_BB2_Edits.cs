/*
 * Includes three rules, 000440, 000450 and 001550, all of which the admit-date group also
 * includes.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_BB2_Edits : cEdits
    {
		public MHRS_BB2_Edits( IModule module)
		{
			Include(new MHRS_BirthDate_BB2_000440(module, false));
			Include(new MHRS_InformalSupport_BB2_000450(module, false));
			Include(new MHRS_AgeAtFirstHospitalization_DD6_001550(module, false));
		}
    }
}
