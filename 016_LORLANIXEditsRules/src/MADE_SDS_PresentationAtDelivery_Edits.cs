/*
 * Collects the three M30_75 presentation rules, A to C, each built new for the given module, into
 * one edit set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_PresentationAtDelivery_Edits : cEdits
    {
        public MADE_SDS_PresentationAtDelivery_Edits(IModule module)
        {
            Include(new MADE_SDS_Presentation_M30_75_A(module, false));
            Include(new MADE_SDS_Presentation_M30_75_B(module, false));
            Include(new MADE_SDS_Presentation_M30_75_C(module, false));
        }
    }
}
