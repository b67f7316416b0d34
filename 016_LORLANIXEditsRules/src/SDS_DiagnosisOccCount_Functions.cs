/*
 * Builds one SDS_SetDiagnosisOccCount rule on the given module and passes it to Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisOccCount_Functions : cFunctions
    {
        public SDS_DiagnosisOccCount_Functions(IModule module)
        {
            Include(new SDS_SetDiagnosisOccCount(module));
        }
    }

}
