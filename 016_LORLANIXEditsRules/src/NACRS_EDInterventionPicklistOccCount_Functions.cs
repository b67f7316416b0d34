/*
 * Bundles the single NACRS_SetEDInterventionPicklistOccCount rule on the given module; the factory
 * uses it for key FK32502.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_EDInterventionPicklistOccCount_Functions : cFunctions
    {
        public NACRS_EDInterventionPicklistOccCount_Functions(IModule module)
        {
            Include(new NACRS_SetEDInterventionPicklistOccCount(module));
        }
    }


}
