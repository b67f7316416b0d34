/*
 * Assembles sixteen edits, each a new rule object from module with false, passed to Include in the
 * written order. Twelve of them are also in NACRS_ProviderService_Edits.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProviderType_Edits : cEdits
    {
        public NACRS_ProviderType_Edits(IModule module)
        {
            Include(new NACRS_PhysicianInitialAssessmentDate_2901(module, false));
            Include(new NACRS_VisitDisposition_3504(module, false));
            // 40a02, 40a05, 40a06 and AB_40a08 are the four rules here that
            // NACRS_ProviderService_Edits lacks.
            Include(new NACRS_ProviderType_40a02(module, false));
            Include(new NACRS_ProviderType_40a04(module, false));
            Include(new NACRS_ProviderType_40a05(module, false));
            Include(new NACRS_ProviderType_40a06(module, false));
            Include(new NACRS_ProviderType_40a07(module, false));
            Include(new NACRS_ProviderService_41a05(module, false));
            Include(new NACRS_ProviderService_41a06(module, false));
            Include(new NACRS_ON_NonPhysicianInitialAssessmentDate_13304(module, false));
            Include(new NACRS_ON_NonPhysicianInitialAssessmentDate_13306(module, false));
            Include(new NACRS_ON_NonPhysicianInitialAssessmentDate_13307(module, false));
            Include(new NACRS_ON_ProviderService_41a07(module, false));
            Include(new NACRS_AB_ProviderType_40a08(module, false));
            Include(new NACRS_AB_ProviderType_40a09(module, false));
            // The 2018_ form of 41a04 is included here, while the unprefixed
            // NACRS_ProviderService_41a04 is not.
            Include(new NACRS_2018_ProviderService_41a04(module, false));
        }
    }
}
