/*
 * Assembles a state set holding one DAD_NumberECT rule, created against the supplied module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NumberECTTreatments_States : cStates
    {
        public DAD_NumberECTTreatments_States(IModule module)
        {
            Include(new DAD_NumberECT(module, false));
        }
    }
}
