/*
 * Bundles a single rule, NACRS_AnaesthetistProviderNumber_DefaultService, built on the given
 * module; the factory returns it for key FK30812.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class NACRS_AnaesthetistService_Functions : cFunctions
    {
        public NACRS_AnaesthetistService_Functions(IModule module)
        {
            Include(new NACRS_AnaesthetistProviderNumber_DefaultService(module));
        }
    }
}
