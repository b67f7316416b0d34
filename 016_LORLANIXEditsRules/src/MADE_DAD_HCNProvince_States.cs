/*
 * Collects only the health insurance expiry date rule, built for the given module with
 * externalOccurrence false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_HCNProvince_States : cStates
    {
        public MADE_DAD_HCNProvince_States(IModule module)
        {
            Include(new MADE_DAD_HealthInsuranceExpiryDate(module, false));
        }
    }
}
