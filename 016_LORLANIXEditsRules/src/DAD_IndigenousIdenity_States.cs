/*
 * Assembles a state set holding one DAD_IndigenousIdentity rule, created against the supplied
 * module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_IndigenousIdenity_States : cStates
    {
        public DAD_IndigenousIdenity_States(IModule module)
        {
            Include(new DAD_IndigenousIdentity(module, false));
        }
    }
}
