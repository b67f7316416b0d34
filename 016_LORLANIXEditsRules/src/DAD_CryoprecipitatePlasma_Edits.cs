/*
 * Builds an edits set from the shared transfusion indicator rule and one product rule, both given
 * false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_CryoprecipitatePlasma_Edits : cEdits
    {
        public DAD_CryoprecipitatePlasma_Edits(IModule module)
        {
            
            Include(new DAD_TransfusionIndicator_17_01_05_A(module, false));
            Include(new DAD_CryoprecipitatePlasma_17_08_05(module, false));
        }
    }
}
