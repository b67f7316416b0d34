/*
 * Builds the SmokingQuitDate cEdits group from M18_68 rules A to C plus SmokingPregnancy_M18_67_C.
 * DischargeDate also lists the M18_68_C rule.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_SmokingQuitDate_Edits : cEdits
    {
        public MADE_DAD_SmokingQuitDate_Edits(IModule module)
        {
            Include(new MADE_DAD_SmokingQuitDate_M18_68_A(module));
            Include(new MADE_DAD_SmokingQuitDate_M18_68_B(module));
            Include(new MADE_DAD_SmokingQuitDate_M18_68_C(module));
            Include(new MADE_DAD_SmokingPregnancy_M18_67_C(module));
        }
    }
}
