/*
 * Bundles the single NACRS_SetDischargeDiagnosisCodeBySNOMED rule, which the factory returns for
 * key FK31705.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class NACRS_Discharge_SNOMED_Functions : cFunctions
    {
        public NACRS_Discharge_SNOMED_Functions(IModule module)
        {
            Include(new NACRS_SetDischargeDiagnosisCodeBySNOMED(module));
        }
    }
}
