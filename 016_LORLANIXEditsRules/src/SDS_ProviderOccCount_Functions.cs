/*
 * Builds one SDS_SetProviderOccCount rule on the given module and passes it to Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_ProviderOccCount_Functions : cFunctions
    {
        public SDS_ProviderOccCount_Functions(IModule module)
        {
            Include(new SDS_SetProviderOccCount(module));
        }
    }

}
