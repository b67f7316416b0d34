/*
 * Pairs the shared SDS_TransfusionIndicator_17_01_05_A rule with
 * SDS_CryoprecipitatePlasma_17_08_05, both constructed on the given module with false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_CryoprecipitatePlasma_Edits : cEdits
    {
        public SDS_CryoprecipitatePlasma_Edits(IModule module)
        {
            Include(new SDS_TransfusionIndicator_17_01_05_A(module, false));
            Include(new SDS_CryoprecipitatePlasma_17_08_05(module, false));
        }

    }
}
