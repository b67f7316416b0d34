/*
 * Builds the AlcoholDuringPregnancy cEdits group from its M18_69 rules A to C plus
 * AlcoholQuitDate_M18_80_B, each created with the received module. The C rule is shared with
 * AlcoholQuitDate.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_AlcoholDuringPregnancy_Edits : cEdits
    {
        public MADE_DAD_AlcoholDuringPregnancy_Edits(IModule module)
        {
            Include(new MADE_DAD_AlcoholDuringPregnancy_M18_69_A(module));
            Include(new MADE_DAD_AlcoholDuringPregnancy_M18_69_B(module));
            Include(new MADE_DAD_AlcoholDuringPregnancy_M18_69_C(module));
            Include(new MADE_DAD_AlcoholQuitDate_M18_80_B(module));
        }
    }
}
