/*
 * Assembles a state set holding one DAD_PCC rule, created against the module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_PCC_States : cStates
    {
        public DAD_PCC_States(IModule module)
        {
            Include(new DAD_PCC(module, false));
        }
    }
}
