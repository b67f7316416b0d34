/*
 * Bundles the single NACRS_SetConsultOccCount rule for key FK31509; the FK31506 wrapper includes
 * the same rule.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ConsultOccCount_Functions : cFunctions
    {
        public NACRS_ConsultOccCount_Functions(IModule module)
        {
            Include(new NACRS_SetConsultOccCount(module));
        }
    }
}
