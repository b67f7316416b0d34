/*
 * Bundles the TherapyTimePT rule with the ClientGroup rule, following the same pattern as the
 * other therapy-time groups.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_TherapyTimePT_States : cStates
    {
        public VALREFEN_TherapyTimePT_States(IModule module)
        {
            Include(new VALREFEN_TherapyTimePT(module));
            Include(new VALREFEN_ClientGroup(module));
        }
    }
}
