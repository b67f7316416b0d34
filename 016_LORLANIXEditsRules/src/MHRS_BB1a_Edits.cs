/*
 * Includes the two 001221 rules, which the I11 group also includes, and the BB1a valid-values rule
 * shared with BB1b.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_BB1a_Edits : cEdits
    {
		public MHRS_BB1a_Edits( IModule module)
		{
			Include(new MHRS_OtherMedicalDiagnoses_I11_BB1_001221(module, false));
			Include(new MHRS_OtherMedicalDiagnoses_I11_BB1a_001221(module, false));
			Include(new MHRS_SexAtBirth_BB1a_ValidValues(module, false));
		}
    }
}
