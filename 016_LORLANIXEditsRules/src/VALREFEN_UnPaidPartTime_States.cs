/*
 * Wraps only the UnPaidPartTime rule, which the vocation-none group also includes.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_UnPaidPartTime_States : cStates
    {
        public VALREFEN_UnPaidPartTime_States(IModule module)
        {
            Include(new VALREFEN_UnPaidPartTime(module));
        }
    }
}
