/*
 * Groups only DAD_CalculatePatientServiceLOS, the same single rule as the date-in group.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_PatientServiceDateOut_Functions : cFunctions
    {
        public DAD_PatientServiceDateOut_Functions(IModule module)
        {
            Include(new DAD_CalculatePatientServiceLOS(module));
        }
    }
}
