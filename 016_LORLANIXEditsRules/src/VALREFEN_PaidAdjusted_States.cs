/*
 * Wraps only the PaidAdjusted rule; the factory maps three field keys to this group.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_PaidAdjusted_States : cStates
    {
        public VALREFEN_PaidAdjusted_States(IModule module)
        {
            Include(new VALREFEN_PaidAdjusted(module));
        }
    }
}
