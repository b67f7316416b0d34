/*
 * Builds a set of two edits, HealthInsuranceExpiryDate_M03_70_A and then M03_70_B, each given its
 * own new instance with externalOccurrence false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_HealthInsuranceExpiryDate_Edits : cEdits
    {
        public MADE_DAD_HealthInsuranceExpiryDate_Edits(IModule module)
        {
            Include(new MADE_DAD_HealthInsuranceExpiryDate_M03_70_A(module, false));
            Include(new MADE_DAD_HealthInsuranceExpiryDate_M03_70_B(module, false));
        }
    }
}
