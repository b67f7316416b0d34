/*
 * Assembles a state set holding one DAD_CryosupernatantPlasma rule, created against the supplied
 * module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_CryosupernatantPlasma_States : cStates
    {
        public DAD_CryosupernatantPlasma_States(IModule module)
        {
            Include(new DAD_CryosupernatantPlasma(module, false));
        }
    }
}
