/*
 * Collects the three M18_64 para rules into one edit set; C also appears in the gravida set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_Para_Edits : cEdits
    {
        public MADE_SDS_Para_Edits(IModule module)
        {
            Include(new MADE_SDS_Para_M18_64_A(module, false));
            Include(new MADE_SDS_Para_M18_64_B(module, false));
            Include(new MADE_SDS_Para_M18_64_C(module, false));
        }
    }
}
