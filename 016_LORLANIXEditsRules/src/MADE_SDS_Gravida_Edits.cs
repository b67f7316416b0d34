/*
 * Collects the two M18_63 gravida rules into one edit set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_Gravida_Edits : cEdits
    {
        public MADE_SDS_Gravida_Edits(IModule module)
        {
            Include(new MADE_SDS_Gravida_M18_63_A(module, false));
            Include(new MADE_SDS_Gravida_M18_63_B(module, false));
            // A para rule, also listed in the para set.
            Include(new MADE_SDS_Para_M18_64_C(module, false));
        }
    }
}
