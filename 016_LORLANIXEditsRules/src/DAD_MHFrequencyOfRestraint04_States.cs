/*
 * Assembles a state set of the restraint type 03 and frequency 04 rules, both bound to the module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MHFrequencyOfRestraint04_States : cStates
    {
        public DAD_MHFrequencyOfRestraint04_States(IModule module)
        {
            Include(new DAD_MHTypeOfRestraint03(module, false));
            Include(new DAD_MHFrequencyOfRestraint04(module, false));
        }
    }
}
