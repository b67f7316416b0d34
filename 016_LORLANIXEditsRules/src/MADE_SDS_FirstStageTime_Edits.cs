/*
 * Collects the two M18_75 first stage time rules, each built new for the given module, into one
 * edit set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_FirstStageTime_Edits : cEdits
    {
        public MADE_SDS_FirstStageTime_Edits(IModule module)
        {
            Include(new MADE_SDS_StartFirstStageTime_M18_75_A(module, false));
            Include(new MADE_SDS_StartFirstStageTime_M18_75_B(module, false));
        }
    }
}
