/*
 * Builds the AlcoholQuitDate cEdits group from its M18_80 rules A to C and
 * AlcoholDuringPregnancy_M18_69_C, so each of the two alcohol groups lists a rule from the other.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_AlcoholQuitDate_Edits : cEdits
    {
        public MADE_DAD_AlcoholQuitDate_Edits(IModule module)
        {
            Include(new MADE_DAD_AlcoholDuringPregnancy_M18_69_C(module));
            Include(new MADE_DAD_AlcoholQuitDate_M18_80_A(module));
            Include(new MADE_DAD_AlcoholQuitDate_M18_80_B(module));
            Include(new MADE_DAD_AlcoholQuitDate_M18_80_C(module));
        }
    }
}
