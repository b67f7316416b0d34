/*
 * Builds five rules on the given module and passes each to Include in the listed order:
 * SDS_SetMentalHealthFlag, SDS_DefaultPatientServiceType, SDS_CalculateAcuteALC,
 * SDS_CheckPatientServiceLinks and SDS_SetPatientServiceOccCount.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_PatientService_Functions : cFunctions
    {
        public SDS_PatientService_Functions(IModule module)
        {
            Include(new SDS_SetMentalHealthFlag(module));
            Include(new SDS_DefaultPatientServiceType(module));
            Include(new SDS_CalculateAcuteALC(module));
            Include(new SDS_CheckPatientServiceLinks(module));
            Include(new SDS_SetPatientServiceOccCount(module));

        }
    }

}
