/*
 * Collects the three M18_68 smoking quit date rules, each built new for the given module, into one
 * edit set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_SmokingQuitDate_Edits : cEdits
    {
        public MADE_SDS_SmokingQuitDate_Edits(IModule module)
        {
            Include(new MADE_SDS_SmokingQuitDate_M18_68_A(module, false));
            Include(new MADE_SDS_SmokingQuitDate_M18_68_B(module, false));
            Include(new MADE_SDS_SmokingQuitDate_M18_68_C(module, false));
            // Shared with the smoking during pregnancy set.
            Include(new MADE_SDS_SmokingPregnancy_M18_67_C(module, false));
        }
    }
}
