/*
 * Builds five rules on the given module and passes each to Include: SDS_SetVisitDiagnosisCode,
 * SDS_DefaultDiagnosisType, SDS_SetReproductiveCareFlag, SDS_CheckDiagnosisLinks and then
 * SDS_SetDiagnosisOccCount.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_Functions : cFunctions
    {
        public SDS_DiagnosisCode_Functions(IModule module)
        {
            Include(new SDS_SetVisitDiagnosisCode(module));
            Include(new SDS_DefaultDiagnosisType(module));
            Include(new SDS_SetReproductiveCareFlag(module));
            Include(new SDS_CheckDiagnosisLinks(module));
            Include(new SDS_SetDiagnosisOccCount(module));
        }
    }

}
