/*
 * Includes four rules, each built with the module passed in and false. The two 001221 rules are
 * also included by the BB1a group.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_I11_Edits : cEdits
    {
		public MHRS_I11_Edits( IModule module)
		{
			Include(new MHRS_OtherMedicalDiagnoses_I11_BB1_001221(module, false));
			Include(new MHRS_OtherMedicalDiagnoses_I11_BB1a_001221(module, false));
			Include(new MHRS_OtherMedicalDiagnoses_I11_001471(module, false));
			Include(new MHRS_MedicalDiagnoses_I11_000691(module, false));
		}
    }
}
