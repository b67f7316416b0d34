/*
 * Gathers the three M18_69 rule variants for the given module into one edit set through Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_AlcoholDuringPregnancy_Edits : cEdits
    {
        public MADE_SDS_AlcoholDuringPregnancy_Edits(IModule module)
        {
            Include(new MADE_SDS_AlcoholDuringPregnancy_M18_69_A(module, false));
            Include(new MADE_SDS_AlcoholDuringPregnancy_M18_69_B(module, false));
            Include(new MADE_SDS_AlcoholDuringPregnancy_M18_69_C(module, false));
            // A quit-date rule that the alcohol quit date set also lists.
            Include(new MADE_SDS_AlcoholQuitDate_M18_80_B(module, false));
        }
    }
}
