/*
 * Builds the Gravida cEdits group from M18_63 rules A and B plus Para_M18_64_C, which the Para
 * group also lists.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_Gravida_Edits : cEdits
    {
        public MADE_DAD_Gravida_Edits(IModule module)
        {
            Include(new MADE_DAD_Gravida_M18_63_A(module));
            Include(new MADE_DAD_Gravida_M18_63_B(module));
            Include(new MADE_DAD_Para_M18_64_C(module));
        }
    }
}
