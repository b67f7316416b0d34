/*
 * Includes only NACRS_SetDischargeDiagnosisOccCount, matching the FK31704 wrapper; the factory
 * returns this one for FK31703.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{

    public class NACRS_DischargeDiagnosis_Functions : cFunctions
    {
        public NACRS_DischargeDiagnosis_Functions(IModule module)
        {
            Include(new NACRS_SetDischargeDiagnosisOccCount(module));
        }
    }
}
