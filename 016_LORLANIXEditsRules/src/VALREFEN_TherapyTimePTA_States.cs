/*
 * Bundles the TherapyTimePTA rule with the ClientGroup rule, the same pairing as the other
 * therapy-time groups.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_TherapyTimePTA_States : cStates
    {
        public VALREFEN_TherapyTimePTA_States(IModule module)
        {
            Include(new VALREFEN_TherapyTimePTA(module));
            Include(new VALREFEN_ClientGroup(module));
        }
    }
}
