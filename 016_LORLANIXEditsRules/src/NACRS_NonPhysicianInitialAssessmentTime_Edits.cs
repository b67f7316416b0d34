/*
 * Groups nine edits, each a new rule object from module with false, passed to Include in the
 * written order.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class NACRS_NonPhysicianInitialAssessmentTime_Edits : cEdits
    {
        public NACRS_NonPhysicianInitialAssessmentTime_Edits(IModule module)
        {
            // These three Date rules, 13402 and the two ON_ rules are also in
            // NACRS_NonPhysicianInitialAssessmentDate_Edits, which builds its own instances. 13401
            // and 13404 are in neither that set nor the service set.
            Include(new NACRS_NonPhysicianInitialAssessmentDate_13302(module, false));
            Include(new NACRS_NonPhysicianInitialAssessmentDate_13303(module, false));
            Include(new NACRS_NonPhysicianInitialAssessmentDate_13308(module, false));
            Include(new NACRS_NonPhysicianInitialAssessmentTime_13401(module, false));
            Include(new NACRS_NonPhysicianInitialAssessmentTime_13402(module, false));
            Include(new NACRS_NonPhysicianInitialAssessmentTime_13404(module, false));
            Include(new NACRS_NonPhysicianInitialAssessmentProviderService_13503(module, false));
            Include(new NACRS_ON_NonPhysicianInitialAssessmentDate_13306(module, false));
            Include(new NACRS_ON_NonPhysicianInitialAssessmentDate_13307(module, false));
        }
    }
}
