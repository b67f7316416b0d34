/*
 * Bundles the anaesthetist provider number default-service function into one set sharing the given
 * module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_AnaesthetistProvider_Functions : cFunctions
    {
        public NACRS_AnaesthetistProvider_Functions(IModule module)
        {
            Include(new NACRS_AnaesthetistProviderNumber_DefaultService(module));
        }
    }
}
