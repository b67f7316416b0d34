/*
 * Includes only NACRS_SetConsultOccCount, the same rule as the FK31509 wrapper; the factory
 * returns this one for FK31506.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ConsultService_Functions : cFunctions
    {
        public NACRS_ConsultService_Functions(IModule module)
        {
            Include(new NACRS_SetConsultOccCount(module));

        }
    }
}
