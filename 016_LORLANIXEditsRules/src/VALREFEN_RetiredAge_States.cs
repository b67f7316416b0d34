/*
 * Wraps only the RetiredAge rule, built on the given module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_RetiredAge_States : cStates
    {
        public VALREFEN_RetiredAge_States(IModule module)
        {
            Include(new VALREFEN_RetiredAge(module));
        }
    }
}
