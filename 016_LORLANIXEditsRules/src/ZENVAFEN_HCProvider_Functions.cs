/*
 * Bundles the two provider rules for field key FK400604: the service rule is included first and
 * the occurrence-count rule second.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class ZENVAFEN_HCProvider_Functions : cFunctions
    {
        public ZENVAFEN_HCProvider_Functions(IModule module)
        {
            Include(new ZENVAFEN_SetProviderService(module));
            Include(new ZENVAFEN_SetProviderOccCount(module));
        }
    }
}
