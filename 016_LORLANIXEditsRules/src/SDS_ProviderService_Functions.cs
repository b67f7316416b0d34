/*
 * Passes SDS_DefaultProviderType, then SDS_SetProviderOccCount, each built on the given module, to
 * the inherited Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_ProviderService_Functions : cFunctions
    {
        public SDS_ProviderService_Functions(IModule module)
        {
            Include(new SDS_DefaultProviderType(module));
            Include(new SDS_SetProviderOccCount(module));
        }
    }

}
