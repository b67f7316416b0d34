/*
 * Builds the legal status on arrival edits set from one rule given false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MHLegalStatusUponArrivalToED_Edits: cEdits
    {
        public DAD_MHLegalStatusUponArrivalToED_Edits(IModule module)
        {
            Include(new DAD_MentalHealthLegalStatusUponArrivalToEd_15_15_05a(module, false));
        }
    }
}
