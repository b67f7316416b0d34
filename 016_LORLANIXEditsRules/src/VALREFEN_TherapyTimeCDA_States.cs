/*
 * Bundles the TherapyTimeCDA rule with the ClientGroup rule, the pairing shared by all six
 * therapy-time groups.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_TherapyTimeCDA_States : cStates
    {
        public VALREFEN_TherapyTimeCDA_States(IModule module)
        {
            Include(new VALREFEN_TherapyTimeCDA(module));
            Include(new VALREFEN_ClientGroup(module));
        }
    }
}
