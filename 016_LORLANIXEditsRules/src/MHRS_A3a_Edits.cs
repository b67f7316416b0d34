/*
 * Builds the A3a rule group. Each rule is constructed with the shared module and false, then
 * passed to Include in order.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_A3a_Edits : cEdits
    {
		public MHRS_A3a_Edits( IModule module)
		{
			Include(new MHRS_ReasonAdmit_CC2f_000502(module, false));
			Include(new MHRS_AdmitStatus_A3a_001580(module, false));
			Include(new MHRS_AdmitStatus_A3a_001580(module, false));
			Include(new MHRS_AssessmentStatus_A3b_001590(module, false));
			Include(new MHRS_StatusAtTimeAdmit_A3a_002350(module, false));
			Include(new MHRS_StatusAtTimeOfAdmission_A3a_003120(module, false));
			// The three X9a rules here, together with the A3a rules 002350 and 003120 above, are
			// also included by the X9a group.
			Include(new MHRS_ForensicStatusAdmit_X9a_002280(module, false));
			Include(new MHRS_ForensicStatusAdmit_X9a_002290(module, false));
			Include(new MHRS_ForensicStatusAdmit_X9a_002310(module, false));
		}
    }
}
