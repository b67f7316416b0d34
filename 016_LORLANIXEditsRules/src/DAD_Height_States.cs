/*
 * Assembles a state set holding one DAD_Height rule, created against the module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_Height_States : cStates
    {
        public DAD_Height_States(IModule module)
        {
            Include(new DAD_Height(module, false));
        }
    }
}
