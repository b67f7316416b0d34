/*
 * Wraps the provider occurrence-count rule alone, as the factory's rule set for field key
 * FK400603.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class ZENVAFEN_SetProviderOccCount_Functions : cFunctions
    {
        public ZENVAFEN_SetProviderOccCount_Functions(IModule module)
        {
            Include(new ZENVAFEN_SetProviderOccCount(module));
        }
    }
}
