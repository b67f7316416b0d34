/*
 * Builds an edits set from the shared transfusion indicator rule and one product rule, both given
 * false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProteinC_OtherFactors_Edits : cEdits
    {
        public DAD_ProteinC_OtherFactors_Edits(IModule module)
        {
            
            Include(new DAD_TransfusionIndicator_17_01_05_A(module, false));
            Include(new DAD_ProteinC_OtherFactors_17_16_05(module, false));
        }
    }
}
