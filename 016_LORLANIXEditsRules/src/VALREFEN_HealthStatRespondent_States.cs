/*
 * Bundles the HealthStatRespondent rule with the HealthStatus rule, each constructed on the module
 * supplied to this group.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_HealthStatRespondent_States : cStates
    {
        public VALREFEN_HealthStatRespondent_States(IModule module)
        {
            Include(new VALREFEN_HealthStatRespondent(module));
            Include(new VALREFEN_HealthStatus(module));
        }
    }
}
