/*
 * Builds the PresentationAtDelivery cEdits group from Presentation_M30_75 rules A to C. B and C
 * also appear in EntryCode.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_PresentationAtDelivery_Edits : cEdits
    {
        public MADE_DAD_PresentationAtDelivery_Edits(IModule module)
        {
            Include(new MADE_DAD_Presentation_M30_75_A(module));
            Include(new MADE_DAD_Presentation_M30_75_B(module));
            Include(new MADE_DAD_Presentation_M30_75_C(module));
        }
    }
}
