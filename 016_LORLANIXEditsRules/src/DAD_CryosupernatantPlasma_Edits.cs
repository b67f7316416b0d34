/*
 * Builds an edits set from the shared transfusion indicator rule and one product rule, both given
 * false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_CryosupernatantPlasma_Edits : cEdits
    {
        public DAD_CryosupernatantPlasma_Edits(IModule module)
        {
            
            Include(new DAD_TransfusionIndicator_17_01_05_A(module, false));
            Include(new DAD_CryosupernatantPlasma_17_09_05(module, false));
        }
    }
}
