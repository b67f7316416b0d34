/*
 * Wraps the single ImpairmentPresence rule, built on the supplied module, as a states group.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_ImpairmentPresence_States : cStates
    {
        public VALREFEN_ImpairmentPresence_States(IModule module)
        {
            Include(new VALREFEN_ImpairmentPresence(module));
        }
    }
}
