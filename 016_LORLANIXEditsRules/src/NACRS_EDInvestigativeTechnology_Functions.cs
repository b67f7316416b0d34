/*
 * Includes only NACRS_SetEDInvestigativeTechnologyOccCount, like the FK32552 wrapper; the factory
 * returns this one for FK32554.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_EDInvestigativeTechnology_Functions : cFunctions
    {
        public NACRS_EDInvestigativeTechnology_Functions(IModule module)
        {
            Include(new NACRS_SetEDInvestigativeTechnologyOccCount(module));
        }
    }


}
