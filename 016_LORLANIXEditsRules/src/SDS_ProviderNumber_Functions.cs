/*
 * Builds SDS_DefaultProviderService, SDS_DefaultProviderType and SDS_DefaultInterventionProvider
 * on the given module and passes each to Include in that order.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_ProviderNumber_Functions : cFunctions
    {
        public SDS_ProviderNumber_Functions(IModule module)
        {
            Include(new SDS_DefaultProviderService(module));
            Include(new SDS_DefaultProviderType(module));
            Include(new SDS_DefaultInterventionProvider(module));
        }
    }

}
