/*
 * Collects the five M18_79 delivery date rules, A through E, each built new for the given module,
 * into one edit set; D also appears in the second stage date set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_DeliveryDate_Edits : cEdits
    {
        public MADE_SDS_DeliveryDate_Edits(IModule module)
        {
            Include(new MADE_SDS_DeliveryDate_M18_79_A(module, false));
            Include(new MADE_SDS_DeliveryDate_M18_79_B(module, false));
            Include(new MADE_SDS_DeliveryDate_M18_79_C(module, false));
            Include(new MADE_SDS_DeliveryDate_M18_79_D(module, false));
            Include(new MADE_SDS_DeliveryDate_M18_79_E(module, false));
        }
    }
}
