/*
 * Includes the three rules also listed in DD1, plus 000590, which the DD3 group also includes.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_DD4_Edits : cEdits
    {
		public MHRS_DD4_Edits( IModule module)
		{
			Include(new MHRS_TimeHospitalized_DD4_000570(module, false));
			Include(new MHRS_TimeHospitalized_DD4_000580(module, false));
			Include(new MHRS_NumPsychAdmitsRecent_DD1_000540(module, false));
			Include(new MHRS_TimeHospitalized_DD4_000590(module, false));
		}
    }
}
