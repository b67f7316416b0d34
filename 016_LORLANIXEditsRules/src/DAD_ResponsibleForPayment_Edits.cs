/*
 * Builds the payment responsibility edit set from the general A to D and _16 rules plus an SK
 * variant, each built with the caller's module and false. The B, C and SK types are also built
 * separately in DAD_HCNProvince_Edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ResponsibleForPayment_Edits : cEdits
    {
        public DAD_ResponsibleForPayment_Edits(IModule module)
        {
            Include(new DAD_ResponsibilityForPayment_03_06_05_A(module, false));
            Include(new DAD_ResponsibilityForPayment_03_06_05_B(module, false));
            Include(new DAD_ResponsibilityForPayment_03_06_05_C(module, false));
            Include(new DAD_ResponsibilityForPayment_03_06_16(module, false)); 
            Include(new DAD_ResponsibilityForPayment_03_06_05_D(module, false));
            Include(new DAD_SK_ResponsibilityForPayment_03_06_05(module, false));
        }
    }
}
