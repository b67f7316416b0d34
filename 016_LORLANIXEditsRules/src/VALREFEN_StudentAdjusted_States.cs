/*
 * Wraps only the StudentAdjusted rule, which the vocation-none group also includes.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_StudentAdjusted_States : cStates
    {
        public VALREFEN_StudentAdjusted_States(IModule module)
        {
            Include(new VALREFEN_StudentAdjusted(module));
        }
    }
}
