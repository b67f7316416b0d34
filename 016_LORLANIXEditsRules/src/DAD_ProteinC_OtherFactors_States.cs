/*
 * Assembles a state set holding one DAD_ProteinC_OtherFactors rule, created against the supplied
 * module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProteinC_OtherFactors_States : cStates
    {
        public DAD_ProteinC_OtherFactors_States(IModule module)
        {
            Include(new DAD_ProteinC_OtherFactors(module, false));
        }
    }
}
