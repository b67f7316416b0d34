/*
 * Builds the SmokingDuringPregnancy cEdits group from SmokingPregnancy_M18_67 rules A to C. C is
 * also listed in SmokingQuitDate and B in Gender.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_SmokingDuringPregnancy_Edits : cEdits
    {
        public MADE_DAD_SmokingDuringPregnancy_Edits(IModule module)
        {
            Include(new MADE_DAD_SmokingPregnancy_M18_67_A(module));
            Include(new MADE_DAD_SmokingPregnancy_M18_67_B(module));
            Include(new MADE_DAD_SmokingPregnancy_M18_67_C(module));
        }
    }
}
