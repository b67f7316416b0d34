/*
 * Wraps only the StudentFullTime rule, which the vocation-none group also includes.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_StudentFullTime_States : cStates
    {
        public VALREFEN_StudentFullTime_States(IModule module)
        {
            Include(new VALREFEN_StudentFullTime(module));
        }
    }
}
