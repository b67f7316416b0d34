/*
 * Builds a set of five edits for one module: DeclarationNumber_M03_69_A, address lines one and
 * two, HealthInsuranceExpiryDate_M03_70_A and HealthCareNumber_M03_01, all with externalOccurrence
 * false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_ResponsibleForPayment_Edits : cEdits
    {
        public MADE_DAD_ResponsibleForPayment_Edits(IModule module)
        {
            Include(new MADE_DAD_DeclarationNumber_M03_69_A(module, false));
            Include(new MADE_DAD_DeclarationAddressLine1_M03_64(module, false));
            Include(new MADE_DAD_DeclarationAddressLine2_M03_65(module, false));
            // This set gets its own instance of M03_70_A, separate from the ones the other edit
            // sets create.
            Include(new MADE_DAD_HealthInsuranceExpiryDate_M03_70_A(module, false));
            Include(new MADE_DAD_HealthCareNumber_M03_01(module, false));
        }
    }
}
