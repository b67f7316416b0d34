/*
 * Assembles fourteen edits, each a new rule object built from module with false and handed to
 * Include in the written order.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProviderService_Edits : cEdits
    {
        public NACRS_ProviderService_Edits(IModule module)
        {
            // This rule and the VisitDisposition_3504 rule after it also open
            // NACRS_ProviderType_Edits, in the same order.
            Include(new NACRS_PhysicianInitialAssessmentDate_2901(module, false));
            Include(new NACRS_VisitDisposition_3504(module, false));
            Include(new NACRS_ProviderType_40a04(module, false));
            // Both NACRS_ProviderService_41a04 and NACRS_2018_ProviderService_41a04 are included
            // unconditionally, and this constructor makes no choice between them.
            Include(new NACRS_ProviderService_41a04(module, false));
            Include(new NACRS_2018_ProviderService_41a04(module, false));
            Include(new NACRS_ProviderService_41a05(module, false));
            Include(new NACRS_ProviderService_41a06(module, false));
            Include(new NACRS_ProviderType_40a07(module, false));
            Include(new NACRS_ProviderNumber_42a01(module, false));
            Include(new NACRS_ON_NonPhysicianInitialAssessmentDate_13304(module, false));
            Include(new NACRS_ON_NonPhysicianInitialAssessmentDate_13306(module, false));
            Include(new NACRS_ON_NonPhysicianInitialAssessmentDate_13307(module, false));
            Include(new NACRS_ON_ProviderService_41a07(module, false));
            // This set builds only AB_ProviderType_40a09, while NACRS_ProviderType_Edits builds
            // both 40a08 and 40a09.
            Include(new NACRS_AB_ProviderType_40a09(module, false));
        }
    }
}
