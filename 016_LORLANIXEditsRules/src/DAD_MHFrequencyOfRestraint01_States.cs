/*
 * Assembles a state set covering restraint type 01, frequency 01 and the following type 02 rule,
 * each created against the module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MHFrequencyOfRestraint01_States : cStates
    {
        public DAD_MHFrequencyOfRestraint01_States(IModule module)
        {
            Include(new DAD_MHTypeOfRestraint01(module, false));
            Include(new DAD_MHFrequencyOfRestraint01(module, false));
            Include(new DAD_MHTypeOfRestraint02(module, false));
        }
    }
}
