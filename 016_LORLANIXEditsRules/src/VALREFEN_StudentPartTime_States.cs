/*
 * Wraps only the StudentPartTime rule, which the vocation-none group also includes.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_StudentPartTime_States : cStates
    {
        public VALREFEN_StudentPartTime_States(IModule module)
        {
            Include(new VALREFEN_StudentPartTime(module));
        }
    }
}
