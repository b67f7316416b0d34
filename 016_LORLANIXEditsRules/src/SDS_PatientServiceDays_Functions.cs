/*
 * Passes SDS_DefaultPatientServiceType, SDS_CalculateAcuteALC and SDS_CalculatePatientServiceLOS,
 * each a new instance on the given module, to Include in that order.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_PatientServiceDays_Functions : cFunctions
    {
        public SDS_PatientServiceDays_Functions(IModule module)
        {
            Include(new SDS_DefaultPatientServiceType(module));
            Include(new SDS_CalculateAcuteALC(module));
            Include(new SDS_CalculatePatientServiceLOS(module));
        }
    }

}
