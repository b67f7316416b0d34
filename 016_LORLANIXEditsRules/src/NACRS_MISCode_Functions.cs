/*
 * Bundles NACRS_SetMISOccCount for key FK31103; the FK31107 set includes the same rule.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{

    public class NACRS_MISCode_Functions : cFunctions
    {
        public NACRS_MISCode_Functions(IModule module)
        {
            Include(new NACRS_SetMISOccCount(module));
        }
    }
}
