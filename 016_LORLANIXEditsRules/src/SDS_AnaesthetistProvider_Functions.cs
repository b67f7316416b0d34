/*
 * Builds a single SDS_DefaultAnaesthetistService rule on the given module and passes it to
 * Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_AnaesthetistProvider_Functions : cFunctions
    {
        public SDS_AnaesthetistProvider_Functions(IModule module)
        {
            Include(new SDS_DefaultAnaesthetistService(module));
        }
    }

}
