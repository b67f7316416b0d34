/*
 * Builds one SDS_CalculatePatientServiceLOS rule on the given module and passes it to Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_PatientServiceTimeIn_Functions : cFunctions
    {
        public SDS_PatientServiceTimeIn_Functions(IModule module)
        {
            Include(new SDS_CalculatePatientServiceLOS(module));
        }
    }

}
