/*
 * Includes three rules. It shares 000520 with DD1, and 000550 and 000560 with DD3.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_DD2_Edits : cEdits
    {
		public MHRS_DD2_Edits( IModule module)
		{
			Include(new MHRS_NumPsychAdmitsRecent_DD1_000520(module, false));
			Include(new MHRS_PsychAdmitsLife_DD2_000550(module, false));
			Include(new MHRS_TimeSinceLastDisch_DD3_000560(module, false));
		}
    }
}
