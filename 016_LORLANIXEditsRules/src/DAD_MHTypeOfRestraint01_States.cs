/*
 * Assembles a state set that pairs the restraint type 01 rule with its frequency 01 rule, both
 * created against the module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MHTypeOfRestraint01_States : cStates
    {
        public DAD_MHTypeOfRestraint01_States(IModule module)
        {
            Include(new DAD_MHTypeOfRestraint01(module, false));
            Include(new DAD_MHFrequencyOfRestraint01(module, false));
        }
    }
}
