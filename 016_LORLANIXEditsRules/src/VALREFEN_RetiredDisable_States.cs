/*
 * Wraps only the RetiredDisable rule, which the vocation-none group also includes.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_RetiredDisable_States : cStates
    {
        public VALREFEN_RetiredDisable_States(IModule module)
        {
            Include(new VALREFEN_RetiredDisable(module));
        }
    }
}
