/*
 * Builds the Para cEdits group from M18_64 rules A to C. The Gravida group also lists C, and
 * PatientService lists B.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_Para_Edits : cEdits
    {
        public MADE_DAD_Para_Edits(IModule module)
        {
            Include(new MADE_DAD_Para_M18_64_A(module));
            Include(new MADE_DAD_Para_M18_64_B(module));
            Include(new MADE_DAD_Para_M18_64_C(module));
        }
    }
}
