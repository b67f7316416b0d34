/*
 * Builds an edits set from the shared transfusion indicator rule and one product rule, both false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_IVIG_SCIG_Edits : cEdits
    {
        public DAD_IVIG_SCIG_Edits(IModule module)
        {
            
            Include(new DAD_TransfusionIndicator_17_01_05_A(module, false));
            Include(new DAD_IVIG_SCIG_17_10_05(module, false));
        }
    }
}
