/*
 * Assembles a state set holding one DAD_LOSDays rule, created against the module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_LOSDays_States : cStates
    {
        public DAD_LOSDays_States(IModule module)
        {
            Include(new DAD_LOSDays(module, false));
        }
    }
}
