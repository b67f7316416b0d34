/*
 * Wraps only the UnPaidFullTime rule, which the vocation-none group also includes.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_UnPaidFullTime_States : cStates
    {
        public VALREFEN_UnPaidFullTime_States(IModule module)
        {
            Include(new VALREFEN_UnPaidFullTime(module));
        }
    }
}
