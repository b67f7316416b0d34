/*
 * Assembles a state set holding one DAD_FEIBA rule, created against the module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_FEIBA_States : cStates
    {
        public DAD_FEIBA_States(IModule module)
        {
            Include(new DAD_FEIBA(module, false));
        }
    }
}
