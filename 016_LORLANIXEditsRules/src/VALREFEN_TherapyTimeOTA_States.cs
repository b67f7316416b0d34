/*
 * Bundles the TherapyTimeOTA rule with the ClientGroup rule, matching the pattern of the other
 * therapy-time groups.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_TherapyTimeOTA_States : cStates
    {
        public VALREFEN_TherapyTimeOTA_States(IModule module)
        {
            Include(new VALREFEN_TherapyTimeOTA(module));
            Include(new VALREFEN_ClientGroup(module));
        }
    }
}
