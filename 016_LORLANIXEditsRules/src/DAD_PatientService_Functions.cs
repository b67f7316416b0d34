/*
 * Groups six rules through Include, from DAD_SetMentalHealthFlag to DAD_SetPatientServiceOccCount,
 * including DAD_CheckPatientServiceLinks, which asks for a user response only above occurrence 0.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_PatientService_Functions : cFunctions
    {
        public DAD_PatientService_Functions(IModule module)
        {
            Include(new DAD_SetMentalHealthFlag(module));
            Include(new DAD_DefaultPatientServiceType(module));
            Include(new DAD_CalculatePatientServiceLOS(module));
            Include(new DAD_CalculateAcuteALC(module));
            Include(new DAD_CheckPatientServiceLinks(module));
            Include(new DAD_SetPatientServiceOccCount(module));
        }
    }
}
