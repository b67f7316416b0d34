/*
 * Builds a set holding one edit, HealthInsuranceExpiryDate_M03_70_A, created with
 * externalOccurrence false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_HCNProvince_Edits : cEdits
    {
        public MADE_DAD_HCNProvince_Edits(IModule module)
        {
            Include(new MADE_DAD_HealthInsuranceExpiryDate_M03_70_A(module, false));
        }
    }
}
