/*
 * Builds one SDS_CalculatePatientServiceLOS rule on the given module and passes it to Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_PatientServiceDateIn_Functions : cFunctions
    {
        public SDS_PatientServiceDateIn_Functions(IModule module)
        {
            Include(new SDS_CalculatePatientServiceLOS(module));
        }
    }

}
