/*
 * Wraps only the ProviderType rule, which the provider-number group also includes.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_ProviderType_States : cStates
    {
        public VALREFEN_ProviderType_States(IModule module)
        {
            Include(new VALREFEN_ProviderType(module));
        }
    }
}
