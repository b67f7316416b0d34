/*
 * Includes the three X9a rules, which the A3a group also includes, and the A3a rules 002350 and
 * 003120, also in A3a. It adds the A3b rule 003130, which it shares with the X9b group.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_X9a_Edits : cEdits
    {
		public MHRS_X9a_Edits( IModule module)
		{
			Include(new MHRS_ForensicStatusAdmit_X9a_002280(module, false));
			Include(new MHRS_ForensicStatusAdmit_X9a_002290(module, false));
			Include(new MHRS_ForensicStatusAdmit_X9a_002310(module, false));
			Include(new MHRS_StatusAtTimeAdmit_A3a_002350(module, false));
			Include(new MHRS_StatusAtTimeOfAdmission_A3a_003120(module, false));
			Include(new MHRS_StatusAtTimeOfAssessment_A3b_003130(module, false));
		}
    }
}
