/*
 * Includes a single rule, 000730, constructed with the shared module and false.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_I9_Edits : cEdits
    {
		public MHRS_I9_Edits( IModule module)
		{
			Include(new MHRS_BladderContinence_I9_000730(module, false));
		}
    }
}
