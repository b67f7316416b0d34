/*
 * Bundles the single NACRS_SetProviderOccCount rule on the given module; the factory returns it
 * for key FK30611.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class NACRS_ProviderOccCount_Functions : cFunctions
    {
        public NACRS_ProviderOccCount_Functions(IModule module)
        {
            Include(new NACRS_SetProviderOccCount(module));

        }
    }
}
