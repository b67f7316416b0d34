/*
 * Builds the FirstStageDate cEdits group from M18_74 rules A and B plus
 * StartSecondStageDate_M18_76_C, which SecondStageDate also lists.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_FirstStageDate_Edits : cEdits
    {
        public MADE_DAD_FirstStageDate_Edits(IModule module)
        {
            Include(new MADE_DAD_StartFirstStageDate_M18_74_A(module));
            Include(new MADE_DAD_StartFirstStageDate_M18_74_B(module));
            Include(new MADE_DAD_StartSecondStageDate_M18_76_C(module));
        }
    }
}
