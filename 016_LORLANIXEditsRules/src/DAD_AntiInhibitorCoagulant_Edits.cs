/*
 * Builds an edits set from the shared transfusion indicator rule and one product rule, both given
 * the module and false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_AntiInhibitorCoagulant_Edits : cEdits
    {
        public DAD_AntiInhibitorCoagulant_Edits(IModule module)
        {
            
            Include(new DAD_TransfusionIndicator_17_01_05_A(module, false));
            Include(new DAD_AntiInhibitorCoagulant_FEIBA_17_13_05(module, false));
        }
    }
}
