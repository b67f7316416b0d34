/*
 * Assembles a state set that pairs the restraint type 02 rule with its frequency 02 rule, both
 * created against the module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MHTypeOfRestraint02_States : cStates
    {
        public DAD_MHTypeOfRestraint02_States(IModule module)
        {
            Include(new DAD_MHTypeOfRestraint02(module, false));
            Include(new DAD_MHFrequencyOfRestraint02(module, false));
        }
    }
}
