/*
 * Wraps only the UnPaidAdjusted rule, which the vocation-none group also includes.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_UnPaidAdjusted_States : cStates
    {
        public VALREFEN_UnPaidAdjusted_States(IModule module)
        {
            Include(new VALREFEN_UnPaidAdjusted(module));
        }
    }
}
