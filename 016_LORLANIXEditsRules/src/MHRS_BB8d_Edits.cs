/*
 * Includes the BB8 rules 00962 and 00963, the pair that every BB8 group and the A1 group include.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_BB8d_Edits : cEdits
    {
		public MHRS_BB8d_Edits( IModule module)
		{
			Include(new MHRS_RacializedGroup_BB8_00962(module, false));
			Include(new MHRS_RacializedGroup_BB8_00963(module, false));
		}
    }
}
