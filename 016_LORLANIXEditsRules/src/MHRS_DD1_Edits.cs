/*
 * Includes five rules that overlap other DD groups. It shares 000520 with DD2, 000530 with DD3,
 * and 000570, 000580 and 000540 with DD4.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_DD1_Edits : cEdits
    {
		public MHRS_DD1_Edits( IModule module)
		{
			Include(new MHRS_NumPsychAdmitsRecent_DD1_000520(module, false));
			Include(new MHRS_PsychAdmitsRecent_DD1_000530(module, false));
			Include(new MHRS_TimeHospitalized_DD4_000570(module, false));
			Include(new MHRS_TimeHospitalized_DD4_000580(module, false));
			Include(new MHRS_NumPsychAdmitsRecent_DD1_000540(module, false));
		}
    }
}
