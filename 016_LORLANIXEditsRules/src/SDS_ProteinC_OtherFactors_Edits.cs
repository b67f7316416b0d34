/*
 * Pairs the shared SDS_TransfusionIndicator_17_01_05_A rule with
 * SDS_ProteinC_OtherFactors_17_16_05, both constructed on the given module with false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_ProteinC_OtherFactors_Edits : cEdits
    {
        public SDS_ProteinC_OtherFactors_Edits(IModule module)
        {
            Include(new SDS_TransfusionIndicator_17_01_05_A(module, false));
            Include(new SDS_ProteinC_OtherFactors_17_16_05(module, false));
        }

    }
}
