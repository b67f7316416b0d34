/*
 * Collects the two M18_74 rules for the given module into one edit set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_FirstStageDate_Edits : cEdits
    {
        public MADE_SDS_FirstStageDate_Edits(IModule module)
        {
            Include(new MADE_SDS_StartFirstStageDate_M18_74_A(module, false));
            Include(new MADE_SDS_StartFirstStageDate_M18_74_B(module, false));
            // A second stage date rule, also in that field's own set.
            Include(new MADE_SDS_StartSecondStageDate_M18_76_C(module, false));
        }
    }
}
