/*
 * Assembles a state set spanning restraint type 01, frequencies 01 and 02, and type 03, each
 * created against the supplied module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MHFrequencyOfRestraint02_States : cStates
    {
        public DAD_MHFrequencyOfRestraint02_States(IModule module)
        {
            Include(new DAD_MHTypeOfRestraint01(module, false));
            Include(new DAD_MHFrequencyOfRestraint01(module, false));
            Include(new DAD_MHFrequencyOfRestraint02(module, false));
            Include(new DAD_MHTypeOfRestraint03(module, false));
        }
    }
}
