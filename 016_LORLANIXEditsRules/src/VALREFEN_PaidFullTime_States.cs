/*
 * Wraps only the PaidFullTime rule, which the vocation-none group also includes.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_PaidFullTime_States : cStates
    {
        public VALREFEN_PaidFullTime_States(IModule module)
        {
            Include(new VALREFEN_PaidFullTime(module));
        }
    }
}
