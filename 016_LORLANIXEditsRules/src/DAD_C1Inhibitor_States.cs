/*
 * Assembles a state set holding one DAD_C1Inhibitor rule, created against the supplied module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_C1Inhibitor_States : cStates
    {
        public DAD_C1Inhibitor_States(IModule module)
        {
            Include(new DAD_C1Inhibitor(module, false));
        }
    }
}
