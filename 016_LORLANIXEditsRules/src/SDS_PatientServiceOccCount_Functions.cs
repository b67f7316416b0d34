/*
 * Builds one SDS_SetPatientServiceOccCount rule on the given module and passes it to the inherited
 * Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_PatientServiceOccCount_Functions : cFunctions
    {
        public SDS_PatientServiceOccCount_Functions(IModule module)
        {
            Include(new SDS_SetPatientServiceOccCount(module));
        }
    }

}
