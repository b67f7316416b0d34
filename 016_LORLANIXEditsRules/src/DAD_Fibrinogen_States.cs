/*
 * Assembles a state set holding one DAD_Fibrinogen rule, created against the supplied module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_Fibrinogen_States : cStates
    {
        public DAD_Fibrinogen_States(IModule module)
        {
            Include(new DAD_Fibrinogen(module, false));
        }
    }
}
