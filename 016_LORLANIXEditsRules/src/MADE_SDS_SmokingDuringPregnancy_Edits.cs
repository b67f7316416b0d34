/*
 * Collects the three M18_67 smoking during pregnancy rules into one edit set; the smoking quit
 * date set also builds C.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_SmokingDuringPregnancy_Edits : cEdits
    {
        public MADE_SDS_SmokingDuringPregnancy_Edits(IModule module)
        {
            Include(new MADE_SDS_SmokingPregnancy_M18_67_A(module, false));
            Include(new MADE_SDS_SmokingPregnancy_M18_67_B(module, false));
            Include(new MADE_SDS_SmokingPregnancy_M18_67_C(module, false));
        }
    }
}
