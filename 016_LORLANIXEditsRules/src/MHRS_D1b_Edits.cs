/*
 * Includes the D1b rules 000641 and 000621, the same two that the D1a group includes.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_D1b_Edits : cEdits
    {
		public MHRS_D1b_Edits( IModule module)
		{
			Include(new MHRS_Intent_D1b_000641(module, false));
			Include(new MHRS_Intent_D1b_000621(module, false));
		}
    }
}
