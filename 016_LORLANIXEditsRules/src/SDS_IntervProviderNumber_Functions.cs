/*
 * Builds one SDS_DefaultIntervProviderService rule on the given module and passes it to the
 * inherited Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_IntervProviderNumber_Functions : cFunctions
    {
        public SDS_IntervProviderNumber_Functions(IModule module)
        {
            Include(new SDS_DefaultIntervProviderService(module));

        }
    }

}
