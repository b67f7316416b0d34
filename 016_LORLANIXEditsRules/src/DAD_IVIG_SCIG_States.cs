/*
 * Assembles a state set holding one DAD_IVIG_SCIG rule, created against the module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_IVIG_SCIG_States : cStates
    {
        public DAD_IVIG_SCIG_States(IModule module)
        {
            Include(new DAD_IVIG_SCIG(module, false));
        }
    }
}
