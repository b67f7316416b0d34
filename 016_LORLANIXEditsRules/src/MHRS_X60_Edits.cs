/*
 * Includes the two X60 rules, 001000 and 001200, each given the shared module and false.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_X60_Edits : cEdits
    {
		public MHRS_X60_Edits( IModule module)
		{
			Include(new MHRS_PostalCode_X60_001000(module, false));
			Include(new MHRS_PostalCode_X60_001200(module, false));
		}
    }
}
