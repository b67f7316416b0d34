/*
 * Builds one SDS_CalculatePatientServiceLOS rule on the given module and passes it to the
 * inherited Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_PatientServiceDateOut_Functions : cFunctions
    {
        public SDS_PatientServiceDateOut_Functions(IModule module)
        {
            Include(new SDS_CalculatePatientServiceLOS(module));
        }
    }

}
