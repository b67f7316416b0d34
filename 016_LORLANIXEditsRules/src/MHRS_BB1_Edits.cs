/*
 * Groups the edits for BB1, here one edit created with externalOccurrence false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MHRS_BB1_Edits : cEdits
    {
        public MHRS_BB1_Edits(IModule module)
        {
            Include(new MHRS_OtherMedicalDiagnoses_I11_BB1_001221(module, false));
        }
    }
}
