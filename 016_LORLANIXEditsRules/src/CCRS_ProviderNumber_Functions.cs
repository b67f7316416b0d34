/*
 * Builds the provider-number group for FK202304 with a single CCRS_DefaultProviderService bound to
 * the module.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using System;

namespace LORLANIX.EditsRules
{
    [Serializable]
    public class CCRS_ProviderNumber_Functions :cFunctions
    {
        public CCRS_ProviderNumber_Functions(IModule module)
        {
            Include(new CCRS_DefaultProviderService(module));   
        }
    }
}
