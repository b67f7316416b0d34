/*
 * Includes only NACRS_SetCJRRFlag, the same rule the FK30808 and FK30806 sets include; used for
 * key FK30809.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_IntervAttributeLocation_Functions : cFunctions
    {
        public NACRS_IntervAttributeLocation_Functions(IModule module)
        {
            Include(new NACRS_SetCJRRFlag(module));
        }
    }
}
