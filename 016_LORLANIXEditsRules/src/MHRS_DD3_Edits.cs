/*
 * Includes four rules. It shares 000530 with DD1, 000550 and 000560 with DD2, and 000590 with DD4.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_DD3_Edits : cEdits
    {
		public MHRS_DD3_Edits( IModule module)
		{
			Include(new MHRS_PsychAdmitsRecent_DD1_000530(module, false));
			Include(new MHRS_PsychAdmitsLife_DD2_000550(module, false));
			Include(new MHRS_TimeSinceLastDisch_DD3_000560(module, false));
			Include(new MHRS_TimeHospitalized_DD4_000590(module, false));
		}
    }
}
