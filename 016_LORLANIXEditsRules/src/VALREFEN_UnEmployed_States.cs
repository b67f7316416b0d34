/*
 * Wraps only the UnEmployed rule, which the vocation-none group also includes.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_UnEmployed_States : cStates
    {
        public VALREFEN_UnEmployed_States(IModule module)
        {
            Include(new VALREFEN_UnEmployed(module));
        }
    }
}
