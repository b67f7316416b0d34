/*
 * Assembles a state set spanning restraint type 02, frequencies 02 and 03, and type 04, each
 * created against the supplied module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MHFrequencyOfRestraint03_States : cStates
    {
        public DAD_MHFrequencyOfRestraint03_States(IModule module)
        {
            Include(new DAD_MHTypeOfRestraint02(module, false));
            Include(new DAD_MHFrequencyOfRestraint02(module, false));
            Include(new DAD_MHFrequencyOfRestraint03(module, false));
            Include(new DAD_MHTypeOfRestraint04(module, false));
        }
    }
}
