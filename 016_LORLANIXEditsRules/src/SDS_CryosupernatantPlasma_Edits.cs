/*
 * Pairs the shared SDS_TransfusionIndicator_17_01_05_A rule with
 * SDS_CryosupernatantPlasma_17_09_05, both constructed on the given module with false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_CryosupernatantPlasma_Edits : cEdits
    {
        public SDS_CryosupernatantPlasma_Edits(IModule module)
        {
            Include(new SDS_TransfusionIndicator_17_01_05_A(module, false));
            Include(new SDS_CryosupernatantPlasma_17_09_05(module, false));
        }

    }
}
