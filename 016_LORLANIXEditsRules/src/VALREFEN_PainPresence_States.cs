/*
 * Bundles the PainPresence rule with the PainIntensity and PainImpact rules, all three built on
 * the same module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_PainPresence_States : cStates
    {
        public VALREFEN_PainPresence_States(IModule module)
        {
            Include(new VALREFEN_PainPresence(module));
            Include(new VALREFEN_PainIntensity(module));
            Include(new VALREFEN_PainImpact(module));
        }
    }
}
