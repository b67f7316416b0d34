/*
 * Collects the four M18_61 first prenatal visit date rules, A to D, into one edit set; the patient
 * service set also builds its own B rule.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_PrenatalVisitDate_Edits : cEdits
    {
        public MADE_SDS_PrenatalVisitDate_Edits(IModule module)
        {
            Include(new MADE_SDS_DateFirstPrenatalVisit_M18_61_A(module, false));
            Include(new MADE_SDS_DateFirstPrenatalVisit_M18_61_B(module, false));
            Include(new MADE_SDS_DateFirstPrenatalVisit_M18_61_C(module, false));
            Include(new MADE_SDS_DateFirstPrenatalVisit_M18_61_D(module, false));
        }
    }
}
