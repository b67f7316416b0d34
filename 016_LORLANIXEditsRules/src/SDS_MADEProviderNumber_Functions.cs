/*
 * Builds one SDS_DefaultMADEProviderService rule on the given module and passes it to Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_MADEProviderNumber_Functions : cFunctions
    {
        public SDS_MADEProviderNumber_Functions(IModule module)
        {
            Include(new SDS_DefaultMADEProviderService(module));
        }
    }

}
