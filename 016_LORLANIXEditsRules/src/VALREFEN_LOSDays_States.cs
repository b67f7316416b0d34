/*
 * Wraps the single LOSDays rule, built on the given module, as a states group.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_LOSDays_States : cStates
    {
        public VALREFEN_LOSDays_States(IModule module)
        {
            Include(new VALREFEN_LOSDays(module));
        }
    }
}
