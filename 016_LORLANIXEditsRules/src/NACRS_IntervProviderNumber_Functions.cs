/*
 * Bundles the single NACRS_DefaultIntervProviderService rule on the given module, which the
 * factory returns for key FK30816.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class NACRS_IntervProviderNumber_Functions : cFunctions
    {
        public NACRS_IntervProviderNumber_Functions(IModule module)
        {
            Include(new NACRS_DefaultIntervProviderService(module));
        }
    }
}
