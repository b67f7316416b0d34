/*
 * Wraps only the PaidPartTime rule, built on the module passed in.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_PaidPartTime_States : cStates
    {
        public VALREFEN_PaidPartTime_States(IModule module)
        {
            Include(new VALREFEN_PaidPartTime(module));
        }
    }
}
