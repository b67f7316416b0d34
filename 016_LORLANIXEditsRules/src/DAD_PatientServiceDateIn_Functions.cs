/*
 * Groups only DAD_CalculatePatientServiceLOS, shared by the date-out, time-in, time-out, days and
 * service groups.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_PatientServiceDateIn_Functions : cFunctions
    {
        public DAD_PatientServiceDateIn_Functions(IModule module)
        {
            Include(new DAD_CalculatePatientServiceLOS(module));
        }
    }
}
