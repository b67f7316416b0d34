/*
 * Groups DAD_DefaultPatientServiceType, DAD_CalculateAcuteALC and DAD_CalculatePatientServiceLOS,
 * all three also part of the patient-service group.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_PatientServiceDays_Functions : cFunctions
    {
        public DAD_PatientServiceDays_Functions(IModule module)
        {
            Include(new DAD_DefaultPatientServiceType(module));
            Include(new DAD_CalculateAcuteALC(module));
            Include(new DAD_CalculatePatientServiceLOS(module));
        }
    }
}
