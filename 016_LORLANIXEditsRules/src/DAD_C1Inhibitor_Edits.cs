/*
 * Builds an edits set from the shared transfusion indicator rule and one product rule, both false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_C1Inhibitor_Edits : cEdits
    {
        public DAD_C1Inhibitor_Edits(IModule module)
        {
            
            Include(new DAD_TransfusionIndicator_17_01_05_A(module, false));
            Include(new DAD_C1Inhibitor_17_15_05(module, false));
        }
    }
}
