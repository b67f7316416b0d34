/*
 * Bundles the TherapyTimeOT rule with the ClientGroup rule, so the client-group rule accompanies
 * this time field.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_TherapyTimeOT_States : cStates
    {
        public VALREFEN_TherapyTimeOT_States(IModule module)
        {
            Include(new VALREFEN_TherapyTimeOT(module));
            Include(new VALREFEN_ClientGroup(module));
        }
    }
}
