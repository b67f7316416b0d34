/*
 * Groups the single rule DAD_SetPatientServiceOccCount, which the patient-service group also
 * includes.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_PatientServiceOccCount_Functions : cFunctions
    {
        public DAD_PatientServiceOccCount_Functions(IModule module)
        {
            Include(new DAD_SetPatientServiceOccCount(module));
        }
    }
}
