/*
 * Includes only the CC2g rule 001511, which the CC2h group also includes.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_CC2g_Edits : cEdits
    {
		public MHRS_CC2g_Edits( IModule module)
		{
			Include(new MHRS_ReasonAdmit_CC2g_001511(module, false));
		}
    }
}
