/*
 * Bundles NACRS_SetEDInvestigativeTechnologyOccCount for key FK32552; the FK32554 wrapper includes
 * the same rule.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_EDInvestigativeTechnologyOccCount_Functions : cFunctions
    {
        public NACRS_EDInvestigativeTechnologyOccCount_Functions(IModule module)
        {
            Include(new NACRS_SetEDInvestigativeTechnologyOccCount(module));
        }
    }


}
