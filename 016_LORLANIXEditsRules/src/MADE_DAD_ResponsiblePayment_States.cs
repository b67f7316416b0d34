/*
 * Gathers five payment-related rules into one collection, each built for the same module with
 * externalOccurrence false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_ResponsiblePayment_States : cStates
    {
        public MADE_DAD_ResponsiblePayment_States(IModule module)
        {
            // They are added in a fixed order: declaration number, mother identifier, both address
            // lines, then the expiry date also used by MADE_DAD_HCNProvince_States.
            Include(new MADE_DAD_DeclarationNumber(module, false));
            Include(new MADE_DAD_MotherPHIN(module, false));
            Include(new MADE_DAD_PrimaryAddress(module, false));
            Include(new MADE_DAD_PrimaryAddress2(module, false));
            Include(new MADE_DAD_HealthInsuranceExpiryDate(module, false));
        }
    }
}
