/*
 * Collects the three M18_76 second stage date rules into one edit set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_SecondStageDate_Edits : cEdits
    {
        public MADE_SDS_SecondStageDate_Edits(IModule module)
        {
            Include(new MADE_SDS_StartSecondStageDate_M18_76_A(module, false));
            Include(new MADE_SDS_StartSecondStageDate_M18_76_B(module, false));
            Include(new MADE_SDS_StartSecondStageDate_M18_76_C(module, false));
            // Delivery date rule D, also in the delivery date set.
            Include(new MADE_SDS_DeliveryDate_M18_79_D(module, false));
        }
    }
}
