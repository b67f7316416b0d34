/*
 * Builds the A3b rule group, passing the same module and a false flag into each rule it includes.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_A3b_Edits : cEdits
    {
		public MHRS_A3b_Edits( IModule module)
		{
			Include(new MHRS_ReasonAdmit_CC2f_000502(module, false));
			Include(new MHRS_AdmitStatus_A3a_001580(module, false));
			Include(new MHRS_AssessmentStatus_A3b_001590(module, false));
			Include(new MHRS_AssessmentStatus_A3b_001600(module, false));
			Include(new MHRS_PoliceIntervention_A5aA5b_001630(module, false));
			Include(new MHRS_PatientType_Current_Patient_Type_001651(module, false));
			// The X9b rules 002300 and 002320 and the A3b rule 002360 are all included by the X9b
			// group as well.
			Include(new MHRS_ForensicStatusAssessment_X9b_002300(module, false));
			Include(new MHRS_ForensicStatusAssessment_X9b_002320(module, false));
			Include(new MHRS_StatusAtTimeAssessment_A3b_002360(module, false));
		}
    }
}
