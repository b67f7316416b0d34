/*
 * Bundles NACRS_SetDischargeDiagnosisOccCount for key FK31704; the FK31703 wrapper includes the
 * same rule.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{

    public class NACRS_DischargeDiagnosisOccCount_Functions : cFunctions
    {
        public NACRS_DischargeDiagnosisOccCount_Functions(IModule module)
        {
            Include(new NACRS_SetDischargeDiagnosisOccCount(module));
        }
    }
}
