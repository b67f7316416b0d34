/*
 * Builds the admission legal status edits set from a single rule given false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MHLegalStatusAtAdmission_Edits : cEdits
    {
        public DAD_MHLegalStatusAtAdmission_Edits(IModule module)
        {
            Include(new DAD_MentalHealthLegalStatusAtAdmission_15_16_05(module, false));
        }
    }
}
