/*
 * Assembles a state set that pairs the restraint type 03 rule with its frequency 03 rule, both
 * created against the module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MHTypeOfRestraint03_States : cStates
    {
        public DAD_MHTypeOfRestraint03_States(IModule module)
        {
            Include(new DAD_MHTypeOfRestraint03(module, false));
            Include(new DAD_MHFrequencyOfRestraint03(module, false));
        }
    }
}
