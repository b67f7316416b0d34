/*
 * Assembles a state set whose only rule is DAD_IsComplete, created against the module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_IsValid_States : cStates
    {
        public DAD_IsValid_States(IModule module)
        {
            Include(new DAD_IsComplete(module, false));
        }
    }
}
