/*
 * Groups four edits for Q5, covering admission reason, assessment status, police intervention and
 * patient type, each created with externalOccurrence false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MHRS_Q5_Edits : cEdits
    {
        public MHRS_Q5_Edits(IModule module)
        {
            Include(new MHRS_ReasonAdmit_CC2f_001561(module, false));
            Include(new MHRS_AssessmentStatus_A3b_001600(module, false));
            Include(new MHRS_PoliceIntervention_A5aA5b_001640(module, false));

            Include(new MHRS_PatientType_Q5_001651(module, false));
        }
    }
}
