/*
 * Assembles a state set that pairs the restraint type 04 rule with its frequency 04 rule, both
 * created against the module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MHTypeOfRestraint04_States : cStates
    {
        public DAD_MHTypeOfRestraint04_States(IModule module)
        {
            Include(new DAD_MHTypeOfRestraint04(module, false));
            Include(new DAD_MHFrequencyOfRestraint04(module, false));
        }
    }
}
