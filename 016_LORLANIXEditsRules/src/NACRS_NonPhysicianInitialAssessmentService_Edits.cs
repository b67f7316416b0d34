/*
 * Builds a three-rule set, each rule a new object created from module with false. 13503 is also
 * included by NACRS_NonPhysicianInitialAssessmentTime_Edits.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class NACRS_NonPhysicianInitialAssessmentService_Edits : cEdits
    {
        public NACRS_NonPhysicianInitialAssessmentService_Edits(IModule module)
        {
            Include(new NACRS_NonPhysicianInitialAssessmentProviderService_13502(module, false));
            Include(new NACRS_NonPhysicianInitialAssessmentProviderService_13503(module, false));
            Include(new NACRS_NonPhysicianInitialAssessmentProviderService_13504(module, false));
        }
    }
}
