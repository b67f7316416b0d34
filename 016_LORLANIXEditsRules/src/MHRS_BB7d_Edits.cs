/*
 * Includes the two BB7 rules 00960 and 00961, the same pair that every BB7 group and the A1 group
 * include.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_BB7d_Edits : cEdits
    {
		public MHRS_BB7d_Edits( IModule module)
		{
			Include(new MHRS_IndigenousIdentity_BB7_00960(module, false));
			Include(new MHRS_IndigenousIdentity_BB7_00961(module, false));
		}
    }
}
