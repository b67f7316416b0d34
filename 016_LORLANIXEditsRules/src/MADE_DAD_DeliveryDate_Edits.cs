/*
 * Builds the DeliveryDate cEdits group from all five M18_79 rules, A to E, each given the received
 * module. D also appears in SecondStageDate, E in AdmitDate and B in PatientService.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_DeliveryDate_Edits : cEdits
    {
        public MADE_DAD_DeliveryDate_Edits(IModule module)
        {
            Include(new MADE_DAD_DeliveryDate_M18_79_A(module));
            Include(new MADE_DAD_DeliveryDate_M18_79_B(module));
            Include(new MADE_DAD_DeliveryDate_M18_79_C(module));
            Include(new MADE_DAD_DeliveryDate_M18_79_D(module));
            Include(new MADE_DAD_DeliveryDate_M18_79_E(module));
        }
    }
}
