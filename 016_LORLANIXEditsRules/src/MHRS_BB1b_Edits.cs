/*
 * Includes the BB1a valid-values rule, which the BB1a group also includes, plus the BB1b
 * valid-values rule.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_BB1b_Edits : cEdits
    {
		public MHRS_BB1b_Edits( IModule module)
		{
			Include(new MHRS_SexAtBirth_BB1a_ValidValues(module, false));
			Include(new MHRS_GenderIdentity_BB1b_ValidValues(module, false));
		}
    }
}
