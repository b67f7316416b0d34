/*
 * Builds the PrenatalVisitDate cEdits group from DateFirstPrenatalVisit_M18_61 rules A to D, each
 * given the received module. B is shared with PatientService and D with AdmitDate.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_PrenatalVisitDate_Edits : cEdits
    {
        public MADE_DAD_PrenatalVisitDate_Edits(IModule module)
        {
            Include(new MADE_DAD_DateFirstPrenatalVisit_M18_61_A(module));
            Include(new MADE_DAD_DateFirstPrenatalVisit_M18_61_B(module));
            Include(new MADE_DAD_DateFirstPrenatalVisit_M18_61_C(module));
            Include(new MADE_DAD_DateFirstPrenatalVisit_M18_61_D(module));
        }
    }
}
