/*
 * Bundles the ProviderNumber rule with the ProviderType rule, both constructed on the given
 * module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_ProviderNumber_States : cStates
    {
        public VALREFEN_ProviderNumber_States(IModule module)
        {
            Include(new VALREFEN_ProviderNumber(module));
            Include(new VALREFEN_ProviderType(module));
        }
    }
}
