/*
 * Includes only NACRS_SetMISOccCount, like the FK31103 set, and is returned for key FK31107.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{

    public class NACRS_MISOccCount_Functions : cFunctions
    {
        public NACRS_MISOccCount_Functions(IModule module)
        {
            Include(new NACRS_SetMISOccCount(module));
        }
    }
}
