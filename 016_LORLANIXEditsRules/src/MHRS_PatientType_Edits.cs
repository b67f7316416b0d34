/*
 * Builds four rule objects from the module passed in and hands each to the inherited Include
 * method. There is one call per object, made in the order written, and each rule gets the same
 * module instance.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MHRS_PatientType_Edits : cEdits
    {
        public MHRS_PatientType_Edits(IModule module)
        {
            Include(new MHRS_ReasonAdmit_CC2f_001561(module));
            Include(new MHRS_AssessmentStatus_A3b_001600(module));
            Include(new MHRS_PoliceIntervention_A5aA5b_001640(module));
            Include(new MHRS_PatientType_Current_Patient_Type_001651(module));
        }
    }
}
