/*
 * Builds the SecondStageDate cEdits group from StartSecondStageDate_M18_76 rules A to C and
 * DeliveryDate_M18_79_D. The C rule is also listed in FirstStageDate.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_SecondStageDate_Edits : cEdits
    {
        public MADE_DAD_SecondStageDate_Edits(IModule module)
        {
            Include(new MADE_DAD_StartSecondStageDate_M18_76_A(module));
            Include(new MADE_DAD_StartSecondStageDate_M18_76_B(module));
            Include(new MADE_DAD_StartSecondStageDate_M18_76_C(module));
            Include(new MADE_DAD_DeliveryDate_M18_79_D(module));
        }
    }
}
