/*
 * Bundles NACRS_SetDiagnosisCodeBySNOMED alone; the factory returns it for key FK30711.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class NACRS_SNOMED_Functions : cFunctions
    {
        public NACRS_SNOMED_Functions(IModule module)
        {
            Include(new NACRS_SetDiagnosisCodeBySNOMED(module));
        }
    }
}
