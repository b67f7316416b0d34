/*
 * Groups the single rule DAD_SetProviderOccCount, constructed on the module passed in.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_ProviderOccCount_Functions : cFunctions
    {
        public DAD_ProviderOccCount_Functions(IModule module)
        {
            Include(new DAD_SetProviderOccCount(module));
        }
    }
}
