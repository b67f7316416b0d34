/*
 * Collects the two M18_77 second stage time rules, each built new for the given module, into one
 * edit set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_SecondStageTime_Edits : cEdits
    {
        public MADE_SDS_SecondStageTime_Edits(IModule module)
        {
            Include(new MADE_SDS_StartSecondStageTime_M18_77_A(module, false));
            Include(new MADE_SDS_StartSecondStageTime_M18_77_B(module, false));
        }
    }
}
