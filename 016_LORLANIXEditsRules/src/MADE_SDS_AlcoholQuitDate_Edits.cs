/*
 * Gathers the quit-date rules, each built new for the given module, into one edit set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_AlcoholQuitDate_Edits : cEdits
    {
        public MADE_SDS_AlcoholQuitDate_Edits(IModule module)
        {
            // Also in the alcohol during pregnancy set; the two sets share rule classes but not
            // instances.
            Include(new MADE_SDS_AlcoholDuringPregnancy_M18_69_C(module, false));
            Include(new MADE_SDS_AlcoholQuitDate_M18_80_A(module, false));
            Include(new MADE_SDS_AlcoholQuitDate_M18_80_B(module, false));
            Include(new MADE_SDS_AlcoholQuitDate_M18_80_C(module, false));
        }
    }
}
