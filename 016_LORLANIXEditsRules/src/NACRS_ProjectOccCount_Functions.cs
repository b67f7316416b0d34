/*
 * Bundles NACRS_SetProjectOccCount alone for key FK31221; the FK31203 set includes it second.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProjectOccCount_Functions : cFunctions
    {
        public NACRS_ProjectOccCount_Functions(IModule module)
        {
            Include(new NACRS_SetProjectOccCount(module));

        }
    }
}
