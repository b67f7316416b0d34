/*
 * Bundles the TherapyTimeSLP rule with the ClientGroup rule, like each of the other five
 * therapy-time groups.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_TherapyTimeSLP_States : cStates
    {
        public VALREFEN_TherapyTimeSLP_States(IModule module)
        {
            Include(new VALREFEN_TherapyTimeSLP(module));
            Include(new VALREFEN_ClientGroup(module));
        }
    }
}
