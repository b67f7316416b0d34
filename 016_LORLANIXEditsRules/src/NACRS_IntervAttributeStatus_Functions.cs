/*
 * Includes only NACRS_SetCJRRFlag, shared with the FK30809 and FK30806 sets; the factory returns
 * it for key FK30808.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_IntervAttributeStatus_Functions : cFunctions
    {
        public NACRS_IntervAttributeStatus_Functions(IModule module)
        {
            Include(new NACRS_SetCJRRFlag(module));
        }
    }
}
